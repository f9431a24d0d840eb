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
                <arx:ARxButtonPopup ID="btnReturn" runat="server" Text="Zwróć" ARxOnClick="var s='';['0','02','A','A1','F','A2','A3','B','C','C2','D','D2','E','E2'].forEach(function(k){var v=document.getElementById('txtSec'+k).value;if(v)s+=k+'='+v+';';});if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(s);window.close();return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
