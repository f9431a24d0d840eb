<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetIcon.aspx.cs" Inherits="Bramero.Vision.GetIcon" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="litJS" runat="server" />
        <script type="text/javascript">function save(path, img) { document.getElementById('hdfRet').value = path; }</script>
        <div id="pgBar" style="display:none">...</div>
        <asp:Literal ID="litModalBase" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxLabel ID="lblCatalogs" runat="server" />
                <arx:ARxDropDownList ID="ddlCatalogs" runat="server" OnSelectedIndexChanged="ddlCatalogs_SelectedIndexChanged" AutoPostBack="true">
                    <asp:ListItem Text="16x16" Value="/Images/16x16/" />
                    <asp:ListItem Text="24x24" Value="/Images/24x24/" />
                    <asp:ListItem Text="32x32" Value="/Images/32x32/" />
                    <asp:ListItem Text="48x48" Value="/Images/48x48/" />
                    <asp:ListItem Text="128x128" Value="/Images/128x128/" />
                    <asp:ListItem Text="Custom" Value="/Images/Custom/" />
                </arx:ARxDropDownList>
                <arx:ARxLabel ID="lblLimit" runat="server" />
                <arx:ARxDropDownList ID="ddlLimit" runat="server" OnSelectedIndexChanged="ddlLimit_SelectedIndexChanged" AutoPostBack="true">
                    <asp:ListItem Text="50" Value="50" />
                    <asp:ListItem Text="100" Value="100" />
                    <asp:ListItem Text="200" Value="200" />
                    <asp:ListItem Text="500" Value="500" />
                    <asp:ListItem Text="Wszystkie" Value="-1" />
                </arx:ARxDropDownList>
                <asp:Panel ID="plnIcons" runat="server">
                    <asp:Literal ID="litIcons" runat="server" />
                </asp:Panel>
                <table><tr>
                <td id="trPager" runat="server" EnableViewState="false">
                </td>
                </tr></table>
                <table><tr>
                <td id="tdChosen" runat="server">
                </td>
                </tr></table>
                <table>
                    <tr id="trInsImg" runat="server">
                        <td>
                            <arx:ARxCheckBox ID="chkInsStart" runat="server" />
                            <arx:ARxLabel ID="lblInsStart" runat="server" />
                            <arx:ARxCheckBox ID="chkInsEnd" runat="server" />
                            <arx:ARxLabel ID="lblInsEnd" runat="server" />
                            <arx:ARxButtonPopup ID="btnReturn" runat="server" ARxOnClick="if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(document.getElementById('hdfRet').value);window.close();return false;" />
                            <arx:ARxButtonHTML ID="btnReturnToHtml" runat="server" Text="ReturnToHtml" ARxOnClick="saveToHtml();" />
                            <arx:ARxHiddenField ID="hdfRet" runat="server" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
