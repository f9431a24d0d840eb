<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tabs2.aspx.cs" Inherits="Bramero.Vision.Tabs2" MasterPageFile="~/Vision.master" %>
<%@ Register Src="~/Simple2.ascx" TagPrefix="uc" TagName="Simple2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlHeader" runat="server">
        <asp:Repeater ID="repTab" OnItemCommand="repTab_ItemCommand" OnItemCreated="repTab_ItemCreated" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlTabPanel" runat="server">
        <uc:Simple2 ID="Simple1" runat="server" />
    </asp:Panel>
    <iframe id="ramePage" runat="server"></iframe>
</asp:Content>
