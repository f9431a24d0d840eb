<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AuditConfig.aspx.cs" Inherits="Bramero.Vision.AuditConfig" %>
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
                <input type="checkbox" id="chkCheckAll" runat="server" />
                <asp:Panel ID="plnFields" runat="server">
                    <asp:CheckBoxList ID="chkBoxFields" runat="server" />
                    <arx:ARxButton ID="btnAddFields" runat="server" OnClick="btnAddFields_Click" />
                    <arx:ARxButton ID="btnRemoveFields" runat="server" OnClick="btnRemoveFields_Click" />
                    <asp:Label ID="lblInfo" runat="server" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
