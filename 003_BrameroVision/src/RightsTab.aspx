<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RightsTab.aspx.cs" Inherits="Bramero.Vision.RightsTab" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxButton ID="btnAdmin" runat="server" />
        <arx:ARxDropDownList ID="ddlGroups" runat="server" />
        <arx:ARxDropDownList ID="ddlTab" runat="server" />
        <arx:ARxDropDownList ID="ddlForms" runat="server" />
        <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
        <asp:Label ID="lblLoadInfo" runat="server" />
        <span class="ARxTab<%= isActive(mvTabRights, vTabRightsSimple) %>">
        <asp:LinkButton ID="btnTabRightsSimple" runat="server" OnClick="btnTabRightsSimple_Click" />
        </span>
        <span class="ARxTab<%= isActive(mvTabRights, vTabRightsAdvanced) %>">
        <asp:LinkButton ID="btnTabRightsAdvanced" runat="server" OnClick="btnTabRightsAdvanced_Click" />
        </span>
        <asp:Panel ID="pnlTabPanel" runat="server" />
        <asp:MultiView ID="mvTabRights" runat="server" ActiveViewIndex="0">
            <asp:View ID="vTabRightsSimple" runat="server">
                <asp:Panel ID="plnTabRightsSimple" runat="server">
                    <asp:Repeater ID="repTabRightsSimple" runat="server">
                        <HeaderTemplate><table></HeaderTemplate>
                        <ItemTemplate><tr><td>
                        <asp:Label ID="lblDesc" runat="server" Text='<%# Eval("Desc") %>' />
                        </td><td>
                        <asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' />
                        </td><td>
                        <arx:ARxDropDownList ID="ddlSimpleVisible" runat="server" />
                        </td><td>
                        <arx:ARxDropDownList ID="ddlSimpleReadOnly" runat="server" />
                        </td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </asp:Panel>
            </asp:View>
            <asp:View ID="vTabRightsAdvanced" runat="server">
                <asp:Panel ID="plnTabRightsAdvanced" runat="server">
                    <asp:Repeater ID="repTabRightsAdvanced" runat="server">
                        <HeaderTemplate><table></HeaderTemplate>
                        <ItemTemplate><tr><td>
                        <asp:Label ID="lblDesc" runat="server" Text='<%# Eval("Desc") %>' />
                        </td><td>
                        <asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' />
                        </td><td>
                        <arx:ARxTextBox ID="txtVisible" runat="server" Text='<%# Eval("Visible") %>' />
                        <arx:ARxImagePopup ID="btnSQLVisible" runat="server" />
                        </td><td>
                        <arx:ARxTextBox ID="txtReadOnly" runat="server" Text='<%# Eval("ReadOnly") %>' />
                        <arx:ARxImagePopup ID="btnSQLReadOnly" runat="server" />
                        </td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </asp:Panel>
            </asp:View>
        </asp:MultiView>
        <asp:Panel ID="pnlFormRights" runat="server">
            <arx:ARxImageButton ID="btnSave" runat="server" OnClick="btnSave_Click" AlternateText="Save" />
            <arx:ARxImageButton ID="btnCClose" runat="server" OnClick="btnCClose_Click" AlternateText="CClose" />
            <arx:ARxLabel ID="lblInfo" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
