<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImportConfigure.aspx.cs" Inherits="Bramero.Vision.ImportConfigure" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnCopy" runat="server">
                        <arx:ARxButton ID="btnCancelModal" runat="server" Text="CancelModal" />
                        <arx:ARxLabel ID="lblCImportID" runat="server" />
                        <arx:ARxTextBox ID="txtCImportID" runat="server" />
                        <arx:ARxLabel ID="lblCNewImportID" runat="server" />
                        <arx:ARxTextBox ID="txtCNewImportID" runat="server" />
                        <arx:ARxLabel ID="lblCNewImportName" runat="server" />
                        <arx:ARxTextBox ID="txtCNewImportName" runat="server" />
                        <arx:ARxButton ID="btnCopy" runat="server" OnClick="btnCopy_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="mpeCopy" runat="server" PopupControlID="pln1" CancelControlID="btnCancelModal" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnAddImport" runat="server" OnClick="btnAddImport_Click" />
                <arx:ARxButton ID="btnAddImportItem" runat="server" OnClick="btnAddImportItem_Click" />
                <arx:ARxTree ID="trvImports" runat="server" OnSelectedNodeChanged="trvImports_SelectedNodeChanged" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="vImports" runat="server">
                <arx:ARxLabel ID="lblIImportID" runat="server" />
                <arx:ARxTextBox ID="txtIImportID" runat="server" />
                <arx:ARxLabel ID="lblIImportName" runat="server" />
                <arx:ARxTextBox ID="txtIImportName" runat="server" />
                <arx:ARxLabel ID="lblIDescription" runat="server" />
                <arx:ARxTextBox ID="txtIDescription" runat="server" />
                <arx:ARxLabel ID="lblIUserDescription" runat="server" />
                <arx:ARxTextBox ID="txtIUserDescription" runat="server" />
                <arx:ARxCheckBox ID="chkIsPublic" runat="server" />
                <arx:ARxLabel ID="lblFileExample" runat="server" />
                <arx:ARxFile ID="fileExample" runat="server" />
                <arx:ARxCheckBox ID="chkINoUsed" runat="server" />
                <arx:ARxButton ID="btnSaveImport" runat="server" OnClick="btnSaveImport_Click" Text="SaveImport" />
                <arx:ARxButton ID="btnDeleteImport" runat="server" OnClick="btnDeleteImport_Click" Text="DeleteImport" />
                <arx:ARxButtonHTML ID="btnCopyImport" runat="server" Text="CopyImport" />
                <asp:Label ID="lblImportInfo" runat="server" />
            </asp:View>
            <asp:View ID="vImportItems" runat="server">
                <arx:ARxLabel ID="lblImports" runat="server" />
                <arx:ARxDropDownList ID="ddlImports" runat="server" />
                <arx:ARxLabel ID="lblImportItemID" runat="server" />
                <arx:ARxTextBox ID="txtImportItemID" runat="server" />
                <arx:ARxLabel ID="lblImportItemName" runat="server" />
                <arx:ARxTextBox ID="txtImportItemName" runat="server" />
                <arx:ARxLabel ID="lblDescription" runat="server" />
                <arx:ARxTextBox ID="txtDescription" runat="server" />
                <arx:ARxCheckBox ID="chkNoUsed" runat="server" />
                <arx:ARxLabel ID="lblFileType" runat="server" />
                <arx:ARxDropDownList ID="ddlFileType" runat="server" />
                <arx:ARxLabel ID="lblSheetName" runat="server" />
                <arx:ARxTextBox ID="txtSheetName" runat="server" />
                <arx:ARxLabel ID="lblSeparator" runat="server" />
                <arx:ARxTextBox ID="txtSeparator" runat="server" />
                <arx:ARxLabel ID="lblStartRow" runat="server" />
                <arx:ARxNumericBox ID="txtStartRow" runat="server" />
                <arx:ARxLabel ID="lblOrder" runat="server" />
                <arx:ARxNumericBox ID="txtOrder" runat="server" />
                <arx:ARxLabel ID="lblErrEvent" runat="server" />
                <arx:ARxDropDownList ID="ddlErrEvent" runat="server">
                    <asp:ListItem Text="Przerwij" Value="0" />
                    <asp:ListItem Text="Jedna transakcja" Value="1" />
                    <asp:ListItem Text="Kontynuuj" Value="2" />
                </arx:ARxDropDownList>
                <arx:ARxLabel ID="lblPreQuery" runat="server" />
                <arx:ARxTextBox ID="txtPreQuery" runat="server" />
                <arx:ARxImagePopup ID="btnPreQuery" runat="server" ARxText="PreQuery" />
                <arx:ARxLabel ID="lblSQLQuery" runat="server" />
                <arx:ARxTextBox ID="txtSQLQuery" runat="server" />
                <arx:ARxImagePopup ID="btnSQLQuery" runat="server" ARxText="SQLQuery" />
                <arx:ARxLabel ID="lblCommitQuery" runat="server" />
                <arx:ARxTextBox ID="txtCommitQuery" runat="server" />
                <arx:ARxImagePopup ID="btnCommitQuery" runat="server" ARxText="CommitQuery" />
                <arx:ARxButton ID="btnSaveImportItem" runat="server" OnClick="btnSaveImportItem_Click" Text="SaveImportItem" />
                <arx:ARxButton ID="btnDeleteImportItem" runat="server" OnClick="btnDeleteImportItem_Click" Text="DeleteImportItem" />
                <asp:Label ID="lblInfo" runat="server" />
                <arx:ARxButton ID="btnFakeShow" runat="server" Text="FakeShow" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
