<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SQLResult.aspx.cs" Inherits="Bramero.Vision.SQLResult" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="up" runat="server">
            <ContentTemplate>
                <arx:ARxTextMulti ID="txtQuery" runat="server" />
                <arx:ARxButton ID="btnRun" runat="server" OnClick="btnRun_Click" Text="Run" />
                <asp:Literal ID="litResult" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
