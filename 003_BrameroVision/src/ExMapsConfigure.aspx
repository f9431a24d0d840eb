<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExMapsConfigure.aspx.cs" Inherits="Bramero.Vision.ExMapsConfigure" %>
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
                <asp:Repeater ID="repExMaps" runat="server">
                    <HeaderTemplate><table></HeaderTemplate>
                    <ItemTemplate><tr><td>
                    <asp:HiddenField ID="hdMap" runat="server" Value='<%# Eval("F_MapID") %>' />
                    </td><td>
                    <asp:Label ID="lblFieldName" runat="server" Text='<%# Eval("F_FieldName") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsDisable" runat="server" Text="IsDisable" Checked='<%# Eval("F_IsDisable") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedColumn" runat="server" Text="IsFixedColumn" Checked='<%# Eval("F_IsFixedColumn") %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtExColumn" runat="server" ToolTip="ExColumn" Text='<%# Eval("F_ExColumn") %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedRow" runat="server" Text="IsFixedRow" Checked='<%# Eval("F_IsFixedRow") %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtExRow" runat="server" ToolTip="ExRow" Text='<%# Eval("F_ExRow") %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtFormula" runat="server" ToolTip="Formula" Text='<%# Eval("F_Formula") %>' />
                    </td><td>
                    <arx:ARxButton ID="btnMore" runat="server" Text="..." />
                    </td><td>
                    <arx:ARxCheckBox ID="chkRemoveMap" runat="server" Text="Usuń" />
                    </td><td>
                    <asp:PlaceHolder ID="phMore" runat="server">
                    <div>
                    <asp:Panel ID="plnMore" runat="server">
                    <div>
                    <arx:ARxButton ID="btnMoreClose" runat="server" Text="X" />
                    <br />
                    <arx:ARxCheckBox ID="chkBLeft" runat="server" Text="BLeft" Checked='<%# Eval("F_BLeft") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBLeftWeight" runat="server" ToolTip="BLeftWeight" Text='<%# Eval("F_BLeftWeight") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBLeftLineStyle" runat="server" ToolTip="BLeftLineStyle" Text='<%# Eval("F_BLeftLineStyle") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBRight" runat="server" Text="BRight" Checked='<%# Eval("F_BRight") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBRightWeight" runat="server" ToolTip="BRightWeight" Text='<%# Eval("F_BRightWeight") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBRightLineStyle" runat="server" ToolTip="BRightLineStyle" Text='<%# Eval("F_BRightLineStyle") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBTop" runat="server" Text="BTop" Checked='<%# Eval("F_BTop") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBTopWeight" runat="server" ToolTip="BTopWeight" Text='<%# Eval("F_BTopWeight") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBTopLineStyle" runat="server" ToolTip="BTopLineStyle" Text='<%# Eval("F_BTopLineStyle") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBBottom" runat="server" Text="BBottom" Checked='<%# Eval("F_BBottom") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBBottomWeight" runat="server" ToolTip="BBottomWeight" Text='<%# Eval("F_BBottomWeight") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBBottomLineStyle" runat="server" ToolTip="BBottomLineStyle" Text='<%# Eval("F_BBottomLineStyle") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtForeColor" runat="server" ToolTip="ForeColor" Text='<%# Eval("F_ForeColor") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtForeColorAlt" runat="server" ToolTip="ForeColorAlt" Text='<%# Eval("F_ForeColorAlt") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtFont" runat="server" ToolTip="Font" Text='<%# Eval("F_Font") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtFontSize" runat="server" ToolTip="FontSize" Text='<%# Eval("F_FontSize") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBGColor" runat="server" ToolTip="BGColor" Text='<%# Eval("F_BGColor") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBGColorAlt" runat="server" ToolTip="BGColorAlt" Text='<%# Eval("F_BGColorAlt") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtHorizontalAlignment" runat="server" ToolTip="HorizontalAlignment" Text='<%# Eval("F_HorizontalAlignment") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtVerticalAlignment" runat="server" ToolTip="VerticalAlignment" Text='<%# Eval("F_VerticalAlignment") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtOption" runat="server" ToolTip="Option" Text='<%# Eval("F_Option") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtColumnWidth" runat="server" ToolTip="ColumnWidth" Text='<%# Eval("F_ColumnWidth") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtOrientation" runat="server" ToolTip="Orientation" Text='<%# Eval("F_Orientation") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtNumberFormat" runat="server" ToolTip="NumberFormat" Text='<%# Eval("F_NumberFormat") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBold" runat="server" Text="Bold" Checked='<%# Eval("F_Bold") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkItalic" runat="server" Text="Italic" Checked='<%# Eval("F_Italic") %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkUnderline" runat="server" Text="Underline" Checked='<%# Eval("F_Underline") %>' />
                    <br />
                    <arx:ARxTextBox ID="txtRowHeight" runat="server" ToolTip="RowHeight" Text='<%# Eval("F_RowHeight") %>' />
                    </div>
                    </asp:Panel>
                    </div>
                    <ajaxToolkit:ModalPopupExtender ID="mpeMore" runat="server" />
                    </asp:PlaceHolder>
                    </td></tr></ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnSaveExMaps" runat="server" OnClick="btnSaveExMaps_Click" Text="Zapisz" />
                <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
                <asp:Label ID="lblSaveExMapsInfo" runat="server" />
                <arx:ARxButton ID="btnAddFooter" runat="server" OnClick="btnAddFooter_Click" Text="Dodaj stopkę" />
                <asp:Repeater ID="repExMapsFooter" runat="server">
                    <HeaderTemplate><table></HeaderTemplate>
                    <ItemTemplate><tr><td>
                    <asp:HiddenField ID="hdMap" runat="server" Value='<%# getMapID(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtFieldName" runat="server" Text='<%# getFieldName(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsDisable" runat="server" Text="IsDisable" Checked='<%# getIsDisable(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedColumn" runat="server" Text="IsFixedColumn" Checked='<%# getIsFixedColumn(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtExColumn" runat="server" ToolTip="ExColumn" Text='<%# getExColumn(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxCheckBox ID="chkIsFixedRow" runat="server" Text="IsFixedRow" Checked='<%# getIsFixedRow(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtExRow" runat="server" ToolTip="ExRow" Text='<%# getExRow(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxTextBox ID="txtFormula" runat="server" ToolTip="Formula" Text='<%# getFormula(Container.DataItem) %>' />
                    </td><td>
                    <arx:ARxButton ID="btnMore" runat="server" Text="..." />
                    </td><td>
                    <arx:ARxButton ID="btnRemove" runat="server" Text="Usuń" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" />
                    </td><td>
                    <asp:PlaceHolder ID="phMore" runat="server">
                    <div>
                    <asp:Panel ID="plnMore" runat="server">
                    <div>
                    <arx:ARxButton ID="btnMoreClose" runat="server" Text="X" />
                    <br />
                    <arx:ARxCheckBox ID="chkBLeft" runat="server" Text="BLeft" Checked='<%# getBLeft(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBLeftWeight" runat="server" ToolTip="BLeftWeight" Text='<%# getBLeftWeight(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBLeftLineStyle" runat="server" ToolTip="BLeftLineStyle" Text='<%# getBLeftLineStyle(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBRight" runat="server" Text="BRight" Checked='<%# getBRight(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBRightWeight" runat="server" ToolTip="BRightWeight" Text='<%# getBRightWeight(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBRightLineStyle" runat="server" ToolTip="BRightLineStyle" Text='<%# getBRightLineStyle(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBTop" runat="server" Text="BTop" Checked='<%# getBTop(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBTopWeight" runat="server" ToolTip="BTopWeight" Text='<%# getBTopWeight(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBTopLineStyle" runat="server" ToolTip="BTopLineStyle" Text='<%# getBTopLineStyle(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBBottom" runat="server" Text="BBottom" Checked='<%# getBBottom(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBBottomWeight" runat="server" ToolTip="BBottomWeight" Text='<%# getBBottomWeight(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBBottomLineStyle" runat="server" ToolTip="BBottomLineStyle" Text='<%# getBBottomLineStyle(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtForeColor" runat="server" ToolTip="ForeColor" Text='<%# getForeColor(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtForeColorAlt" runat="server" ToolTip="ForeColorAlt" Text='<%# getForeColorAlt(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtFont" runat="server" ToolTip="Font" Text='<%# getFont(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtFontSize" runat="server" ToolTip="FontSize" Text='<%# getFontSize(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBGColor" runat="server" ToolTip="BGColor" Text='<%# getBGColor(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtBGColorAlt" runat="server" ToolTip="BGColorAlt" Text='<%# getBGColorAlt(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtHorizontalAlignment" runat="server" ToolTip="HorizontalAlignment" Text='<%# getHorizontalAlignment(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtVerticalAlignment" runat="server" ToolTip="VerticalAlignment" Text='<%# getVerticalAlignment(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtOption" runat="server" ToolTip="Option" Text='<%# getOption(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtColumnWidth" runat="server" ToolTip="ColumnWidth" Text='<%# getColumnWidth(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtOrientation" runat="server" ToolTip="Orientation" Text='<%# getOrientation(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtNumberFormat" runat="server" ToolTip="NumberFormat" Text='<%# getNumberFormat(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkBold" runat="server" Text="Bold" Checked='<%# getBold(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkItalic" runat="server" Text="Italic" Checked='<%# getItalic(Container.DataItem) %>' />
                    <br />
                    <arx:ARxCheckBox ID="chkUnderline" runat="server" Text="Underline" Checked='<%# getUnderline(Container.DataItem) %>' />
                    <br />
                    <arx:ARxTextBox ID="txtRowHeight" runat="server" ToolTip="RowHeight" Text='<%# getRowHeight(Container.DataItem) %>' />
                    </div>
                    </asp:Panel>
                    </div>
                    <ajaxToolkit:ModalPopupExtender ID="mpeMore" runat="server" />
                    </asp:PlaceHolder>
                    </td></tr></ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
                <arx:ARxButton ID="btnSaveExMapsFooter" runat="server" OnClick="btnSaveExMapsFooter_Click" Text="Zapisz" />
                <asp:Label ID="lblSaveExMapsFooter" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
