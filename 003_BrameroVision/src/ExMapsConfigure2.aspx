<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExMapsConfigure2.aspx.cs" Inherits="Bramero.Vision.ExMapsConfigure2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="litCallbackSave" runat="server" />
        <script type="text/javascript">
            var x;
            function resultCallback(r) {
                var v = r.substring(r.indexOf('$') + 1);
                if (r.indexOf('save$') == 0) {
                    eval(v);
                    document.getElementById('btnCancelModal').click();
                    return;
                }
                var d = v.charAt(0) == '<' ? new DOMParser().parseFromString(v, 'text/xml').documentElement : null;
                document.getElementById('hfMapID').value = d ? d.getAttribute('MapID') : '';
                document.getElementById('hfMapClientID').value = d ? '' : v;
                for (var n = d ? d.firstChild : null; n; n = n.nextSibling) {
                    var c = document.getElementById('chk' + n.nodeName) || document.getElementById('ddl' + n.nodeName) || document.getElementById('txt' + n.nodeName);
                    if (c.type == 'checkbox') c.checked = n.textContent.toLowerCase() == 'true'; else c.value = n.textContent;
                }
                document.getElementById('btnFakeShow').click();
            }
            function setAll(id) {
                var s = document.getElementById(id), a = ['Left', 'Right', 'Top', 'Bottom'];
                for (var i = 0; i < a.length; i++) {
                    var c = document.getElementById(id.replace('B', 'B' + a[i]));
                    if (c.type == 'checkbox') c.checked = s.checked; else c.value = s.value;
                }
            }
            function setBorder(c) { setAll(c.id); }
            function setBWeight() { setAll('ddlBWeight'); }
            function setBLineStyle() { setAll('ddlBLineStyle'); }
            function setBColor() { setAll('txtBColor'); }
        </script>
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Repeater ID="repExMaps" runat="server">
                    <HeaderTemplate><table><tr><td></td><td>
                    <arx:ARxCheckBox ID="chkCheckIsDisable" runat="server" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedColumn" runat="server" />
                    <arx:ARxTextBox ID="txtSetExColumn" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetExColumn" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtExColumn$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedRow" runat="server" />
                    <arx:ARxTextBox ID="txtSetExRow" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetExRow" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtExRow$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    <arx:ARxTextBox ID="txtSetFormula" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetFormula" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtFormula$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkSetToDeleted" runat="server" />
                    </td></tr></HeaderTemplate>
                    <ItemTemplate><tr><td>
                    <asp:HiddenField ID="hfMapID" runat="server" Value='<%# Eval("F_MapID") %>' /><asp:Label ID="lblFieldName" runat="server" Text='<%# Eval("F_FieldName") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsDisable" runat="server" Checked='<%# Eval("F_IsDisable") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedColumn" runat="server" Checked='<%# Eval("F_IsFixedColumn") %>' />
                    <arx:ARxTextBox ID="txtExColumn" runat="server" Text='<%# Eval("F_ExColumn") %>' /><arx:ARxImageButtonHTML ID="ibtExColumn" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedRow" runat="server" Checked='<%# Eval("F_IsFixedRow") %>' />
                    <arx:ARxTextBox ID="txtExRow" runat="server" Text='<%# Eval("F_ExRow") %>' /><arx:ARxImageButtonHTML ID="ibtExRow" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxTextBox ID="txtFormula" runat="server" Text='<%# Eval("F_Formula") %>' /><arx:ARxImageButtonHTML ID="ibtFormula" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxButtonHTML ID="btnShowMoreOptions" runat="server" Text="..." />
                    <arx:ARxCheckBox ID="chkToDeleted" runat="server" Checked='<%# Eval("toDeleted") %>' />
                    </td></tr></ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnSaveExMaps" runat="server" OnClick="btnSaveExMaps_Click" />
                <asp:Label ID="lblSaveExMapsInfo" runat="server" />
                <arx:ARxButton ID="btnAddFooter" runat="server" OnClick="btnAddFooter_Click" />
                <asp:Repeater ID="repExMapsFooter" runat="server">
                    <HeaderTemplate><table><tr><td></td><td>
                    <arx:ARxCheckBox ID="chkCheckIsDisable" runat="server" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedColumn" runat="server" />
                    <arx:ARxTextBox ID="txtSetExColumn" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetExColumn" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtExColumn$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkCheckIsFixedRow" runat="server" />
                    <arx:ARxTextBox ID="txtSetExRow" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetExRow" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtExRow$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    <arx:ARxTextBox ID="txtSetFormula" runat="server" /><arx:ARxImageButtonHTML ID="ibtSetFormula" runat="server" ARxText="=" ARxOnClick="var v=document.getElementById('{0}').value;var a=document.getElementsByTagName('input');for(var i=0;a.length>i;i++){{if(/_txtFormula$/.test(a[i].id))a[i].value=v;}}" />
                    </td><td>
                    </td></tr></HeaderTemplate>
                    <ItemTemplate><tr><td>
                    <asp:HiddenField ID="hfMapID" runat="server" Value='<%# Eval("F_MapID") %>' /><arx:ARxTextBox ID="txtFieldName" runat="server" Text='<%# Eval("F_FieldName") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsDisable" runat="server" Checked='<%# Eval("F_IsDisable") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedColumn" runat="server" Checked='<%# Eval("F_IsFixedColumn") %>' />
                    <arx:ARxTextBox ID="txtExColumn" runat="server" Text='<%# Eval("F_ExColumn") %>' /><arx:ARxImageButtonHTML ID="ibtExColumn" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedRow" runat="server" Checked='<%# Eval("F_IsFixedRow") %>' />
                    <arx:ARxTextBox ID="txtExRow" runat="server" Text='<%# Eval("F_ExRow") %>' /><arx:ARxImageButtonHTML ID="ibtExRow" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxTextBox ID="txtFormula" runat="server" Text='<%# Eval("F_Formula") %>' /><arx:ARxImageButtonHTML ID="ibtFormula" runat="server" ARxText="..." ARxOnClick="document.getElementById('{0}').focus();" />
                    </td><td>
                    <arx:ARxButtonHTML ID="btnShowMoreOptions" runat="server" Text="..." />
                    <arx:ARxButton ID="btnRemove" runat="server" Text="Usuń" CommandArgument='<%# Eval("F_MapID") %>' OnCommand="on_Command" />
                    </td></tr></ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnSaveExMapsFooter" runat="server" OnClick="btnSaveExMapsFooter_Click" />
                <asp:Label ID="lblSaveExMapsFooter" runat="server" />
                <arx:ARxButton ID="btnFakeShow" runat="server" Text="FakeShow" />
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnMoreOptions" runat="server">
                        <arx:ARxButton ID="btnCancelModal" runat="server" Text="CancelModal" />
                        <asp:HiddenField ID="hfMapID" runat="server" />
                        <asp:HiddenField ID="hfMapClientID" runat="server" />
                        <arx:ARxCheckBox ID="chkB" runat="server" />
                        <arx:ARxDropDownList ID="ddlBWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtBColor" runat="server" />
                        <arx:ARxCheckBox ID="chkBLeft" runat="server" />
                        <arx:ARxDropDownList ID="ddlBLeftWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBLeftLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtBLeftColor" runat="server" />
                        <arx:ARxCheckBox ID="chkBRight" runat="server" />
                        <arx:ARxDropDownList ID="ddlBRightWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBRightLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtBRightColor" runat="server" />
                        <arx:ARxCheckBox ID="chkBTop" runat="server" />
                        <arx:ARxDropDownList ID="ddlBTopWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBTopLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtBTopColor" runat="server" />
                        <arx:ARxCheckBox ID="chkBBottom" runat="server" />
                        <arx:ARxDropDownList ID="ddlBBottomWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBBottomLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtBBottomColor" runat="server" />
                        <arx:ARxTextBox ID="txtForeColor" runat="server" />
                        <arx:ARxTextBox ID="txtForeColorAlt" runat="server" />
                        <arx:ARxTextBox ID="txtFont" runat="server" />
                        <arx:ARxTextBox ID="txtFontSize" runat="server" />
                        <arx:ARxTextBox ID="txtBGColor" runat="server" />
                        <arx:ARxTextBox ID="txtBGColorAlt" runat="server" />
                        <arx:ARxDropDownList ID="ddlHorizontalAlignment" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlGeneral" Value="xlGeneral" />
                            <asp:ListItem Text="xlLeft" Value="xlLeft" />
                            <asp:ListItem Text="xlCenter" Value="xlCenter" />
                            <asp:ListItem Text="xlRight" Value="xlRight" />
                            <asp:ListItem Text="xlJustify" Value="xlJustify" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlVerticalAlignment" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlTop" Value="xlTop" />
                            <asp:ListItem Text="xlCenter" Value="xlCenter" />
                            <asp:ListItem Text="xlBottom" Value="xlBottom" />
                            <asp:ListItem Text="xlJustify" Value="xlJustify" />
                        </arx:ARxDropDownList>
                        <arx:ARxTextBox ID="txtOption" runat="server" />
                        <arx:ARxImageButtonHTML ID="ibtOption" runat="server" ARxText="Option" />
                        <arx:ARxImageButtonHTML ID="ibtOptionFooter" runat="server" ARxText="OptionFooter" />
                        <arx:ARxTextBox ID="txtColumnWidth" runat="server" />
                        <arx:ARxTextBox ID="txtRowHeight" runat="server" />
                        <arx:ARxTextBox ID="txtNumberFormat" runat="server" />
                        <arx:ARxTextBox ID="txtOrientation" runat="server" />
                        <arx:ARxCheckBox ID="chkBold" runat="server" />
                        <arx:ARxCheckBox ID="chkItalic" runat="server" />
                        <arx:ARxCheckBox ID="chkUnderline" runat="server" />
                        <arx:ARxCheckBox ID="chkWrapText" runat="server" />
                        <arx:ARxCheckBox ID="chkAutofit" runat="server" />
                        <arx:ARxButtonHTML ID="btnSaveMoreOptions" runat="server" ARxOnClick="getData();" />
                        <arx:ARxButton ID="btnSaveAll" runat="server" OnClick="btnSaveAll_Click" />
                        <arx:ARxButton ID="btnSaveAllFooter" runat="server" OnClick="btnSaveAllFooter_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="mpeMoreOptions" runat="server" TargetControlID="btnFakeShow" PopupControlID="pln1" CancelControlID="btnCancelModal" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnLegendFakeShow" runat="server" Text="LegendFakeShow" />
                <asp:Panel ID="pln2" runat="server">
                    <asp:Panel ID="plnLegend" runat="server">
                        <arx:ARxButton ID="btnPlnLegendClose" runat="server" Text="PlnLegendClose" />
                        <asp:HiddenField ID="hfReturnToControl" runat="server" />
                        <arx:ARxDropDownList ID="ddlCmds" runat="server" />
                        <arx:ARxImageButtonHTML ID="ibtnAddCmd" runat="server" ARxText="AddCmd" />
                        <arx:ARxDropDownList ID="ddlBorderWeights" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxImageButtonHTML ID="ibtnAddBorderWeight" runat="server" ARxText="AddBorderWeight" />
                        <arx:ARxDropDownList ID="ddlBorderStyles" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxImageButtonHTML ID="ibtnAddBorderStyle" runat="server" ARxText="AddBorderStyle" />
                        <arx:ARxTextBox ID="txtRetOptions" runat="server" />
                        <arx:ARxButtonHTML ID="btnRetOptions" runat="server" Text="RetOptions" />
                        <ajaxToolkit:ModalPopupExtender ID="mpeLegend" runat="server" PopupControlID="pln2" CancelControlID="btnPlnLegendClose" />
                    </asp:Panel>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
