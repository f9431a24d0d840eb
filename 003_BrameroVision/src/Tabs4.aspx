<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tabs4.aspx.cs" Inherits="Bramero.Vision.Tabs4" MasterPageFile="~/Vision.master" %>
<%@ Register Src="~/Simple3.ascx" TagPrefix="uc" TagName="Simple3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlHeader" runat="server">
        <asp:UpdatePanel ID="ta" runat="server">
            <ContentTemplate>
                <asp:Repeater ID="repTab" OnItemCommand="repTab_ItemCommand" OnItemCreated="repTab_ItemCreated" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <asp:Panel ID="pnlTabPanel" runat="server">
        <uc:Simple3 ID="Simple1" runat="server" />
        <asp:Literal ID="liOrientation" runat="server" />
        <uc:Simple3 ID="Simple2" IsChild="true" runat="server" />
    </asp:Panel>
    <iframe id="ramePage" runat="server"></iframe>
</asp:Content>
