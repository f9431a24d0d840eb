<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tabs.aspx.cs" Inherits="Bramero.Vision.Tabs" MasterPageFile="~/Vision.master" %>
<%@ Register Src="~/Simple2.ascx" TagPrefix="uc" TagName="Simple2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Repeater ID="repTab" OnItemCommand="repTab_ItemCommand" runat="server">
        <ItemTemplate><div class="ARxTab<asp:Literal ID="litTabActive" runat="server" />"><div class="ARxTab<asp:Literal ID="litTabActiveL" runat="server" />L"><div class="ARxTab<asp:Literal ID="litTabActiveR" runat="server" />R"><a href='Tabs.aspx?MID=<%# Eval("F_MenuID") %>&amp;TAB=<%# Eval("F_TabName") %>&amp;FID=<%# Eval("F_FormID") %>' title='<%# Eval("F_TabTooltip") %>'><%# Eval("F_TabCaption") %></a></div></div></div></ItemTemplate>
    </asp:Repeater>
    <asp:Panel ID="pnlTabPanel" runat="server">
        <uc:Simple2 ID="Simple1" runat="server" />
    </asp:Panel>
</asp:Content>
