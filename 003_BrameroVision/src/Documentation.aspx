<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Documentation.aspx.cs" Inherits="Bramero.Vision.Documentation" %>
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
                <asp:Panel ID="plnDefaultLoad" runat="server">
                    <arx:ARxDropDownList ID="ddlForms" runat="server" />
                    <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" />
                    <arx:ARxButton ID="btnLoadTree" runat="server" OnClick="btnLoadTree_Click" Text="LoadTree" />
                </asp:Panel>
                <asp:Panel ID="plnDefaultSort" runat="server">
                    <arx:ARxDropDownList ID="ddlSortType" runat="server" />
                    <arx:ARxButton ID="btnSort" runat="server" OnClick="btnSort_Click" Text="Sort" />
                </asp:Panel>
                <asp:Panel ID="plnDefaultFiltr" runat="server">
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" Text="Filtr" />
                    <arx:ARxTree ID="tvObjects" runat="server" OnSelectedNodeChanged="tvObjects_SelectedNodeChanged" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvForm" runat="server">
                <arx:ARxLabel ID="lblFFormID" runat="server" />
                <arx:ARxTextBox ID="txtFFormID" runat="server" />
                <arx:ARxLabel ID="lblFTitle" runat="server" />
                <arx:ARxTextBox ID="txtFTitle" runat="server" />
                <arx:ARxLabel ID="lblFTableName" runat="server" />
                <arx:ARxTextBox ID="txtFTableName" runat="server" />
                <arx:ARxLabel ID="lblFFormDescription" runat="server" />
                <arx:ARxTextBox ID="txtFFormDescription" runat="server" />
                <arx:ARxButton ID="btnSaveForm" runat="server" OnClick="btnSaveForm_Click" Text="SaveForm" />
                <arx:ARxButton ID="btnUpdateDescAll" runat="server" OnClick="btnUpdateDescAll_Click" Text="UpdateDescAll" />
                <arx:ARxButton ID="btnDeleteDescAll" runat="server" OnClick="btnDeleteDescAll_Click" Text="DeleteDescAll" />
                <arx:ARxButton ID="btnUpdateAllDescInDB" runat="server" OnClick="btnUpdateAllDescInDB_Click" Text="UpdateAllDescInDB" />
                <asp:Label ID="lblFormInfo" runat="server" />
                <arx:ARxLabel ID="lblSrcTableAll" runat="server" />
                <arx:ARxDropDownList ID="ddlSrcTableAll" runat="server" />
                <arx:ARxButton ID="btnSaveTable" runat="server" OnClick="btnSaveTable_Click" Text="SaveTable" />
                <arx:ARxButton ID="btnDeleteTable" runat="server" OnClick="btnDeleteTable_Click" Text="DeleteTable" />
                <asp:Label ID="lblTableNameInfo" runat="server" />
            </asp:View>
            <asp:View ID="mvControl" runat="server">
                <arx:ARxLabel ID="lblFieldID" runat="server" />
                <arx:ARxTextBox ID="txtFieldID" runat="server" />
                <arx:ARxLabel ID="lblControlType" runat="server" />
                <arx:ARxTextBox ID="txtControlType" runat="server" />
                <arx:ARxLabel ID="lblCaption" runat="server" />
                <arx:ARxTextBox ID="txtCaption" runat="server" />
                <arx:ARxLabel ID="lblDataTypeSQL" runat="server" />
                <arx:ARxTextBox ID="txtDataTypeSQL" runat="server" />
                <arx:ARxLabel ID="lblCGridHeaderText" runat="server" />
                <arx:ARxTextBox ID="txtCGridHeaderText" runat="server" />
                <arx:ARxLabel ID="lblDescFromDB" runat="server" />
                <arx:ARxTextBox ID="txtDescFromDB" runat="server" />
                <arx:ARxLabel ID="lblSrcTableName" runat="server" />
                <arx:ARxDropDownList ID="ddlSrcTableName" runat="server" OnSelectedIndexChanged="ddlSrcTableName_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnCheckTableExists" runat="server" OnClick="btnCheckTableExists_Click" Text="CheckTableExists" />
                <arx:ARxLabel ID="lblSrcFieldName" runat="server" />
                <arx:ARxDropDownList ID="ddlSrcFieldName" runat="server" />
                <arx:ARxButton ID="btnCheckFieldExists" runat="server" OnClick="btnCheckFieldExists_Click" Text="CheckFieldExists" />
                <asp:Label ID="lblCheckDescInfo" runat="server" />
                <arx:ARxLabel ID="lblFieldDesc" runat="server" />
                <arx:ARxTextBox ID="txtFieldDesc" runat="server" />
                <arx:ARxButton ID="btnSaveControl" runat="server" OnClick="btnSaveControl_Click" Text="SaveControl" />
                <arx:ARxButton ID="btnUpdateDesc" runat="server" OnClick="btnUpdateDesc_Click" Text="UpdateDesc" />
                <arx:ARxButton ID="btnUpdateDescInDB" runat="server" OnClick="btnUpdateDescInDB_Click" Text="UpdateDescInDB" />
                <asp:Label ID="lblControlInfo" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
