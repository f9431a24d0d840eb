<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImportCreator.aspx.cs" Inherits="Bramero.Vision.ImportCreator" %>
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
                <table>
                    <tr id="trStep1" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblFile" runat="server" />
                            <arx:ARxFile ID="file" runat="server" />
                            <arx:ARxButton ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" />
                            <asp:Label ID="lblFileImportInfo" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trChooseSheets" runat="server" visible="false">
                        <td id="tdSheets" runat="server">
                        </td>
                        <td>
                            <arx:ARxButton ID="btnNext" runat="server" OnClick="btnNext_Click" Text="Next" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trStep2" runat="server" visible="false">
                        <td>
                            <arx:ARxLabel ID="lblSheets" runat="server" />
                            <arx:ARxDropDownList ID="ddlSheets" runat="server" OnSelectedIndexChanged="ddlSheets_SelectedIndexChanged" AutoPostBack="true" />
                            <arx:ARxLabel ID="lblImportItemID" runat="server" />
                            <arx:ARxTextBox ID="txtImportItemID" runat="server" />
                            <arx:ARxLabel ID="lblImportItemName" runat="server" />
                            <arx:ARxTextBox ID="txtImportItemName" runat="server" />
                            <arx:ARxLabel ID="lblImportItemDesc" runat="server" />
                            <arx:ARxTextBox ID="txtImportItemDesc" runat="server" />
                            <arx:ARxLabel ID="lblStartRow" runat="server" />
                            <arx:ARxNumericBox ID="txtStartRow" runat="server" />
                            <arx:ARxLabel ID="lblSQL" runat="server" />
                            <arx:ARxTextBox ID="txtSQL" runat="server" />
                            <arx:ARxImagePopup ID="btnSQL" runat="server" ARxText="SQL" />
                            <arx:ARxButton ID="btnSaveImp" runat="server" OnClick="btnSaveImp_Click" Text="SaveImp" />
                            <arx:ARxButton ID="btnBackToStep1" runat="server" OnClick="btnBackToStep1_Click" Text="BackToStep1" />
                            <arx:ARxButton ID="btnNextToStep3" runat="server" OnClick="btnNextToStep3_Click" Text="NextToStep3" />
                            <asp:Label ID="lblInfo" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trStep3" runat="server" visible="false">
                        <td>
                            <arx:ARxLabel ID="lblImportID" runat="server" />
                            <arx:ARxTextBox ID="txtImportID" runat="server" />
                            <arx:ARxLabel ID="lblImportName" runat="server" />
                            <arx:ARxTextBox ID="txtImportName" runat="server" />
                            <arx:ARxLabel ID="lblImportDesc" runat="server" />
                            <arx:ARxTextBox ID="txtImportDesc" runat="server" />
                            <arx:ARxLabel ID="lblImportUserDesc" runat="server" />
                            <arx:ARxTextBox ID="txtImportUserDesc" runat="server" />
                            <arx:ARxButton ID="btnConfirmImport" runat="server" OnClick="btnConfirmImport_Click" Text="ConfirmImport" />
                            <asp:Label ID="lblConfirmInfo" runat="server" />
                            <arx:ARxButton ID="btnBackToStep2" runat="server" OnClick="btnBackToStep2_Click" Text="BackToStep2" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trStep4" runat="server" visible="false">
                        <td>
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
