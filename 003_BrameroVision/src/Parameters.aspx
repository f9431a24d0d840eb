<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Parameters.aspx.cs" Inherits="Bramero.Vision.Parameters" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLabel ID="lblSelectInfo" runat="server" />
        <asp:Label ID="lblSelect" runat="server" />
        <arx:ARxLabel ID="lblSelectGridInfo" runat="server" />
        <asp:Label ID="lblSelectGrid" runat="server" />
        <arx:ARxLabel ID="lblSelectGridCountInfo" runat="server" />
        <asp:Label ID="lblSelectGridCount" runat="server" />
        <arx:ARxLabel ID="lblSelectTreeInfo" runat="server" />
        <asp:Label ID="lblSelectTree" runat="server" />
        <arx:ARxLabel ID="lblUpdateInfo" runat="server" />
        <asp:Label ID="lblUpdate" runat="server" />
        <arx:ARxLabel ID="lblDeleteInfo" runat="server" />
        <asp:Label ID="lblDelete" runat="server" />
        <arx:ARxLabel ID="lblTStampInfo" runat="server" />
        <asp:Label ID="lblTStamp" runat="server" />
        <arx:ARxLabel ID="lblDefaultInfo" runat="server" />
        <asp:Label ID="lblDefault" runat="server" />
        <arx:ARxLabel ID="lblSelectFilterDefaultInfo" runat="server" />
        <asp:Label ID="lblSelectFilterDefault" runat="server" />
        <arx:ARxLabel ID="lblFieldRightsInfo" runat="server" />
        <asp:Label ID="lblFieldRights" runat="server" />
        <table><tr>
        <td id="lblButtonRights" runat="server">
        </td>
        </tr></table>
        <table><tr>
        <td id="lblTabsRights" runat="server">
        </td>
        </tr></table>
    </form>
</body>
</html>
