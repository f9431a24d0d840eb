<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SQLEditor.aspx.cs" Inherits="Bramero.Vision.DBEditor" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="upMain" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlHeader" runat="server">
                    <arx:ARxDropDownList ID="ddlObjectType" runat="server" OnSelectedIndexChanged="ddlObjectType_SelectedIndexChanged" AutoPostBack="true">
                        <asp:ListItem Text="Tabele" Value="'U'" />
                        <asp:ListItem Text="Widoki" Value="'V'" />
                        <asp:ListItem Text="Procedury" Value="'P'" />
                        <asp:ListItem Text="Funkcje" Value="'FN','IF','TF'" />
                    </arx:ARxDropDownList>
                    <arx:ARxDropDownList ID="ddlObjects" runat="server" OnSelectedIndexChanged="ddlObjects_SelectedIndexChanged" AutoPostBack="true" />
                    <arx:ARxImagePopup ID="btnControlSource2" runat="server" ARxText="ControlSource2" />
                    <arx:ARxButton ID="btnExecute" runat="server" OnClick="btnExecute_Click" Text="Execute" />
                    <arx:ARxLabel ID="lblResult" runat="server" />
                    <arx:ARxButtonPopup ID="btnReturn" runat="server" Text="Return" />
                    <arx:ARxButtonHTML ID="btnCreProc" runat="server" Text="CreProc" />
                    <arx:ARxButtonHTML ID="btnCreView" runat="server" Text="CreView" />
                    <arx:ARxButtonHTML ID="btnCreFunc" runat="server" Text="CreFunc" />
                </asp:Panel>
                <asp:Panel ID="pnlView" runat="server">
                    <arx:ARxTextMulti ID="txtBody" runat="server" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
