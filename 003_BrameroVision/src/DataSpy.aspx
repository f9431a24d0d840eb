<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DataSpy.aspx.cs" Inherits="Bramero.Vision.DataSpy" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="arxLaF" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln" runat="server">
                    <asp:Panel ID="plnAdvanced" runat="server">
                        <arx:ARxTextBox ID="txtOutput" runat="server" />
                        <arx:ARxButton ID="btnClose" runat="server" Text="X" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender" runat="server" TargetControlID="btnAdvanced" PopupControlID="pln" CancelControlID="btnClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxLabel ID="lblSpyName" runat="server" />
                <arx:ARxTextBox ID="txtSpyName" runat="server" />
                <asp:Repeater ID="rep" runat="server" OnItemDataBound="rep_ItemDataBound" OnItemCommand="rep_ItemCommand">
                    <ItemTemplate><div>
                    <arx:ARxDropDownList ID="ddlFilterBrackedLeft" runat="server" AutoPostBack="true" OnSelectedIndexChanged="builtDS"><asp:ListItem Text="" Value="" /><asp:ListItem Text="(" Value="(" /></arx:ARxDropDownList>
                    <arx:ARxDropDownList ID="ddlFilterField" runat="server" AutoPostBack="true" OnSelectedIndexChanged="builtDS" />
                    <arx:ARxDropDownList ID="ddlFilterType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="builtDS" />
                    <arx:ARxTextBox ID="txtFilterValue" runat="server" AutoPostBack="true" OnTextChanged="builtDS" />
                    <arx:ARxDropDownList ID="ddlFilterBrackedRight" runat="server" AutoPostBack="true" OnSelectedIndexChanged="builtDS"><asp:ListItem Text="" Value="" /><asp:ListItem Text=")" Value=")" /></arx:ARxDropDownList>
                    <arx:ARxDropDownList ID="ddlFilterOperator" runat="server" AutoPostBack="true" OnSelectedIndexChanged="builtDS"><asp:ListItem Text="" Value="" /><asp:ListItem Text="AND" Value="AND" /><asp:ListItem Text="OR" Value="OR" /></arx:ARxDropDownList>
                    <arx:ARxButton ID="btnRemove" runat="server" CommandName="Remove" />
                    </div></ItemTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
                <arx:ARxButton ID="btnAdvanced" runat="server" />
                <table>
                    <tr id="trPublic" runat="server">
                        <td>
                            <arx:ARxCheckBox ID="chkIsPublic" runat="server" />
                            <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                            <arx:ARxButton ID="btnRemove" runat="server" OnClick="btnRemove_Click" />
                            <arx:ARxButton ID="btnSetDefault" runat="server" OnClick="btnSetDefault_Click" />
                            <asp:Label ID="lblError" runat="server" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
