<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CopyForm.aspx.cs" Inherits="Bramero.Vision.CopyForm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLabel ID="lblForms" runat="server" />
        <arx:ARxDropDownList ID="ddlForms" runat="server" />
        <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" />
        <arx:ARxImageButtonHTML ID="ibtTableManagerTableName" runat="server" ARxText="TableManagerTableName" />
        <arx:ARxLabel ID="lblNewFormID" runat="server" />
        <arx:ARxTextBox ID="txtNewFormID" runat="server" />
        <arx:ARxLabel ID="lblFGroupID" runat="server" />
        <arx:ARxDropDownList ID="ddlFGroupID" runat="server" />
        <arx:ARxImageButton ID="ibtFFormGroupRefresh" runat="server" OnClick="btnFFormGroupRefresh_Click" AlternateText="FFormGroupRefresh" />
        <arx:ARxButton ID="btnFAddFormGroup" runat="server" OnClick="btnFAddFormGroup_Click" Text="FAddFormGroup" />
        <arx:ARxButton ID="btnCopy" runat="server" OnClick="btnCopy_Click" />
        <asp:Label ID="lblError" runat="server" />
    </form>
</body>
</html>
