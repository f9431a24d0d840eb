<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FieldDesign2.aspx.cs" Inherits="Bramero.Vision.FieldDesign2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="litCallbackOnMouseUp" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxButtonHTML ID="btnSave" runat="server" Text="Save" />
        <arx:ARxButtonHTML ID="btnSaveClose" runat="server" Text="SaveClose" />
        <arx:ARxLabel ID="lblEditorType" runat="server" />
        <arx:ARxDropDownList ID="ddlEditorType" runat="server" OnSelectedIndexChanged="ddlEditorType_SelectedIndexChanged" AutoPostBack="true" />
        <div id="pnlMoveControls" runat="server">
            <arx:ARxButtonHTML ID="btnCloseMoveControls" runat="server" Text="CloseMoveControls" />
            <arx:ARxLabel ID="lblSections" runat="server" />
            <arx:ARxDropDownList ID="ddlSections" runat="server">
                <asp:ListItem Text="0" Value="0" />
                <asp:ListItem Text="02" Value="02" />
                <asp:ListItem Text="A" Value="A" />
                <asp:ListItem Text="A1" Value="A1" />
                <asp:ListItem Text="F" Value="F" />
                <asp:ListItem Text="A2" Value="A2" />
                <asp:ListItem Text="A3" Value="A3" />
                <asp:ListItem Text="B" Value="B" />
                <asp:ListItem Text="C" Value="C" />
                <asp:ListItem Text="C2" Value="C2" />
                <asp:ListItem Text="D" Value="D" />
                <asp:ListItem Text="D2" Value="D2" />
                <asp:ListItem Text="E" Value="E" />
                <asp:ListItem Text="E2" Value="E2" />
                <asp:ListItem Text="Z" Value="Z" />
            </arx:ARxDropDownList>
            <arx:ARxButtonHTML ID="btnMoveControls" runat="server" Text="MoveControls" />
            <asp:HiddenField ID="hfFromSection" runat="server" />
            <asp:PlaceHolder ID="ph0" runat="server" />
            <asp:PlaceHolder ID="ph02" runat="server" />
            <asp:PlaceHolder ID="phA" runat="server" />
            <asp:PlaceHolder ID="phA1" runat="server" />
            <asp:PlaceHolder ID="phF" runat="server" />
            <asp:PlaceHolder ID="phA2" runat="server" />
            <asp:PlaceHolder ID="phA3" runat="server" />
            <asp:PlaceHolder ID="phB" runat="server" />
            <asp:PlaceHolder ID="phC" runat="server" />
            <asp:PlaceHolder ID="phC2" runat="server" />
            <asp:PlaceHolder ID="phD" runat="server" />
            <asp:PlaceHolder ID="phD2" runat="server" />
            <asp:PlaceHolder ID="phE" runat="server" />
            <asp:PlaceHolder ID="phE2" runat="server" />
            <asp:PlaceHolder ID="phZ" runat="server" />
        </div>
    </form>
</body>
</html>
