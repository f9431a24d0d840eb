<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LinkManager.aspx.cs" Inherits="Bramero.Vision.LinkManager" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxLabel ID="lblToEncode" runat="server" />
                <arx:ARxTextBox ID="txtToEncode" runat="server" />
                <arx:ARxButton ID="btnEncodeToBase64" runat="server" OnClick="btnEncodeToBase64_Click" Text="EncodeToBase64" />
                <arx:ARxTextBox ID="txtResultToBase64" runat="server" />
                <arx:ARxLabel ID="lblToDecode" runat="server" />
                <arx:ARxTextBox ID="txtToDecode" runat="server" />
                <arx:ARxButton ID="btnDecodeFromBase643" runat="server" OnClick="btnDecodeFromBase64_Click" Text="DecodeFromBase643" />
                <arx:ARxTextBox ID="txtResultFromBase64" runat="server" />
                <arx:ARxLabel ID="lblAddNew" runat="server" />
                <arx:ARxCheckBox ID="chkAddNew" runat="server" />
                <arx:ARxButton ID="btnGenSQL" runat="server" OnClick="btnGenSQL_Click" Text="GenSQL" />
                <arx:ARxTextMulti ID="txtSQL" runat="server" />
                <arx:ARxLabel ID="lblRunCmd1" runat="server" />
                <arx:ARxDropDownList ID="ddlRunCmd1" runat="server" />
                <arx:ARxButton ID="btnGenerateURLParam" runat="server" OnClick="btnGenerateURLParam_Click" Text="GenerateURLParam" />
                <arx:ARxButton ID="btnGenerateHyperlink" runat="server" OnClick="btnGenerateHyperlink_Click" Text="GenerateHyperlink" />
                <arx:ARxCheckBox ID="chkImage" runat="server" />
                <arx:ARxLabel ID="lblURLParam" runat="server" />
                <arx:ARxTextMulti ID="txtURLParam" runat="server" />
                <arx:ARxLabel ID="lblURLEDInput" runat="server" />
                <arx:ARxTextBox ID="txtURLEDInput" runat="server" />
                <arx:ARxButton ID="btnUrlEncode" runat="server" OnClick="btnUrlEncode_Click" Text="UrlEncode" />
                <arx:ARxButton ID="btnUrlDecode" runat="server" OnClick="btnUrlDecode_Click" Text="UrlDecode" />
                <arx:ARxButton ID="btnHTMLEncode" runat="server" OnClick="btnHTMLEncode_Click" Text="HTMLEncode" />
                <arx:ARxButton ID="btnHTMLDecode" runat="server" OnClick="btnHTMLDecode_Click" Text="HTMLDecode" />
                <arx:ARxTextBox ID="txtURLEDOutput" runat="server" />
                <arx:ARxLabel ID="lblReports" runat="server" />
                <arx:ARxDropDownList ID="ddlReports" runat="server" OnSelectedIndexChanged="ddlReports_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxTextBox ID="txtReportLink" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
