<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HeaderConfigure.aspx.cs" Inherits="Bramero.Vision.HeaderConfigure" MasterPageFile="~/Vision.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <arx:ARxTextMulti ID="txtHtmlTitle" runat="server" />
    <arx:ARxButton ID="btnHtmlTitle" runat="server" OnClick="btnHtmlTitle_Click" Text="HtmlTitle" />
    <arx:ARxTextMulti ID="txtHtmlHeaderBg" runat="server" />
    <arx:ARxButton ID="btnHtmlHeaderBg" runat="server" OnClick="ARxButtonHTML1_Click" Text="HtmlHeaderBg" />
    <arx:ARxTextBox ID="txtMenuBg" runat="server" />
    <arx:ARxButton ID="btnMenuBg" runat="server" OnClick="btnMenuBg_Click" Text="MenuBg" />
    <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
</asp:Content>
