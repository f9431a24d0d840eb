<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimpleImport.aspx.cs" Inherits="Bramero.Vision.SimpleImport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr id="trImportConfig" runat="server" visible="false">
                <td>
                    <arx:ARxButtonHTML ID="btnImportConfig" runat="server" Text="ImportConfig" />
                </td>
            </tr>
        </table>
        <table id="tab" runat="server"><tr><td>
            <asp:Label ID="lblImportName" runat="server" />
        </td></tr></table>
        <table><tr>
        <td id="tdSample" runat="server">
        </td>
        </tr></table>
        <table><tr>
        <td id="tdUserDesc" runat="server">
        </td>
        </tr><tr>
        <td>
            <asp:FileUpload ID="fi" runat="server" />
            <arx:ARxButton ID="btnImport" runat="server" OnClick="btnImport_Click" Text="Import" />
            <asp:Label ID="lblInfo" runat="server" />
        </td>
        </tr></table>
        <table>
            <tr id="trErr" runat="server" visible="false">
                <td>
                    <arx:ARxButtonHTML ID="btnShowErrs" runat="server" Text="ShowErrs" />
                </td>
            </tr>
        </table>
        <table id="tabErr" runat="server"><tr><td>
        </td></tr></table>
    </form>
</body>
</html>
