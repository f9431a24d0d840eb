<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tabs_RightsConfig.aspx.cs" Inherits="Bramero.Vision.TabRightsConfig" %>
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
                <arx:ARxTree ID="trvUserRights" runat="server" OnSelectedNodeChanged="trvUserRights_SelectedNodeChanged" />
                <arx:ARxButton ID="btnAddTab" runat="server" OnClick="btnAddTab_Click" Text="AddTab" />
                <arx:ARxButton ID="btnAddForm" runat="server" OnClick="btnAddForm_Click" Text="AddForm" />
                <arx:ARxDropDownList ID="ddlUserGroups" runat="server" />
                <table>
                    <tr id="trTabGroups" runat="server">
                        <td>
                            <arx:ARxDropDownList ID="ddlTabGroups" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trForms" runat="server">
                        <td>
                            <arx:ARxDropDownList ID="ddlForms" runat="server" />
                        </td>
                    </tr>
                </table>
                <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" Text="Add" />
                <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" Text="Delete" />
                <asp:Label ID="lblInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
