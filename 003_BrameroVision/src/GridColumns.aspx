<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridColumns.aspx.cs" Inherits="Bramero.Vision.GridColumns" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:Repeater ID="repFields" runat="server">
            <HeaderTemplate><table></HeaderTemplate>
            <ItemTemplate><tr><td><arx:ARxTextBox ID="hfFieldID" runat="server" ReadOnly="true" Text='<%# Eval("F_FieldID") %>' /></td>
            <td><arx:ARxTextBox ID="txtCaption" runat="server" ReadOnly="true" Text='<%# Eval("F_Caption") %>' /></td>
            <td><arx:ARxTextBox ID="txtGridColCaption" runat="server" Text='<%# Eval("F_GridColCaption") %>' /></td>
            <td><arx:ARxTextBox ID="hfGridColIndex" runat="server" Text='<%# Eval("F_GridColIndex") %>' /></td>
            <td><arx:ARxTextBox ID="txtGridColWidth" runat="server" Text='<%# Eval("F_GridColWidth") %>' /></td>
            <td><arx:ARxButtonHTML ID="btnDelete" runat="server" Text="Usuń" /><arx:ARxButtonHTML ID="btnHide" runat="server" Text="Ukryj" /><arx:ARxButtonHTML ID="btnAdmin" runat="server" Text="Admin" /></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
        <arx:ARxButton ID="btnSaveClose" runat="server" OnClick="btnSaveClose_Click" Text="SaveClose" />
        <arx:ARxButton ID="btnSetDefault" runat="server" OnClick="btnSetDefault_Click" Text="SetDefault" />
        <asp:Label ID="lblInfo" runat="server" />
    </form>
</body>
</html>
