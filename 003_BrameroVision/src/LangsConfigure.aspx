<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LangsConfigure.aspx.cs" Inherits="Bramero.Vision.LangsConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
                <arx:ARxDropDownList ID="ddlLangs" runat="server" OnSelectedIndexChanged="ddlLangs_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
                <arx:ARxLabel ID="lblLangID" runat="server" />
                <arx:ARxTextBox ID="txtLangID" runat="server" />
                <arx:ARxLabel ID="lblLangName" runat="server" />
                <arx:ARxTextBox ID="txtLangName" runat="server" />
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
                <arx:ARxButton ID="btnCreate" runat="server" OnClick="btnCreate_Click" />
                <arx:ARxButton ID="btnTest" runat="server" OnClick="btnTest_Click" Text="Test" Visible="false" />
                <asp:Label ID="lblInfo" runat="server" />
                <asp:Literal ID="liTest" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
