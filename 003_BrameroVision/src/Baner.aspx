<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Baner.aspx.cs" Inherits="Bramero.Vision.Baner" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <asp:UpdatePanel ID="upBaner" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <asp:Literal ID="liBaner" runat="server" />
                <asp:Timer ID="tmBaner" runat="server" Interval="10000" OnTick="tmBaner_Tick" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
