<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetFile.aspx.cs" Inherits="Bramero.Vision.GetFile" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:TextBox ID="txtFileID" runat="server" />
        <asp:MultiView ID="mvFile" runat="server" ActiveViewIndex="0">
            <asp:View ID="vFileExist" runat="server">
                <asp:Literal ID="litFile" runat="server" />
                <arx:ARxButton ID="btnFileChange" runat="server" OnClick="fileChange" />
                <arx:ARxButton ID="btnFileRemove" runat="server" OnClick="fileRemove" />
            </asp:View>
            <asp:View ID="vFileNoExist" runat="server">
                <input type="file" id="myFile" runat="server" />
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                <asp:Literal ID="litJavaScript" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
