<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomGridConfigure.aspx.cs" Inherits="Bramero.Vision.CustomGridConfigure" %>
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
            <ItemTemplate><tr><td><asp:HiddenField ID="hfFieldID" runat="server" Value='<%# Eval("F_FieldID") %>' /><asp:HiddenField ID="hfGridColIndex" runat="server" Value='<%# Eval("F_GridColIndex") %>' /><%# Eval("F_FieldID") %></td>
            <td><arx:ARxCheckBox ID="chkVisible" runat="server" Checked='<%# Eval("F_GridColVisible") %>' /></td>
            <td><arx:ARxTextBox ID="txtGridColCaption" runat="server" Text='<%# Eval("F_GridColCaption") %>' /></td>
            <td><arx:ARxTextBox ID="txtGridColWidth" runat="server" Text='<%# Eval("F_GridColWidth") %>' /></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Zapisz" />
        <arx:ARxButton ID="btnSetDefault" runat="server" OnClick="btnSetDefault_Click" Text="Domyślne" />
        <asp:Label ID="lblInfo" runat="server" />
    </form>
</body>
</html>
