<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuLinkCreator.aspx.cs" Inherits="Bramero.Vision.MenuLinkCreator" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxLabel ID="lblFormType" runat="server" />
                <arx:ARxDropDownList ID="ddlFormType" runat="server" OnSelectedIndexChanged="ddlFormType_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxCheckBox ID="chkResetSession" runat="server" OnCheckedChanged="chkResetSession_CheckedChanged" AutoPostBack="true" />
                <arx:ARxTextBox ID="txtFormTypeCust" runat="server" />
                <arx:ARxImageButton ID="ibtRefreshLink" runat="server" OnClick="btnRefreshLink_Click" AlternateText="RefreshLink" />
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="vTabs" runat="server">
                <arx:ARxLabel ID="lblTabs" runat="server" />
                <arx:ARxDropDownList ID="ddlTabs" runat="server" OnSelectedIndexChanged="ddlTabs_SelectedIndexChanged" AutoPostBack="true" />
            </asp:View>
            <asp:View ID="vSimpleForm" runat="server">
                <arx:ARxLabel ID="lblForms" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" OnSelectedIndexChanged="ddlForms_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" ARxOnAfterClick="__doPostBack('ddlForms','')" />
                <arx:ARxImageButton ID="ibtFormsRefresh" runat="server" OnClick="btnFormsRefresh_Click" AlternateText="FormsRefresh" />
                <arx:ARxButton ID="btnAutoCreate" runat="server" />
                <arx:ARxButton ID="btnAdmin" runat="server" />
                <arx:ARxNumericBox ID="txtWinWidth" runat="server" />
                <arx:ARxNumericBox ID="txtWinHeight" runat="server" />
            </asp:View>
            <asp:View ID="vLogOff" runat="server" />
            <asp:View ID="vMainList" runat="server">
                <arx:ARxLabel ID="lblLightLists" runat="server" />
                <arx:ARxDropDownList ID="ddlLightLists" runat="server" OnSelectedIndexChanged="ddlLightLists_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblRedType" runat="server" />
                <arx:ARxDropDownList ID="ddlRedType" runat="server" OnSelectedIndexChanged="ddlRedType_SelectedIndexChanged" AutoPostBack="true" />
                <asp:MultiView ID="vMainListMain" runat="server" ActiveViewIndex="0">
                    <asp:View ID="vListTabs" runat="server">
                        <arx:ARxLabel ID="lblLTabs" runat="server" />
                        <arx:ARxDropDownList ID="ddlLTabs" runat="server" OnSelectedIndexChanged="ddlLTabs_SelectedIndexChanged" AutoPostBack="true" />
                    </asp:View>
                    <asp:View ID="vListTabs2" runat="server">
                        <arx:ARxLabel ID="lblListTabGroups" runat="server" />
                        <arx:ARxDropDownList ID="ddlListTabGroups" runat="server" OnSelectedIndexChanged="ddlListTabGroups_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxLabel ID="lblListTabs" runat="server" />
                        <arx:ARxDropDownList ID="ddlListTabs" runat="server" OnSelectedIndexChanged="ddlListTabs_SelectedIndexChanged" AutoPostBack="true" />
                    </asp:View>
                    <asp:View ID="vListSimpleForm" runat="server">
                        <arx:ARxLabel ID="lblListForms" runat="server" />
                        <arx:ARxDropDownList ID="ddlListForms" runat="server" OnSelectedIndexChanged="ddlListForms_SelectedIndexChanged" AutoPostBack="true" />
                    </asp:View>
                    <asp:View ID="vListDefault" runat="server" />
                </asp:MultiView>
            </asp:View>
            <asp:View ID="vUserReports" runat="server" />
            <asp:View ID="vTabs2" runat="server">
                <arx:ARxLabel ID="lblTabGroupsN" runat="server" />
                <arx:ARxDropDownList ID="ddlTabGroupsN" runat="server" OnSelectedIndexChanged="ddlTabGroupsN_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxImageButton ID="ibtTabGroupsNRefresh" runat="server" OnClick="btnTabGroupsNRefresh_Click" AlternateText="TabGroupsNRefresh" />
                <arx:ARxLabel ID="lblTabsN" runat="server" />
                <arx:ARxDropDownList ID="ddlTabsN" runat="server" OnSelectedIndexChanged="ddlTabsN_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnTabConfigure" runat="server" />
                <arx:ARxCheckBox ID="chkAddMenuID" runat="server" OnCheckedChanged="chkAddMenuID_CheckedChanged" AutoPostBack="true" />
            </asp:View>
        </asp:MultiView>
        <arx:ARxButtonPopup ID="btnSave" runat="server" Text="Save" ARxOnClick="window.opener.ARxReturn(document.getElementById('txtFormTypeCust').value);window.close();return false;" />
        <arx:ARxButton ID="btnCancel" runat="server" ARxOnClick="window.close();return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
