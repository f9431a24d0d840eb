<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustOrder.aspx.cs" Inherits="Bramero.Vision.CustOrder" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxLabel ID="lblFields" runat="server" />
                <arx:ARxDropDownList ID="ddlFields" runat="server" />
                <arx:ARxButton ID="btnAddField" runat="server" OnClick="btnAdd_OnClick" Text="Dodaj" />
                <asp:RadioButton ID="rbtnAsc" runat="server" GroupName="Order" Checked="true" Text="Rosnąco" />
                <asp:RadioButton ID="rbtnDesc" runat="server" GroupName="Order" Text="Malejąco" />
                <asp:Label ID="lblError" runat="server" />
                <asp:Repeater ID="rpTable" runat="server" OnItemDataBound="rpTable_ItemDataBound">
                    <ItemTemplate><div><%# Eval("Field") %> <arx:ARxButton ID="btnRemove" runat="server" Text="Usuń" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" /></div></ItemTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnReturn" runat="server" OnClick="btnReturn_Click" Text="Zwróć" />
                <asp:Literal ID="litJS" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
