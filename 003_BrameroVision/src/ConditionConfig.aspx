<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ConditionConfig.aspx.cs" Inherits="Bramero.Vision.ConditionConfig" %>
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
                <arx:ARxLabel ID="lblCond" runat="server" />
                <arx:ARxTextBox ID="txtCond" runat="server" />
                <arx:ARxButtonHTML ID="btnInsVal" runat="server" Text="+" ARxOnClick="document.getElementById(&#x27;txtCond&#x27;).value += &#x27;@&#x27; + document.getElementById(&#x27;ddlVariables&#x27;).value;" />
                <arx:ARxDropDownList ID="ddlVariables" runat="server" />
                <arx:ARxButtonHTML ID="btnInsOper" runat="server" Text="+" ARxOnClick="document.getElementById(&#x27;txtCond&#x27;).value += document.getElementById(&#x27;ddlOperators&#x27;).value;" />
                <arx:ARxDropDownList ID="ddlOperators" runat="server">
                    <asp:ListItem Text="=" Value=" = " />
                    <asp:ListItem Text="&lt;&gt;" Value=" &lt;&gt; " />
                    <asp:ListItem Text="&gt;" Value=" &gt; " />
                    <asp:ListItem Text="&lt;" Value=" &lt; " />
                    <asp:ListItem Text="&gt;=" Value=" &gt;= " />
                    <asp:ListItem Text="&lt;=" Value=" &lt;= " />
                    <asp:ListItem Text="AND" Value=" AND " />
                    <asp:ListItem Text="OR" Value=" OR " />
                </arx:ARxDropDownList>
                <arx:ARxLabel ID="lblClause" runat="server" />
                <arx:ARxTextBox ID="txtClause" runat="server" />
                <arx:ARxImagePopup ID="btnClause" runat="server" ARxText="Clause" ARxReturnToControl="txtClause" />
                <arx:ARxHiddenField ID="hdfID" runat="server" />
                <arx:ARxLabel ID="lblRepTo" runat="server" />
                <arx:ARxTextBox ID="txtRepTo" runat="server" />
                <arx:ARxImagePopup ID="btnRepTo" runat="server" ARxText="RepTo" ARxReturnToControl="txtRepTo" />
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Zapisz" />
                <asp:Panel ID="pnlTable" runat="server">
                    <asp:Repeater ID="rpList" runat="server">
                        <HeaderTemplate><table></HeaderTemplate>
                        <ItemTemplate><tr><td><%# Eval("Cond") %></td><td><%# Eval("Clause") %></td><td><%# Eval("RepTo") %></td>
                        <td><asp:LinkButton ID="lnkEdit" runat="server" Text="Edytuj" CommandName="E" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" />
                        <asp:LinkButton ID="lnkDelete" runat="server" Text="Usuń" CommandName="D" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" /></td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                    <arx:ARxHiddenField ID="hdfRet" runat="server" />
                    <arx:ARxButtonPopup ID="btnReturn" runat="server" Text="Zwróć" ARxOnClick="if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(document.getElementById(&#x27;hdfRet&#x27;).value);window.close();return false;" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
