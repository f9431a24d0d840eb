<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Images.aspx.cs" Inherits="Bramero.Vision.Images" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="litJS" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnAddFile" runat="server">
                        <arx:ARxButton ID="btnAddFileClose" runat="server" Text="AddFileClose" />
                        <arx:ARxLabel ID="lblFile" runat="server" />
                        <input type="file" id="myFile" runat="server" />
                        <arx:ARxLabel ID="lblAlt" runat="server" />
                        <arx:ARxTextBox ID="txtAlt" runat="server" />
                        <arx:ARxLabel ID="lblDescription" runat="server" />
                        <arx:ARxTextBox ID="txtDescription" runat="server" />
                        <arx:ARxLabel ID="lblID" runat="server" />
                        <arx:ARxTextBox ID="txtID" runat="server" />
                        <arx:ARxButton ID="btnSaveImage" runat="server" OnClick="btnSaveImage_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pln1" CancelControlID="btnAddFileClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnAddImage" runat="server" />
                <asp:Label ID="lblAddFileInfo" runat="server" />
                <table>
                    <tr id="trInsImg" runat="server">
                        <td>
                            <arx:ARxCheckBox ID="chkInsStart" runat="server" />
                            <arx:ARxCheckBox ID="chkInsEnd" runat="server" />
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="plnLstFormFields" runat="server">
                    <asp:Repeater ID="repImages" runat="server" OnItemDataBound="repImages_ItemDataBound">
                        <HeaderTemplate><table></HeaderTemplate>
                        <ItemTemplate><tr><td><img src='GetFile.aspx?O=S&amp;ID=<%# Eval("F_FileID2") %>' alt='<%# Eval("F_Alt") %>' /></td><td><%# Eval("F_FileName") %></td><td><%# Eval("F_Description") %></td>
                        <td><arx:ARxButton ID="btnChange" runat="server" Text="Zmień" CommandArgument='<%# Eval("F_FileID2") %>' OnClick="btnChange_Click" />
                        <arx:ARxButton ID="btnDelete" runat="server" Text="Usuń" CommandArgument='<%# Eval("F_FileID2") %>' OnClick="btnDelete_Click" /></td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
