<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Trans.aspx.cs" Inherits="Bramero.Vision.Trans" %>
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
                <arx:ARxDropDownList ID="ddlControls" runat="server" OnSelectedIndexChanged="ddlControls_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxTextBox ID="txtCaption" runat="server" />
                <arx:ARxTextBox ID="txtTooltip" runat="server" />
                <arx:ARxTextBox ID="txtValidateErrMessage" runat="server" />
                <arx:ARxTextBox ID="txtGridColCaption" runat="server" />
                <arx:ARxTextBox ID="txtCallbackMessage" runat="server" />
                <asp:Panel ID="plnSave" runat="server">
                    <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                    <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
                </asp:Panel>
                <asp:Panel ID="plnCloseWindow" runat="server">
                    <arx:ARxButton ID="btnCloseWindow" runat="server" Text="CloseWindow" />
                    <asp:Label ID="lblInfo" runat="server" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
