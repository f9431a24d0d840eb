<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="set-LangControlsConfig.aspx.cs" Inherits="Bramero.Vision.LangControlsConfig" %>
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
                <arx:ARxLabel ID="lblLangs" runat="server" />
                <arx:ARxDropDownList ID="ddlLangs" runat="server" OnSelectedIndexChanged="ddlLangs_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblObjectType" runat="server" />
                <arx:ARxDropDownList ID="ddlObjectType" runat="server" />
                <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
                <asp:Label ID="lblLoadInfo" runat="server" />
                <span class="ARxTab<%= isActive(mvLangMsgsMain, vLangForm) %>">
                <asp:LinkButton ID="btnLangForm" runat="server" OnClick="btnLangForm_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvLangMsgsMain, vLangTab) %>">
                <asp:LinkButton ID="btnLangTab" runat="server" OnClick="btnLangTab_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvLangMsgsMain, vLangMenu) %>">
                <asp:LinkButton ID="btnLangMenu" runat="server" OnClick="btnLangMenu_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvLangMsgsMain, vLangOthers) %>">
                <asp:LinkButton ID="btnLangOthers" runat="server" OnClick="btnLangOthers_Click" />
                </span>
                <asp:Panel ID="pnlTabPanel" runat="server" />
        <asp:MultiView ID="mvLangMsgsMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="vLangForm" runat="server">
                <asp:Panel ID="plnvLangForm" runat="server">
                    <arx:ARxLabel ID="lblForms" runat="server" />
                    <arx:ARxDropDownList ID="ddlForms" runat="server" OnSelectedIndexChanged="ddlForms_SelectedIndexChanged" AutoPostBack="true" />
                </asp:Panel>
                <asp:Panel ID="plnLstFormFields" runat="server">
                    <asp:ListBox ID="lstFormFields" runat="server" OnSelectedIndexChanged="lstFormFields_SelectedIndexChanged" AutoPostBack="true" />
                    <arx:ARxLabel ID="lblCaption" runat="server" />
                    <arx:ARxTextBox ID="txtCaption" runat="server" />
                </asp:Panel>
                <asp:Panel ID="plnField" runat="server">
                    <arx:ARxLabel ID="lblControlID" runat="server" />
                    <arx:ARxTextBox ID="txtControlID" runat="server" />
                    <arx:ARxLabel ID="lblTooltip" runat="server" />
                    <arx:ARxTextBox ID="txtTooltip" runat="server" />
                    <arx:ARxLabel ID="lblValidateErrMessage" runat="server" />
                    <arx:ARxTextBox ID="txtValidateErrMessage" runat="server" />
                    <arx:ARxLabel ID="lblGridColCaption" runat="server" />
                    <arx:ARxTextBox ID="txtGridColCaption" runat="server" />
                    <arx:ARxLabel ID="lblCallbackMessage" runat="server" />
                    <arx:ARxTextBox ID="txtCallbackMessage" runat="server" />
                </asp:Panel>
                <asp:Panel ID="plnForm" runat="server">
                    <arx:ARxLabel ID="lblButtonTextNew" runat="server" />
                    <arx:ARxTextBox ID="txtButtonTextNew" runat="server" />
                    <arx:ARxLabel ID="lblButtonTextDelete" runat="server" />
                    <arx:ARxTextBox ID="txtButtonTextDelete" runat="server" />
                    <arx:ARxLabel ID="lblButtonTextSave" runat="server" />
                    <arx:ARxTextBox ID="txtButtonTextSave" runat="server" />
                    <arx:ARxLabel ID="lblAltSavePrompt" runat="server" />
                    <arx:ARxTextBox ID="txtAltSavePrompt" runat="server" />
                    <arx:ARxLabel ID="lblAltRequirePrompt" runat="server" />
                    <arx:ARxTextBox ID="txtAltRequirePrompt" runat="server" />
                    <arx:ARxLabel ID="lblAltRecCountPrompt" runat="server" />
                    <arx:ARxTextBox ID="txtAltRecCountPrompt" runat="server" />
                </asp:Panel>
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
                <asp:Label ID="lblInfo" runat="server" />
            </asp:View>
            <asp:View ID="vLangTab" runat="server">
                <asp:Panel ID="plnLangTab" runat="server">
                    <asp:Panel ID="plnLstTabs" runat="server">
                        <asp:ListBox ID="lstTabs" runat="server" OnSelectedIndexChanged="lstTabs_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxLabel ID="lblTCaption" runat="server" />
                        <arx:ARxTextBox ID="txtTCaption" runat="server" />
                        <arx:ARxLabel ID="lblTTooltip" runat="server" />
                        <arx:ARxTextBox ID="txtTTooltip" runat="server" />
                        <arx:ARxButton ID="btnTSave" runat="server" OnClick="btnTSave_Click" />
                        <arx:ARxButton ID="btnTDelete" runat="server" OnClick="btnTDelete_Click" />
                        <asp:Label ID="lblTInfo" runat="server" />
                    </asp:Panel>
                </asp:Panel>
            </asp:View>
            <asp:View ID="vLangMenu" runat="server">
                <asp:Panel ID="plnLangMenu" runat="server">
                    <asp:Panel ID="plnLstMenus" runat="server">
                        <asp:ListBox ID="lstMenus" runat="server" OnSelectedIndexChanged="lstLangMenus_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxLabel ID="lblMCaption" runat="server" />
                        <arx:ARxTextBox ID="txtMCaption" runat="server" />
                        <arx:ARxLabel ID="lblMToolTip" runat="server" />
                        <arx:ARxTextBox ID="txtMToolTip" runat="server" />
                        <arx:ARxButton ID="btnMSave" runat="server" OnClick="btnMSave_Click" />
                        <arx:ARxButton ID="btnMDelete" runat="server" OnClick="btnMDelete_Click" />
                        <asp:Label ID="lblMInfo" runat="server" />
                    </asp:Panel>
                </asp:Panel>
            </asp:View>
            <asp:View ID="vLangOthers" runat="server">
                <asp:Panel ID="plnLangOthers" runat="server">
                    <asp:Panel ID="plnLstOthers" runat="server">
                        <asp:ListBox ID="lstOthers" runat="server" OnSelectedIndexChanged="lstOthers_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxLabel ID="lblOCaption" runat="server" />
                        <arx:ARxTextBox ID="txtOCaption" runat="server" />
                    </asp:Panel>
                </asp:Panel>
                <table>
                    <tr id="trToolTip" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblOTooltip" runat="server" />
                            <arx:ARxTextBox ID="txtOTooltip" runat="server" />
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="plnOControl" runat="server">
                    <arx:ARxLabel ID="lblOControlID" runat="server" />
                    <arx:ARxTextBox ID="txtOControlID" runat="server" />
                    <arx:ARxLabel ID="lblOValidateErrMessage" runat="server" />
                    <arx:ARxTextBox ID="txtOValidateErrMessage" runat="server" />
                    <arx:ARxLabel ID="lblOGridColCaption" runat="server" />
                    <arx:ARxTextBox ID="txtOGridColCaption" runat="server" />
                    <arx:ARxLabel ID="lblOCallbackMessage" runat="server" />
                    <arx:ARxTextBox ID="txtOCallbackMessage" runat="server" />
                </asp:Panel>
                <asp:Panel ID="plnOForm" runat="server">
                    <arx:ARxLabel ID="lblOButtonTextNew" runat="server" />
                    <arx:ARxTextBox ID="txtOButtonTextNew" runat="server" />
                    <arx:ARxLabel ID="lblOButtonTextDelete" runat="server" />
                    <arx:ARxTextBox ID="txtOButtonTextDelete" runat="server" />
                    <arx:ARxLabel ID="lblOButtonTextSave" runat="server" />
                    <arx:ARxTextBox ID="txtOButtonTextSave" runat="server" />
                    <arx:ARxLabel ID="lblOAltSavePrompt" runat="server" />
                    <arx:ARxTextBox ID="txtOAltSavePrompt" runat="server" />
                    <arx:ARxLabel ID="lblOAltRequirePrompt" runat="server" />
                    <arx:ARxTextBox ID="txtOAltRequirePrompt" runat="server" />
                    <arx:ARxLabel ID="lblOAltRecCountPrompt" runat="server" />
                    <arx:ARxTextBox ID="txtOAltRecCountPrompt" runat="server" />
                </asp:Panel>
                <arx:ARxButton ID="btnOSave" runat="server" OnClick="btnOSave_Click" />
                <arx:ARxButton ID="btnODelete" runat="server" OnClick="btnODelete_Click" />
                <asp:Label ID="lblOInfo" runat="server" />
            </asp:View>
        </asp:MultiView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
