<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Object.aspx.cs" Inherits="Bramero.Vision.Object" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="sc" runat="server" />
        <asp:UpdatePanel ID="up" runat="server">
            <ContentTemplate>
                <arx:ARxDropDownList ID="ddlItems" runat="server" OnSelectedIndexChanged="ddlItems_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButtonPopup ID="btnSubmit" runat="server" Text="Submit" />
                <arx:ARxHiddenField ID="hf" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
