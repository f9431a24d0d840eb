<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TableManager.aspx.cs" Inherits="Bramero.Vision.TableManager" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdateProgress ID="upp" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_OnSelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnLoadFields" runat="server" OnClick="btnLoadFields_Click" />
                <arx:ARxButton ID="btnDeleteTable" runat="server" OnClick="btnDeleteTable_Click" />
                <arx:ARxImagePopup ID="imgDataBrowse" runat="server" ARxText="DataBrowse" />
                <arx:ARxImagePopup ID="ARxImagePopup1" runat="server" ARxText="ImagePopup1" />
                <arx:ARxLabel ID="lblTableToView" runat="server" />
                <arx:ARxTextBox ID="txtViewOptID" runat="server" />
                <arx:ARxCheckBox ID="chkViewNoFieldList" runat="server" />
                <arx:ARxButton ID="btnCreateView" runat="server" OnClick="btnCreateView_Click" Text="CreateView" />
                <arx:ARxCheckBox ID="chkCREDATE" runat="server" />
                <arx:ARxCheckBox ID="chkCREUSER" runat="server" />
                <arx:ARxCheckBox ID="chkUPDDATE" runat="server" />
                <arx:ARxCheckBox ID="chkUPDUSER" runat="server" />
                <arx:ARxCheckBox ID="chkRSTATUS" runat="server" />
                <arx:ARxCheckBox ID="chkDEPID" runat="server" />
                <arx:ARxCheckBox ID="chkSECID" runat="server" />
                <arx:ARxCheckBox ID="chkTSTAMP" runat="server" />
                <arx:ARxTextBox ID="txtTablePrefix" runat="server" />
                <arx:ARxButton ID="btnAddSpecial" runat="server" OnClick="btnAddSpecial_Click" Text="AddSpecial" />
                <arx:ARxButton ID="btnAddColumn" runat="server" OnClick="btnAddColumn_Click" />
                <arx:ARxTree ID="trvColumns" runat="server" OnSelectedNodeChanged="trvColumns_SelectedNodeChanged" />
                <arx:ARxTextBox ID="txtColumnName" runat="server" />
                <arx:ARxDropDownList ID="ddlType" runat="server" OnSelectedIndexChanged="ddlType_SelectedIndexChanged" AutoPostBack="true">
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
                </arx:ARxDropDownList>
                <arx:ARxTextBox ID="txtTypeLength" runat="server" />
                <arx:ARxCheckBox ID="chkAllowNull" runat="server" />
                <arx:ARxCheckBox ID="chkPrimaryKey" runat="server" />
                <arx:ARxTextBox ID="txtDefault" runat="server" />
                <arx:ARxTextBox ID="txtColDesc" runat="server" />
                <arx:ARxButton ID="btnSaveColumn" runat="server" OnClick="btnSaveColumn_Click" />
                <arx:ARxButton ID="btnDeleteColumn" runat="server" OnClick="btnDeleteColumn_Click" />
                <asp:Label ID="lblInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
