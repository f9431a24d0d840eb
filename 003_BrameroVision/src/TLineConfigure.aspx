<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TLineConfigure.aspx.cs" Inherits="Bramero.Vision.TLineConfigure" %>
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
                <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
                <arx:ARxDropDownList ID="ddlTLine" runat="server" OnSelectedIndexChanged="ddlTLine_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
                <arx:ARxTextBox ID="txtTLineID" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" />
                <arx:ARxTextBox ID="txtCaption" runat="server" />
                <arx:ARxTextBox ID="txtFieldGroup" runat="server" />
                <arx:ARxTextBox ID="txtFieldStart" runat="server" />
                <arx:ARxTextBox ID="txtFieldEnd" runat="server" />
                <arx:ARxTextBox ID="txtFieldValue" runat="server" />
                <arx:ARxDropDownList ID="ddlFieldValueType" runat="server">
                    <asp:ListItem Text="Liczba" Value="N" />
                    <asp:ListItem Text="Tekst" Value="T" />
                    <asp:ListItem Text="Kolor" Value="C" />
                </arx:ARxDropDownList>
                <arx:ARxTextBox ID="txtUnitTL1" runat="server" />
                <arx:ARxTextBox ID="txtUnitTL2" runat="server" />
                <arx:ARxTextBox ID="txtUnitTL3" runat="server" />
                <arx:ARxCheckBox ID="chkAllowResizeH" runat="server" />
                <arx:ARxCheckBox ID="chkShowGroupField" runat="server" />
                <arx:ARxCheckBox ID="chkCustomColor" runat="server" />
                <arx:ARxTextBox ID="txtBGColor" runat="server" />
                <arx:ARxTextBox ID="txtBGColorStart" runat="server" />
                <arx:ARxTextBox ID="txtBGColorEnd" runat="server" />
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
                <asp:Label ID="lblInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
