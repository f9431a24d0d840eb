<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="Bramero.Vision.login" %>
<%@ Register Src="~/Header.ascx" TagPrefix="uc" TagName="Header" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <uc:Header ID="ARxHeader" runat="server" />
        <asp:Label ID="lblInfo" runat="server" Visible="false" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlLogin" runat="server">
                    <arx:ARxPanel ID="pnlLogin2" runat="server">
                        <table>
                            <tr>
                                <td>Login</td>
                                <td><arx:ARxTextBox ID="txtLogin" runat="server" /></td>
                            </tr>
                            <tr>
                                <td>Hasło</td>
                                <td><arx:ARxTextBox ID="txtPassword" runat="server" TextMode="Password" /></td>
                            </tr>
                            <tr id="trAddCode" runat="server" visible="false">
                                <td>Kod<asp:HiddenField ID="txtCodeID" runat="server" /></td>
                                <td><arx:ARxTextBox ID="txtAddCode" runat="server" /></td>
                            </tr>
                            <tr>
                                <td></td>
                                <td><arx:ARxButton ID="btnLogin" runat="server" Text="Zaloguj" /></td>
                            </tr>
                        </table>
                        <asp:Label ID="lblError" runat="server" />
                    </arx:ARxPanel>
                </asp:Panel>
                <asp:Literal ID="liNOLOGININFO" runat="server" />
                <arx:ARxLabel ID="lblVersion" runat="server" />
                <arx:ARxPanel ID="pnlLicense" runat="server">
                    <arx:ARxLabel ID="lblLicInfo" runat="server" />
                    <arx:ARxTextMulti ID="txtLicKey" runat="server" />
                    <arx:ARxTextMulti ID="txtLicActivateKey" runat="server" />
                    <arx:ARxButton ID="btnLicSave" runat="server" Text="Zapisz" OnClick="btnLicSave_Click" />
                </arx:ARxPanel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
