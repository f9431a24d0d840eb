<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TableAndFields.aspx.cs" Inherits="Bramero.Vision.TableAndFields" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="liScript" runat="server" />
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvForms" runat="server">
                <asp:DropDownList ID="ddlTables" runat="server" />
                <arx:ARxImageButton ID="ibtRefreshTable" runat="server" OnClick="btnRefreshTable_Click" AlternateText="RefreshTable" />
            </asp:View>
            <asp:View ID="mvFields" runat="server">
                <asp:DropDownList ID="ddlFields" runat="server" />
                <arx:ARxImageButton ID="ibtRefreshFields" runat="server" OnClick="btnRefreshFields_Click" AlternateText="RefreshFields" />
            </asp:View>
        </asp:MultiView>
        <arx:ARxButton ID="btnReturn" runat="server" />
    </form>
</body>
</html>
