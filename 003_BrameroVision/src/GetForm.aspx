<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetForm.aspx.cs" Inherits="Bramero.Vision.GetForm" %>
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
                <asp:RadioButton ID="rbtnSimple" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="Mode" Checked="true" />
                <asp:RadioButton ID="rbtnAdvanced" runat="server" OnCheckedChanged="rbtnChange_CheckedChanged" AutoPostBack="true" GroupName="Mode" />
                <asp:Panel ID="plnFiltr" runat="server">
                    <arx:ARxLabel ID="lblFiltr" runat="server" />
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" Text="Filtr" />
                    <arx:ARxTree ID="tvForms" runat="server" />
                    <arx:ARxButtonPopup ID="btnDReturn" runat="server" Text="DReturn" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
