<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TableCreator.aspx.cs" Inherits="Bramero.Vision.TableCreator" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxPanel ID="pnlTableAdd" runat="server" Visible="false">
            <arx:ARxTextBox ID="txtTableName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTableName" ValidationGroup="newTable" Text="*" />
            <arx:ARxTextBox ID="txtTablePrefix" runat="server" />
            <arx:ARxCheckBox ID="chbRSTATUS" runat="server" />
            <arx:ARxCheckBox ID="chbCREDATE" runat="server" />
            <arx:ARxCheckBox ID="chbCREUSER" runat="server" />
            <arx:ARxCheckBox ID="chbUPDDATE" runat="server" />
            <arx:ARxCheckBox ID="chbUPDUSER" runat="server" />
            <arx:ARxCheckBox ID="chkDEPID" runat="server" />
            <arx:ARxCheckBox ID="chkTSTAMP" runat="server" />
        </arx:ARxPanel>
        <arx:ARxPanel ID="pnlResult" runat="server" Visible="false">
            <asp:Literal ID="litResult" runat="server" />
        </arx:ARxPanel>
        <arx:ARxPanel ID="pnlRecordAdd" runat="server">
            <asp:TextBox ID="txtID" runat="server" style="display:none" />
            <arx:ARxTextBox ID="txtColName" runat="server" />
            <asp:RequiredFieldValidator ID="rvCollName" runat="server" ControlToValidate="txtColName" ValidationGroup="newRow" Text="*" />
            <arx:ARxDropDownList ID="ddlType" runat="server" OnSelectedIndexChanged="ddlType_OnSelectedIndexChanged" AutoPostBack="true">
                <asp:ListItem Text="" Value="" />
                <asp:ListItem Text="nvarchar" Value="nvarchar" />
                <asp:ListItem Text="varchar" Value="varchar" />
                <asp:ListItem Text="ntext" Value="ntext" />
                <asp:ListItem Text="numeric" Value="numeric" />
                <asp:ListItem Text="int" Value="int" />
                <asp:ListItem Text="datetime" Value="datetime" />
                <asp:ListItem Text="bit" Value="bit" />
                <asp:ListItem Text="decimal" Value="decimal" />
                <asp:ListItem Text="image" Value="image" />
                <asp:ListItem Text="money" Value="money" />
                <asp:ListItem Text="custom" Value="custom" />
            </arx:ARxDropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlType" ValidationGroup="newRow" Text="*" />
            <arx:ARxTextBox ID="txtTypeLength" runat="server" />
            <asp:RequiredFieldValidator ID="rfvTypeLength" runat="server" ControlToValidate="txtTypeLength" ValidationGroup="newRow2" Text="*" />
            <arx:ARxTextBox ID="txtCustomField" runat="server" />
            <arx:ARxCheckBox ID="chbNullable" runat="server" />
            <arx:ARxCheckBox ID="chbPrimaryKey" runat="server" />
            <arx:ARxTextBox ID="txtDefault" runat="server" />
            <arx:ARxTextBox ID="txtColDesc" runat="server" />
            <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" ValidationGroup="newRow" />
        </arx:ARxPanel>
        <asp:Panel ID="pnlTable" runat="server">
            <asp:Repeater ID="rpList" runat="server">
                <HeaderTemplate><table></HeaderTemplate>
                <ItemTemplate><tr><td><%# Eval("ColName") %></td><td><%# Eval("Type") %></td><td><%# Eval("Length") %></td><td><%# Eval("Nullable") %></td><td><%# Eval("PrimaryKey") %></td><td><%# Eval("Default") %></td><td><%# Eval("ColDesc") %></td><td><arx:ARxButton ID="btnEdit" runat="server" Text="Edytuj" CommandName="E" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" Enabled='<%# isEnabled() %>' /><arx:ARxButton ID="btnRemove" runat="server" Text="Usuń" CommandName="D" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" Enabled='<%# isEnabled() %>' /></td></tr></ItemTemplate>
                <FooterTemplate></table></FooterTemplate>
            </asp:Repeater>
            <asp:Label ID="lblError" runat="server" />
            <arx:ARxButton ID="btnSaveTable" runat="server" OnClick="btnSaveTable_Click" ValidationGroup="newTable" />
            <arx:ARxButton ID="btnSaveTableCancel" runat="server" OnClick="btnSaveTableCancel_Click" Visible="false" CausesValidation="false" />
        </asp:Panel>
    </form>
</body>
</html>
