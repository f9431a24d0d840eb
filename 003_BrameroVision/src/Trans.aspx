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
                <table>
                    <tr><td>Nazwa</td><td><arx:ARxTextBox ID="txtCaption" runat="server" /></td></tr>
                    <tr><td>Tooltip</td><td><arx:ARxTextBox ID="txtTooltip" runat="server" /></td></tr>
                    <tr><td>Komunikat błędu walidacji danych</td><td><arx:ARxTextBox ID="txtValidateErrMessage" runat="server" /></td></tr>
                    <tr><td>Tekst nagłówka kolumny grida</td><td><arx:ARxTextBox ID="txtGridColCaption" runat="server" /></td></tr>
                    <tr><td>Callback Message</td><td><arx:ARxTextBox ID="txtCallbackMessage" runat="server" /></td></tr>
                </table>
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
