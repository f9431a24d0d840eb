<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HtmlDesign.aspx.cs" Inherits="Bramero.Vision.HtmlDesign" %>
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
                <arx:ARxCheckBox ID="chkAddToEnd" runat="server" />
                <arx:ARxLabel ID="lblAddToEnd" runat="server" />
                <arx:ARxCheckBox ID="chkBold" runat="server" />
                <arx:ARxLabel ID="lblBold" runat="server" />
                <arx:ARxCheckBox ID="chkItalic" runat="server" />
                <arx:ARxLabel ID="lblItalic" runat="server" />
                <arx:ARxCheckBox ID="chkUnderline" runat="server" />
                <arx:ARxLabel ID="lblUnderline" runat="server" />
                <arx:ARxCheckBox ID="chkLineThrough" runat="server" />
                <arx:ARxLabel ID="lblLineThrough" runat="server" />
                <arx:ARxCheckBox ID="chkMarquee" runat="server" OnCheckedChanged="chkMarquee_CheckedChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblMarquee" runat="server" />
                <arx:ARxLabel ID="lblMBehavior" runat="server" />
                <arx:ARxDropDownList ID="ddlMBehavior" runat="server" />
                <arx:ARxLabel ID="lblMDirection" runat="server" />
                <arx:ARxDropDownList ID="ddlMDirection" runat="server" />
                <arx:ARxLabel ID="lblColor" runat="server" />
                <arx:ARxColorPicker ID="txtColor" runat="server" />
                <arx:ARxButton ID="btnRefresh" runat="server" OnClick="buildHtml" />
                <arx:ARxLabel ID="lblBColor" runat="server" />
                <arx:ARxColorPicker ID="txtBColor" runat="server" />
                <arx:ARxButton ID="btnRefresh2" runat="server" OnClick="buildHtml" />
                <arx:ARxLabel ID="lblH" runat="server" />
                <arx:ARxDropDownList ID="ddlH" runat="server">
                    <asp:ListItem Text="" Value="" />
                    <asp:ListItem Text="h1" Value="h1" />
                    <asp:ListItem Text="h2" Value="h2" />
                    <asp:ListItem Text="h3" Value="h3" />
                    <asp:ListItem Text="h4" Value="h4" />
                    <asp:ListItem Text="h5" Value="h5" />
                    <asp:ListItem Text="h6" Value="h6" />
                </arx:ARxDropDownList>
                <arx:ARxButtonHTML ID="btnGetIcon" runat="server" Text="GetIcon" />
                <arx:ARxButtonHTML ID="btnGetImage" runat="server" />
                <table>
                    <tr id="trStatement" runat="server">
                        <td>
                            <arx:ARxButtonHTML ID="btnInsertTable" runat="server" Text="InsertTable" />
                            <arx:ARxTextBox ID="txtValue" runat="server" />
                            <arx:ARxButton ID="btnPreview" runat="server" OnClick="btnPreview_Click" />
                            <arx:ARxButtonPopup ID="btnReturn" runat="server" ARxOnClick="if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(document.getElementById('txtValue').value);window.close();return false;" />
                            <arx:ARxButton ID="btnReset" runat="server" OnClick="btnReset_Click" />
                            <asp:Literal ID="litPreview" runat="server" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
