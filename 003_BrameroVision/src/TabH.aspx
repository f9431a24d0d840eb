<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TabHome.aspx.cs" Inherits="Bramero.Vision.TabH" MasterPageFile="~/Vision.master" %>
<%@ Register Src="~/SimpleScheduler.ascx" TagPrefix="uc" TagName="SimpleScheduler" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:SimpleScheduler ID="SimpleScheduler1" runat="server" />
</asp:Content>
