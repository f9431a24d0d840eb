<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="XmlMapsConfigure.aspx.cs" Inherits="Bramero.Vision.XmlMapsConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Repeater ID="repXmlMaps" runat="server">
                    <HeaderTemplate><table><tr><td></td><td>
                    <arx:ARxCheckBox ID="chkCheckIsDisable" runat="server" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedColumn" runat="server" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedRow" runat="server" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkSetToDeleted" runat="server" />
                    </td></tr></HeaderTemplate>
                    <ItemTemplate><tr><td><asp:HiddenField ID="hfMapID" runat="server" Value='<%# Eval("F_MapID") %>' /><asp:Label ID="lblFieldName" runat="server" Text='<%# Eval("F_FieldName") %>' /></td><td><arx:ARxCheckBox ID="chkIsDisable" runat="server" Checked='<%# Eval("F_IsDisable") %>' /></td><td><arx:ARxCheckBox ID="chkIsFixedColumn" runat="server" Checked='<%# Eval("F_IsFixedColumn") %>' /></td><td><arx:ARxCheckBox ID="chkIsFixedRow" runat="server" Checked='<%# Eval("F_IsFixedRow") %>' /></td><td><arx:ARxCheckBox ID="chkToDeleted" runat="server" Checked='<%# Eval("toDeleted") %>' /></td></tr></ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnSaveXmlMaps" runat="server" OnClick="btnSaveXmlMaps_Click" Text="SaveXmlMaps" />
                <asp:Label ID="lblSaveXmlMapsInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
