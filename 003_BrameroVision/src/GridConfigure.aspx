<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sort.aspx.cs" Inherits="Bramero.Vision.GridConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript">function popUp(u, w, h) { window.open(u, '_blank', 'width=' + w + ',height=' + h + ',resizable=yes,scrollbars=yes'); }</script>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdateProgress ID="upp" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln2" runat="server">
                    <asp:Panel ID="plnCDisplayGridFormat" runat="server">
                        <arx:ARxButton ID="btnCDisplayGridFormatClose" runat="server" Text="CDisplayGridFormatClose" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender2" runat="server" TargetControlID="ibtCDisplayGridFormat" PopupControlID="pln2" CancelControlID="btnCDisplayGridFormatClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxLabel ID="lblForms" runat="server" />
                <arx:ARxDropDownList ID="ddlForms" runat="server" OnSelectedIndexChanged="ddlForms_OnSelectedIndexChange" AutoPostBack="true" />
                <arx:ARxButtonPopup ID="btnGetForms" runat="server" Text="GetForms" />
                <arx:ARxButton ID="btnLoad" runat="server" OnClick="btnLoad_Click" />
                <arx:ARxCheckBox ID="chkShowAdvanced" runat="server" OnCheckedChanged="chkShowAdvanced_CheckedChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblShowAdvanced" runat="server" />
                <arx:ARxButton ID="btnGridHide" runat="server" OnClick="btnGridHide_Click" />
                <arx:ARxButton ID="btnGridShow" runat="server" OnClick="btnGridShow_Click" />
                <arx:ARxButton ID="btnFormHide" runat="server" OnClick="btnFormHide_Click" />
                <arx:ARxButton ID="btnFormShow" runat="server" OnClick="btnFormShow_Click" />
                <arx:ARxButton ID="btnNotUse" runat="server" OnClick="btnNotUse_Click" />
                <arx:ARxButton ID="btnUse" runat="server" OnClick="btnUse_Click" />
                <arx:ARxButton ID="btnReadOnly" runat="server" OnClick="btnReadOnly_Click" />
                <arx:ARxButton ID="btnNotReadOnly" runat="server" OnClick="btnNotReadOnly_Click" />
                <arx:ARxButton ID="btnRequire" runat="server" OnClick="btnRequire_Click" />
                <arx:ARxButton ID="btnNotRequire" runat="server" OnClick="btnNotRequire_Click" />
                <arx:ARxButton ID="btnDeleteSelected" runat="server" OnClick="btnDeleteSelected_Click" Text="DeleteSelected" />
                <asp:Label ID="lblInfo" runat="server" />
                <arx:ARxDropDownList ID="ddlTypes" runat="server" OnSelectedIndexChanged="ddlTypes_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxDropDownList ID="ddlValues" runat="server" />
                <arx:ARxCheckBox ID="chkValue" runat="server" />
                <arx:ARxNumericBox ID="txtValue" runat="server" />
                <arx:ARxTextBox ID="txtStringValue" runat="server" />
                <arx:ARxImageButtonHTML ID="ibtCDisplayGridFormat" runat="server" ARxText="CDisplayGridFormat" />
                <arx:ARxButton ID="btnSaveValues" runat="server" OnClick="btnSaveValues_Click" Text="SaveValues" />
                <arx:ARxButton ID="btnSaveClose" runat="server" OnClick="btnSaveClose_Click" Text="SaveClose" />
                <arx:ARxLabel ID="lblSortType" runat="server" />
                <asp:Panel ID="plnDefaultSort" runat="server">
                    <arx:ARxDropDownList ID="ddlSortType" runat="server" />
                    <arx:ARxButton ID="btnSort" runat="server" OnClick="btnSort_Click" Text="Sort" />
                    <arx:ARxLabel ID="lblFiltr" runat="server" />
                </asp:Panel>
                <asp:Panel ID="plnDefaultFiltr" runat="server">
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" Text="Filtr" />
                    <arx:ARxLabel ID="lblAdditionFiltr" runat="server" />
                    <arx:ARxTextBox ID="txtAdditionFiltr" runat="server" />
                    <arx:ARxButton ID="btnResetAdditionFiltr" runat="server" OnClick="btnResetAdditionFiltr_Click" Text="ResetAdditionFiltr" />
                    <input type="checkbox" id="chkCheckAll" runat="server" OnServerChange="selectall_Click" />
                    <asp:Repeater ID="repFields" runat="server">
                        <HeaderTemplate><table></HeaderTemplate>
                        <ItemTemplate><tr id="tr" runat="server"><td><arx:ARxCheckBox ID="chk" runat="server" /></td><td><a href='<%# CreateLink((string)Eval("F_FieldID")) %>'><asp:Label ID="lbl" runat="server" Text='<%# Eval("F_FieldID") %>' /></a></td><td><%# Eval("F_Caption") %></td><td><%# Eval("F_ControlType") %></td><td><%# Eval("F_GridColIndex") %></td>
                        <td id="tdCaptionAlign" runat="server" visible="false"><%# Eval("F_CaptionAlign") %></td>
                        <td id="tdAllowSort" runat="server" visible="false"><%# Eval("F_AllowSort") %></td>
                        <td id="tdAllowFilter" runat="server" visible="false"><%# Eval("F_AllowFilter") %></td>
                        <td id="tdGridAllign" runat="server" visible="false"><%# Eval("F_GridAllign") %></td>
                        <td id="tdCaptionWidth" runat="server" visible="false"><%# Eval("F_CaptionWidth") %></td>
                        <td id="tdControlWidth" runat="server" visible="false"><%# Eval("F_ControlWidth") %></td>
                        <td id="tdNoColspan" runat="server" visible="false"><%# Eval("F_NoColspan") %></td>
                        <td id="tdPanelGroup" runat="server" visible="false"><%# Eval("F_PanelGroup") %></td>
                        <td id="tdAllowReportParam" runat="server" visible="false"><%# Eval("F_AllowReportParam") %></td>
                        <td id="tdJSRegVar" runat="server" visible="false"><%# Eval("F_JSRegControl") %></td>
                        <td id="tdToCompare" runat="server" visible="false"><%# Eval("F_ToCompare") %></td>
                        <td><arx:ARxButton ID="btnTop" runat="server" Text="&#8593;" CommandArgument='<%# Eval("F_FieldID") %>' OnClick="btnTop_OnClick" /><arx:ARxButton ID="btnBottom" runat="server" Text="&#8595;" CommandArgument='<%# Eval("F_FieldID") %>' OnClick="btnBottom_OnClick" /><arx:ARxButton ID="btnVisible" runat="server" Text="+/-" CommandArgument='<%# Eval("F_FieldID") %>' OnClick="btnVisible_OnClick" /></td></tr></ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
