<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="QueryStringConfigure.aspx.cs" Inherits="Bramero.Vision.QueryStringConfigure" %>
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
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvQueryString" runat="server">
                <arx:ARxLabel ID="lblCurrentFields" runat="server" />
                <arx:ARxDropDownList ID="ddlCurrentFields" runat="server" />
                <arx:ARxLabel ID="lblName" runat="server" />
                <arx:ARxTextBox ID="txtName" runat="server" />
                <arx:ARxLabel ID="lblForms" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" OnSelectedIndexChanged="ddlForms_OnSelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxImagePopup ID="ibtGetFUpdateObject" runat="server" ARxText="GetFUpdateObject" />
                <arx:ARxLabel ID="lblFormFields" runat="server" />
                <arx:ARxDropDownList ID="ddlFormFields" runat="server" />
                <arx:ARxButton ID="btnAddType1" runat="server" OnClick="btnAddType1_OnClick" />
                <arx:ARxButton ID="btnAddType2" runat="server" OnClick="btnAddType2_OnClick" />
            </asp:View>
            <asp:View ID="mvRegisterVariables" runat="server">
                <asp:RadioButton ID="rbtnTextField" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="RV" Text="Tekst / pole" Checked="true" />
                <asp:RadioButton ID="rbtnEnumField" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="RV" Text="Lista / pole" />
                <asp:RadioButton ID="rbtnTextText" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="RV" Text="Tekst / tekst" />
                <asp:RadioButton ID="rbtnEnumText" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="RV" Text="Lista / tekst" />
                <table>
                    <tr id="trTextFieldVariableName" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblRegVariable" runat="server" />
                            <arx:ARxTextBox ID="txtRegVariable" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvRegVariable" runat="server" ControlToValidate="txtRegVariable" />
                            <arx:ARxButtonHTML ID="btnSetDefRegVariable" runat="server" Text="SetDefRegVariable" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trEnumFieldVariableName" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblRegVariable2" runat="server" />
                            <arx:ARxDropDownList ID="ddlRegVariable" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trForm" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblFormsRV" runat="server" />
                            <arx:ARxDropDownList ID="ddlFormsRV" runat="server" OnSelectedIndexChanged="ddlForms_OnSelectedIndexChangedRV" AutoPostBack="true" />
                            <arx:ARxImagePopup ID="ibtGetFormRV" runat="server" ARxText="GetFormRV" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trField" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblFormFieldsRV" runat="server" />
                            <arx:ARxDropDownList ID="ddlFormFieldsRV" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trTextRegVarValue" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblRegVarValue" runat="server" />
                            <arx:ARxTextBox ID="txtRegVarValue" runat="server" />
                            <arx:ARxDropDownList ID="ddlTLViewType" runat="server" />
                            <arx:ARxButton ID="btnAddRV" runat="server" OnClick="btnAddRV_Click" />
                        </td>
                    </tr>
                </table>
            </asp:View>
            <asp:View ID="mvRegisterVariablesFromQS" runat="server">
                <arx:ARxLabel ID="lblRegVariableQS" runat="server" />
                <arx:ARxTextBox ID="txtRegVariableQS" runat="server" />
                <arx:ARxLabel ID="lblQSVars" runat="server" />
                <arx:ARxDropDownList ID="ddlQSVars" runat="server" />
                <arx:ARxLabel ID="lblQSVariable" runat="server" />
                <arx:ARxTextBox ID="txtQSVariable" runat="server" />
                <arx:ARxButtonHTML ID="btnSetDefQSVariable" runat="server" Text="SetDefQSVariable" />
                <arx:ARxButton ID="btnAddRVQS" runat="server" OnClick="btnAddRVQS_Click" />
                <arx:ARxButton ID="btnAddRVQS2" runat="server" OnClick="btnAddRVQS2_Click" />
            </asp:View>
        </asp:MultiView>
        <asp:Label ID="lblError" runat="server" />
        <arx:ARxHiddenField ID="hdfID" runat="server" />
        <asp:Repeater ID="rpTable" runat="server">
            <HeaderTemplate><table></HeaderTemplate>
            <ItemTemplate><tr><td><asp:Label ID="lblObject" runat="server" Text='<%# Eval("Object") %>' /><arx:ARxTextBox ID="txtObject" runat="server" Visible="false" Text='<%# Eval("Object") %>' /></td>
            <td><arx:ARxButton ID="btnEdit" runat="server" Text="Edytuj" CommandName="E" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" />
            <arx:ARxButton ID="btnDelete" runat="server" Text="Usuń" CommandName="D" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" /></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <arx:ARxButton ID="btnReturn" runat="server" OnClick="btnReturn_OnClick" />
        <asp:Literal ID="litJavaScript" runat="server" />
    </form>
</body>
</html>
