<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Filters.aspx.cs" Inherits="Bramero.Vision.Filters" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxTree ID="trvFilters" runat="server" OnSelectedNodeChanged="trvFilters_SelectedNodeChanged" />
                <arx:ARxButton ID="btnAddNewFilter" runat="server" OnClick="btnAddNewFilter_Click" />
                <arx:ARxLabel ID="lblForms" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" />
                <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" />
                <arx:ARxLabel ID="lblUserGroups" runat="server" />
                <arx:ARxDropDownList ID="ddlUserGroups" runat="server" OnSelectedIndexChanged="ddlUserGroups_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblUsers" runat="server" />
                <arx:ARxDropDownList ID="ddlUsers" runat="server" />
                <arx:ARxCheckBox ID="chkIsPrivate" runat="server" />
                <arx:ARxLabel ID="lblIsPrivate" runat="server" />
                <arx:ARxLabel ID="lblSqlWhere" runat="server" />
                <arx:ARxTextBox ID="txtSqlWhere" runat="server" />
                <arx:ARxImagePopup ID="btnSqlWhere" runat="server" ARxText="SqlWhere" />
                <arx:ARxButton ID="btnSaveFilter" runat="server" OnClick="btnSaveFilter_Click" />
                <arx:ARxButton ID="btnDeleteFilter" runat="server" OnClick="btnDeleteFilter_Click" />
                <asp:Label ID="lblInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
