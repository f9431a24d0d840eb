<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SectionNames.aspx.cs" Inherits="Bramero.Vision.SectionNames" %>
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
                <arx:ARxTextBox ID="txtSec0" runat="server" />
                <arx:ARxTextBox ID="txtSec02" runat="server" />
                <arx:ARxTextBox ID="txtSecA" runat="server" />
                <arx:ARxTextBox ID="txtSecA1" runat="server" />
                <arx:ARxTextBox ID="txtSecA2" runat="server" />
                <arx:ARxTextBox ID="txtSecA3" runat="server" />
                <arx:ARxTextBox ID="txtSecB" runat="server" />
                <arx:ARxTextBox ID="txtSecC" runat="server" />
                <arx:ARxTextBox ID="txtSecC2" runat="server" />
                <arx:ARxTextBox ID="txtSecD" runat="server" />
                <arx:ARxTextBox ID="txtSecD2" runat="server" />
                <arx:ARxTextBox ID="txtSecE" runat="server" />
                <arx:ARxTextBox ID="txtSecE2" runat="server" />
                <arx:ARxTextBox ID="txtSecF" runat="server" />
                <arx:ARxHiddenField ID="hfdSec" runat="server" />
                <arx:ARxButtonPopup ID="btnReturn" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
