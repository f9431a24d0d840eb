<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Header.ascx.cs" Inherits="Bramero.Vision.Header" %>
<asp:Panel ID="pnlDBInfo" runat="server" Visible="false">
    <asp:UpdatePanel ID="upInfo" runat="server">
        <ContentTemplate>
            <asp:Literal ID="lblDBInfo" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Panel>
<asp:Literal ID="litHeaderBg" runat="server" />
<div id="divBaner" runat="server">
    <iframe src="<%= BanerSrc() %>"></iframe>
    <asp:UpdatePanel ID="upInfo2" runat="server">
        <ContentTemplate>
            <asp:Literal ID="litBaner" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<asp:Literal ID="lblHeaderText" runat="server" />
<asp:Label ID="lblUserInfo" runat="server" />
<table>
    <tr id="trMenu" runat="server">
        <td id="VisionHeaderMenu2" runat="server">
            <arx:ARxExMenu ID="ARxExMenu1" runat="server" />
        </td>
    </tr>
</table>
