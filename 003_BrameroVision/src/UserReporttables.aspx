<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserReporttables.aspx.cs" Inherits="Bramero.Vision.UserReporttables" MasterPageFile="~/Vision.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
            <arx:ARxCheckBox ID="chkCheckedAll" runat="server" OnCheckedChanged="chkCheckedAll_CheckedChanged" AutoPostBack="true" />
            <asp:Panel ID="Panel1" runat="server">
                <asp:CheckBoxList ID="chkboxFields" runat="server" />
                <arx:ARxButton ID="btnAddFields" runat="server" OnClick="btnAddFields_Click" />
                <arx:ARxButton ID="btnRemoveFields" runat="server" OnClick="btnRemoveFields_Click" />
                <asp:Label ID="lblInfo" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
