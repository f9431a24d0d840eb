<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TabC.aspx.cs" Inherits="Bramero.Vision.TabC" MasterPageFile="~/Vision.master" %>
<%@ Register Src="~/SimpleCalendar.ascx" TagPrefix="uc" TagName="SimpleCalendar" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:SimpleCalendar ID="SimpleCalendar1" runat="server" />
</asp:Content>
