<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Rights.aspx.cs" Inherits="Bramero.Vision.Rights" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxButton ID="btnAdmin" runat="server" />
                <arx:ARxButton ID="btnCtrlRights" runat="server" OnClick="btnCtrlRights_Click" Text="CtrlRights" />
                <arx:ARxButton ID="btnGroupRights" runat="server" OnClick="btnGroupRights_Click" Text="GroupRights" />
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="vCtrlRights" runat="server">
                <arx:ARxDropDownList ID="ddlGroups" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" />
                <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
                <asp:Panel ID="plnGroups" runat="server">
                    <asp:Repeater ID="rpGroups" runat="server">
                        <ItemTemplate><div><arx:ARxCheckBox ID="chkGroup" runat="server" Text='<%# Eval("F_GroupID") %>' ToolTip='<%# Eval("F_GroupName") %>' /></div></ItemTemplate>
                    </asp:Repeater>
                    <arx:ARxButton ID="btnSaveToAll" runat="server" OnClick="btnSaveToAll_Click" Text="SaveToAll" />
                    <asp:Label ID="lblSaveToAllInfo" runat="server" />
                    <asp:Label ID="lblLoadInfo" runat="server" />
                    <span class="ARxTab<%= isActive(mvRights, vRightsSimple) %>">
                    <asp:LinkButton ID="btnRightsSimple" runat="server" OnClick="btnRightsSimple_Click" />
                    </span>
                    <span class="ARxTab<%= isActive(mvRights, vRightsAdvanced) %>">
                    <asp:LinkButton ID="btnRightsAdvanced" runat="server" OnClick="btnRightsAdvanced_Click" />
                    </span>
                </asp:Panel>
                <asp:Panel ID="pnlTabPanel" runat="server" />
                <asp:MultiView ID="mvRights" runat="server" ActiveViewIndex="0">
                    <asp:View ID="vRightsSimple" runat="server">
                        <asp:Panel ID="plnRightsSimple" runat="server">
                            <asp:Repeater ID="repFLDSimple" runat="server">
                                <HeaderTemplate><table></HeaderTemplate>
                                <ItemTemplate><tr id="trFLD" runat="server"><td><a href='<%# CreateLink((string)Eval("ControlID")) %>'><asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' /></a></td><td><%# Eval("Desc") %></td>
                                <td><arx:ARxDropDownList ID="ddlFLDSimpleVisible" runat="server" /></td><td><arx:ARxDropDownList ID="ddlFLDSimpleReadOnly" runat="server" /></td><td><arx:ARxDropDownList ID="ddlFLDSimpleRequire" runat="server" /></td><td><arx:ARxDropDownList ID="ddlFLDSimpleVisibleCol" runat="server" /></td></tr></ItemTemplate>
                                <FooterTemplate></table></FooterTemplate>
                            </asp:Repeater>
                            <asp:Repeater ID="repBTNSimple" runat="server">
                                <HeaderTemplate><table></HeaderTemplate>
                                <ItemTemplate><tr id="trBTN" runat="server"><td><a href='<%# CreateLink((string)Eval("ControlID")) %>'><asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' /></a></td><td><%# Eval("Desc") %></td>
                                <td><arx:ARxDropDownList ID="ddlBTNSimpleVisible" runat="server" /></td><td><arx:ARxDropDownList ID="ddlBTNSimpleReadOnly" runat="server" /></td></tr></ItemTemplate>
                                <FooterTemplate></table></FooterTemplate>
                            </asp:Repeater>
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vRightsAdvanced" runat="server">
                        <asp:Panel ID="plnRightsAdvanced" runat="server">
                            <asp:Repeater ID="repFLDAdvanced" runat="server">
                                <HeaderTemplate><table></HeaderTemplate>
                                <ItemTemplate><tr id="trFLD" runat="server"><td><a href='<%# CreateLink((string)Eval("ControlID")) %>'><asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' /></a></td><td><%# Eval("Desc") %></td>
                                <td><arx:ARxTextMulti ID="txtVisible" runat="server" Text='<%# Eval("Visible") %>' /><arx:ARxImagePopup ID="btnSQLVisible" runat="server" /></td>
                                <td><arx:ARxTextMulti ID="txtReadOnly" runat="server" Text='<%# Eval("ReadOnly") %>' /><arx:ARxImagePopup ID="btnSQLReadOnly" runat="server" /></td>
                                <td><arx:ARxTextMulti ID="txtRequire" runat="server" Text='<%# Eval("Require") %>' /><arx:ARxImagePopup ID="btnRequire" runat="server" /></td>
                                <td><arx:ARxTextMulti ID="txtVisibleCol" runat="server" Text='<%# Eval("VisibleCol") %>' /><arx:ARxImagePopup ID="btnSQLVisibleCol" runat="server" /></td></tr></ItemTemplate>
                                <FooterTemplate></table></FooterTemplate>
                            </asp:Repeater>
                            <asp:Repeater ID="repBTNAdvanced" runat="server">
                                <HeaderTemplate><table></HeaderTemplate>
                                <ItemTemplate><tr id="trBTN" runat="server"><td><a href='<%# CreateLink((string)Eval("ControlID")) %>'><asp:Label ID="lblControlID" runat="server" Text='<%# Eval("ControlID") %>' /></a></td><td><%# Eval("Desc") %></td>
                                <td><arx:ARxTextMulti ID="txtVisible" runat="server" Text='<%# Eval("Visible") %>' /><arx:ARxImagePopup ID="btnSQLVisible" runat="server" /></td>
                                <td><arx:ARxTextMulti ID="txtReadOnly" runat="server" Text='<%# Eval("ReadOnly") %>' /><arx:ARxImagePopup ID="btnSQLReadOnly" runat="server" /></td></tr></ItemTemplate>
                                <FooterTemplate></table></FooterTemplate>
                            </asp:Repeater>
                        </asp:Panel>
                    </asp:View>
                </asp:MultiView>
                <arx:ARxImageButton ID="btnSave" runat="server" OnClick="btnSave_Click" AlternateText="Save" />
                <arx:ARxImageButton ID="btnCClose" runat="server" OnClick="btnCClose_Click" AlternateText="CClose" />
                <arx:ARxLabel ID="lblInfo" runat="server" />
            </asp:View>
            <asp:View ID="vGroupRights" runat="server">
                <asp:Panel ID="plnGRGroups" runat="server">
                    <asp:Repeater ID="rpGRGroups" runat="server">
                        <ItemTemplate><div><arx:ARxCheckBox ID="chkGroup" runat="server" Text='<%# Eval("F_GroupID") %>' ToolTip='<%# Eval("F_GroupName") %>' /></div></ItemTemplate>
                    </asp:Repeater>
                    <arx:ARxButton ID="btnGRLoadForms" runat="server" OnClick="btnGRLoadForms_Click" Text="GRLoadForms" />
                </asp:Panel>
                <asp:Panel ID="plnGRForms" runat="server">
                    <asp:Repeater ID="rpGRForms" runat="server">
                        <ItemTemplate><div><arx:ARxCheckBox ID="chkForm" runat="server" Text='<%# Eval("F_FormID") %>' /></div></ItemTemplate>
                    </asp:Repeater>
                    <arx:ARxButton ID="btnGRSave" runat="server" OnClick="btnGRSave_Click" Text="GRSave" />
                    <asp:Label ID="lblGRInfo" runat="server" />
                </asp:Panel>
            </asp:View>
        </asp:MultiView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
