<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Audit.aspx.cs" Inherits="Bramero.Vision.Audit" %>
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
                <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnLoadFields" runat="server" OnClick="btnLoadFields_Click" />
                <arx:ARxTree ID="trvFields" runat="server" OnSelectedNodeChanged="trvFields_SelectedNodeChanged" />
                <arx:ARxDateEdit ID="txtDateFrom" runat="server" />
                <arx:ARxDateEdit ID="txtDateTo" runat="server" />
                <arx:ARxButton ID="btnLoadAudit" runat="server" OnClick="btnLoadAudit_Click" />
                <asp:Panel ID="plnInfo" runat="server">
                    <asp:Label ID="lblInfo" runat="server" />
                </asp:Panel>
                <asp:Panel ID="plnFields" runat="server">
                    <asp:Repeater ID="repAudits" runat="server">
                        <HeaderTemplate><table><tr><th>Data</th><th>Użytkownik</th><th>Pole</th><th>Stara wartość</th><th>Nowa wartość</th></tr></HeaderTemplate>
                        <ItemTemplate><tr><td><%# Eval("F_DateWhen") %></td><td><%# Eval("F_UserID") %></td><td><%# Eval("F_FieldName") %></td><td><%# Eval("F_OldValue") %></td><td><%# Eval("F_NewValue") %></td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
