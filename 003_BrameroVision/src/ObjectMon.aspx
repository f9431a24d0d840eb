<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ObjectMon.aspx.cs" Inherits="Bramero.Vision.ObjectMon" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxButton ID="btnRefreshList" runat="server" OnClick="btnRefreshList_Click" Text="RefreshList" />
        <arx:ARxDropDownList ID="ARxDropDownList1" runat="server" />
        <asp:Literal ID="liSize" runat="server" />
        <arx:ARxButton ID="btnLoad" runat="server" OnClick="ARxButton1_Click" />
        <table id="tlbObject" runat="server"><tr><td>
            <arx:ARxTextMulti ID="txtSerialize" runat="server" />
            <arx:ARxButton ID="btnDataset" runat="server" OnClick="btnDataset_Click" Text="Dataset" />
            <asp:GridView ID="grdDataset" runat="server">
            </asp:GridView>
        </td></tr></table>
    </form>
</body>
</html>
