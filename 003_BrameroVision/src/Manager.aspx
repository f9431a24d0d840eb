<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Manager.aspx.cs" Inherits="Bramero.Vision.Manager" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxLabel ID="lblError" runat="server" />
        <arx:ARxTextBox ID="txtConnectionString" runat="server" />
        <arx:ARxDropDownList ID="ddlConnnectionStrings" runat="server" AutoPostBack="true" />
        <arx:ARxButton ID="btnRemove" runat="server" OnClick="btnRemove_Click" Text="Remove" />
        <arx:ARxTextBox ID="txtConnectionName" runat="server" />
        <arx:ARxButton ID="btnTestConnection" runat="server" OnClick="btnTestConnection_Click" Text="TestConnection" />
        <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" Text="Add" />
        <arx:ARxButton ID="btnSaveConn" runat="server" OnClick="btnSaveConn_Click" Text="SaveConn" />
        <arx:ARxButton ID="btnChangeConnection" runat="server" OnClick="btnChangeConnection_Click" Text="ChangeConnection" />
        <asp:Panel ID="pnlSettings" runat="server">
            <arx:ARxDropDownList ID="ddlVarticalMenu" runat="server" OnSelectedIndexChanged="ddlVarticalMenu_SelectedIndexChanged" AutoPostBack="true" />
            <arx:ARxButton ID="ARxButton1" runat="server" OnClick="ARxButton1_Click" Text="Button1" />
            <arx:ARxDropDownList ID="ddlHorizontalMenu" runat="server" OnSelectedIndexChanged="ddlHorizontalMenu_SelectedIndexChanged" AutoPostBack="true" />
            <arx:ARxColorPicker ID="txtReadOnlyBacgroundColor" runat="server" />
            <arx:ARxColorPicker ID="txtRequireBackgroundColor" runat="server" />
            <arx:ARxTextBox ID="txtRPTPath" runat="server" />
            <arx:ARxButton ID="btnPathTest" runat="server" OnClick="btnPathTest_Click" Text="PathTest" />
            <arx:ARxCheckBox ID="chkDebugMode" runat="server" />
            <arx:ARxTextBox ID="txtAutoLogin" runat="server" />
            <arx:ARxTextBox ID="txtAutoPass" runat="server" />
            <arx:ARxCheckBox ID="chkAllowSQLPaging" runat="server" />
            <arx:ARxCheckBox ID="chkCustomHeader" runat="server" />
            <arx:ARxDropDownList ID="ddlColorSchema" runat="server" />
            <arx:ARxDropDownList ID="ddlValidationType" runat="server" />
            <arx:ARxDropDownList ID="ddlVersionInfoType" runat="server">
                <asp:ListItem Text="Brak" Value="0" />
                <asp:ListItem Text="Automatyczna" Value="1" />
                <asp:ListItem Text="Własna" Value="2" />
            </arx:ARxDropDownList>
            <arx:ARxTextBox ID="txtCustomVersion" runat="server" />
            <arx:ARxDropDownList ID="ddlAdminLang" runat="server">
                <asp:ListItem Text="PL" Value="PL" />
                <asp:ListItem Text="EN" Value="EN" />
            </arx:ARxDropDownList>
            <arx:ARxDropDownList ID="ddlCustomErrorMode" runat="server" />
            <arx:ARxTextBox ID="txtErrorPage" runat="server" />
            <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
            <arx:ARxButton ID="btnReturn" runat="server" OnClick="btnReturn_Click" Text="Return" />
        </asp:Panel>
    </form>
</body>
</html>
