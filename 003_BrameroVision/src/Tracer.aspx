<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tracer.aspx.cs" Inherits="Bramero.Vision.Tracer" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxButton ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
        <asp:Literal ID="litLegend" runat="server" />
        <asp:Repeater ID="rep" runat="server">
            <ItemTemplate><a name='<%# Container.ItemIndex %>'></a><div><%# Eval("Value") %></div></ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
