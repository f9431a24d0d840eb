<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GeneratorUpdate.aspx.cs" Inherits="Bramero.Vision.GenUpdate" %>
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
                <arx:ARxLabel ID="lblProcedure" runat="server" />
                <arx:ARxTextMulti ID="txtProcedure" runat="server" />
                <arx:ARxDropDownList ID="ddlObjectType" runat="server" OnSelectedIndexChanged="ddlObjectType_SelectedIndexChanged" AutoPostBack="true">
                    <asp:ListItem Text="Tabele" Value="'U'" />
                    <asp:ListItem Text="Widoki" Value="'V'" />
                    <asp:ListItem Text="Procedury" Value="'P'" />
                    <asp:ListItem Text="Funkcje" Value="'FN','IF','TF'" />
                </arx:ARxDropDownList>
                <arx:ARxDropDownList ID="ddlObjects" runat="server" OnSelectedIndexChanged="ddlObjects_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnExecute" runat="server" OnClick="btnExecute_Click" Text="Execute" />
                <arx:ARxLabel ID="lblResult" runat="server" />
                <arx:ARxTextMulti ID="txtBody" runat="server" />
                <arx:ARxLabel ID="lblExecute" runat="server" />
                <arx:ARxTextBox ID="txtExecute" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
