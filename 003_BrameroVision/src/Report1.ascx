<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Report1.aspx.cs" Inherits="Bramero.Vision.Report1" %>
<arx:ARxReport ID="ARxReport1" runat="server" />
