<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TestTimeLine.aspx.cs" Inherits="Bramero.Vision.TestTimeLine" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form2" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <input type="text" id="txt1" runat="server" />
        <input type="text" id="txt2" runat="server" />
        <asp:Literal ID="litHeader" runat="server" />
    </form>
</body>
</html>
