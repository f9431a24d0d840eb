<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="popup.aspx.cs" Inherits="Bramero.Vision.popup" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <asp:Literal ID="liScript" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:Literal ID="liDebug" runat="server" />
        <asp:Label ID="lblError" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:Label ID="lblTitle" runat="server" />
                <table>
                    <tr id="trFilter" runat="server">
                        <td>
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="pnlSearch" runat="server">
                    <asp:DropDownList ID="ddlFilterField" runat="server" />
                    <asp:DropDownList ID="ddlFilterType" runat="server">
                        <asp:ListItem Text="Równe" Value="0" />
                        <asp:ListItem Text="Zaczyna się od" Value="1" />
                        <asp:ListItem Text="Zawiera" Value="2" />
                        <asp:ListItem Text="Nie zawiera" Value="3" />
                        <asp:ListItem Text="Kończy się na" Value="4" />
                        <asp:ListItem Text="Większe" Value="5" />
                        <asp:ListItem Text="Mniejsze" Value="6" />
                    </asp:DropDownList>
                    <asp:TextBox ID="tbFilterValue" runat="server" />
                    <asp:ImageButton ID="btnSearch" runat="server" OnClick="btnSearch_Click" AlternateText="Search" />
                    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
                </asp:Panel>
                <table>
                    <tr id="trGrid" runat="server">
                        <td>
                            <arx:ARxGrid ID="ARxGrid1" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trTree" runat="server">
                        <td>
                            <arx:ARxTree ID="ARxTree1" runat="server" />
                            <arx:ARxButton ID="ARxButton1" runat="server" Text="Button1" />
                            <arx:ARxButton ID="ARxButton2" runat="server" Text="Button2" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
