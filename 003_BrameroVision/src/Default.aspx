<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Bramero.Vision.Default" MasterPageFile="~/Vision.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <arx:ARxLabel ID="lblInfo" runat="server" />
</asp:Content>
