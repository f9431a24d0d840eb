<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AutoCreate.aspx.cs" Inherits="Bramero.Vision.AutoCreate" %>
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
                <arx:ARxLabel ID="lblFiltr" runat="server" />
                <arx:ARxTextBox ID="txtFiltr" runat="server" />
                <arx:ARxButton ID="btnFiltr" runat="server" Text="Filtr" />
                <arx:ARxLabel ID="lblTables" runat="server" />
                <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnRefreshTable" runat="server" OnClick="btnRefreshTable_Click" />
                <arx:ARxLabel ID="lblTablePrefix" runat="server" />
                <arx:ARxTextBox ID="txtTablePrefix" runat="server" />
                <arx:ARxLabel ID="lblType" runat="server" />
                <arx:ARxDropDownList ID="ddlType" runat="server" OnSelectedIndexChanged="ddlType_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblFormID" runat="server" />
                <arx:ARxTextBox ID="txtFormID" runat="server" />
                <arx:ARxLabel ID="lblColumnCount" runat="server" />
                <arx:ARxDropDownList ID="ddlColumnCount" runat="server" />
                <arx:ARxLabel ID="lblDefaultPanel" runat="server" />
                <arx:ARxDropDownList ID="ddlDefaultPanel" runat="server" />
                <table>
                    <tr id="trPopupCas" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblFormsCount" runat="server" />
                            <arx:ARxNumericBox ID="txtFormsCount" runat="server" />
                        </td>
                    </tr>
                </table>
                <arx:ARxLabel ID="lblFGroupID" runat="server" />
                <arx:ARxDropDownList ID="ddlFGroupID" runat="server" />
                <arx:ARxButton ID="btnGenerate" runat="server" OnClick="btnGenerate_Click" />
                <asp:Label ID="lblinfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
