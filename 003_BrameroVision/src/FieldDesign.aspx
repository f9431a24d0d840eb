<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FieldDesign.aspx.cs" Inherits="Bramero.Vision.FieldDesign" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxButton ID="ARxButton1" runat="server" OnClick="ARxButton1_Click" Text="Button1" />
        <arx:ARxDropDownList ID="ddlEditorType" runat="server" OnSelectedIndexChanged="ddlEditorType_SelectedIndexChanged" AutoPostBack="true">
            <asp:ListItem Text="Pozycja na formatce" Value="0" />
            <asp:ListItem Text="Opis kontrolki" Value="1" />
            <asp:ListItem Text="Typ kontrolki" Value="2" />
        </arx:ARxDropDownList>
        <arx:ARxCheckBox ID="chkV2" runat="server" />
        <asp:Label ID="lbl" runat="server" />
        <asp:Panel ID="pnlMain" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div id="pnlControls" runat="server">
                    <arx:ARxButtonHTML ID="btnclose" runat="server" Text="close" />
                    <arx:ARxDropDownList ID="ddlControl" runat="server" />
                    <arx:ARxButtonHTML ID="btnMove" runat="server" Text="Move" />
                    <arx:ARxButtonHTML ID="btnMove2" runat="server" Text="Move2" />
                </div>
                <div id="pnlMoveControls" runat="server">
                    <arx:ARxButtonHTML ID="btnCloseMoveControls" runat="server" Text="CloseMoveControls" />
                    <arx:ARxDropDownList ID="ddlSections" runat="server">
                        <asp:ListItem Text="0" Value="0" />
                        <asp:ListItem Text="A" Value="A" />
                        <asp:ListItem Text="F" Value="F" />
                        <asp:ListItem Text="A2" Value="A2" />
                        <asp:ListItem Text="B" Value="B" />
                        <asp:ListItem Text="C" Value="C" />
                        <asp:ListItem Text="D" Value="D" />
                        <asp:ListItem Text="E" Value="E" />
                    </arx:ARxDropDownList>
                    <arx:ARxButton ID="btnMoveControls" runat="server" OnClick="btnMoveControls_Click" Text="MoveControls" />
                    <asp:HiddenField ID="hfFromSection" runat="server" />
                    <arx:ARxTextBox ID="txtSectionNames" runat="server" />
                </div>
                <table>
                    <tr id="tr1" runat="server">
                        <td>
                            <arx:ARxImagePopup ID="ibtSectionsName0" runat="server" ARxText="SectionsName0" />
                            <asp:Label ID="lblSectionsName0" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrls0" runat="server" Text="MoveCtrls0" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="tr2" runat="server">
                        <td>
                            <asp:PlaceHolder ID="ph0" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameA" runat="server" ARxText="SectionsNameA" />
                            <asp:Label ID="lblSectionsNameA" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsA" runat="server" Text="MoveCtrlsA" />
                            <asp:PlaceHolder ID="phA" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="tr3" runat="server">
                        <td>
                            <arx:ARxImagePopup ID="ibtSectionsNameF" runat="server" ARxText="SectionsNameF" />
                            <asp:Label ID="lblSectionsNameF" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsF" runat="server" Text="MoveCtrlsF" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="tr4" runat="server">
                        <td>
                            <asp:PlaceHolder ID="phF" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameA2" runat="server" ARxText="SectionsNameA2" />
                            <asp:Label ID="lblSectionsNameA2" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsA2" runat="server" Text="MoveCtrlsA2" />
                            <asp:PlaceHolder ID="phA2" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameB" runat="server" ARxText="SectionsNameB" />
                            <asp:Label ID="lblSectionsNameB" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsB" runat="server" Text="MoveCtrlsB" />
                            <asp:PlaceHolder ID="phB" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameC" runat="server" ARxText="SectionsNameC" />
                            <asp:Label ID="lblSectionsNameC" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsC" runat="server" Text="MoveCtrlsC" />
                            <asp:PlaceHolder ID="phC" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameD" runat="server" ARxText="SectionsNameD" />
                            <asp:Label ID="lblSectionsNameD" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsD" runat="server" Text="MoveCtrlsD" />
                            <asp:PlaceHolder ID="phD" runat="server" />
                            <arx:ARxImagePopup ID="ibtSectionsNameE" runat="server" ARxText="SectionsNameE" />
                            <asp:Label ID="lblSectionsNameE" runat="server" />
                            <arx:ARxButtonHTML ID="btnMoveCtrlsE" runat="server" Text="MoveCtrlsE" />
                            <asp:PlaceHolder ID="phE" runat="server" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
