<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Simple.aspx.cs" Inherits="Bramero.Vision.Simple" %>
<script type="text/javascript">
    function popUp(url, w, h) { window.open(url, '', 'width=' + (w || 800) + ',height=' + (h || 600) + ',resizable=1,scrollbars=1'); }
    function popUp2(url, w, h) { popUp(url, w, h); }
    function modal2(fid, ret, co, kto, w, h) { popUp('popup2.aspx?FID=' + fid + '&ret=' + ret + '&co=' + co + '&KTO=' + kto, w, h); }
    function selectb() { return true; }
    function showWB() { }
    function __checkConfirm() { return true; }
    function getPageSize() { return [Math.max(document.body.scrollWidth, document.documentElement.clientWidth), Math.max(document.body.scrollHeight, document.documentElement.clientHeight)]; }
    function getScrollXY() { return [window.pageXOffset || 0, window.pageYOffset || 0]; }
    function findPosSimple(o) { if (typeof o == 'string') o = document.getElementById(o); var x = 0, y = 0; while (o) { x += o.offsetLeft; y += o.offsetTop; o = o.offsetParent; } return [x, y]; }
    function addEvent(o, e, f) { if (o.addEventListener) o.addEventListener(e, f, false); else o.attachEvent('on' + e, f); }
</script>

<asp:Panel ID="pnlAdmin" runat="server">
    <arx:ARxButton ID="btnAdminShow" runat="server" Text="Admin" />
    <asp:Panel ID="Panel1" runat="server">
        <arx:ARxButton ID="btnAdminCancel" runat="server" Text="X" />
        <asp:Label ID="lblAQueryString" runat="server" />
        <asp:Label ID="lblACheckList" runat="server" />
        <asp:Label ID="lblADebug" runat="server" />
        <asp:Literal ID="liDebug" runat="server" />
        <arx:ARxButton ID="btnReset" OnClick="btnReset_Click" runat="server" Text="Reset" Visible="false" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="btnAdminShow" PopupControlID="Panel1" CancelControlID="btnAdminCancel" />
</asp:Panel>
<table>
    <tr id="trPopUpButtons" runat="server" visible="false">
        <td>
            <arx:ARxButton ID="ARxPopUpGridShow" OnClick="btnPopUpGridShow_Click" runat="server" />
            <arx:ARxButton ID="ARxPopUpTreeShow" OnClick="btnPopUpTreeShow_Click" runat="server" />
        </td>
    </tr>
    <tr id="trTitle" runat="server" visible="false">
        <td><asp:Label ID="lblATitle" runat="server" /></td>
    </tr>
</table>
<asp:UpdatePanel ID="upA" runat="server">
    <ContentTemplate>
        <asp:PlaceHolder ID="phA" runat="server" />
        <asp:PlaceHolder ID="phDebugA" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<table>
    <tr id="trFilter" runat="server" visible="false">
        <td>
            <asp:Panel ID="pnlSearch" runat="server">
                <table>
                    <tr>
                        <td id="tdDataspy1" runat="server" visible="false"></td>
                        <td id="tdDataspy2" runat="server" visible="false">
                            <arx:ARxDropDownList ID="ddlDataSpy" OnSelectedIndexChanged="ddlDataSpy_SelectedIndexChanged" AutoPostBack="true" runat="server" />
                        </td>
                        <td id="tdDataspy3" runat="server" visible="false"></td>
                        <td>
                            <asp:Label ID="lblSRecordCount" runat="server" />
                            <asp:DropDownList ID="ddlFilterField" runat="server" />
                            <asp:DropDownList ID="ddlFilterType" runat="server" />
                            <asp:TextBox ID="txtFilterValue" runat="server" />
                        </td>
                        <td>
                            <asp:UpdatePanel ID="up" runat="server">
                                <ContentTemplate>
                                    <asp:ImageButton ID="btnSearch" OnClick="btnSearch_Click" runat="server" AlternateText="Szukaj" />
                                </ContentTemplate>
                            </asp:UpdatePanel>
                            <asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="up"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
                        </td>
                    </tr>
                </table>
            </asp:Panel>
        </td>
    </tr>
</table>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:PlaceHolder ID="phA1" runat="server" />
        <arx:ARxTree ID="myTree" runat="server" />
        <arx:ARxTimeLine ID="myTLine" runat="server" />
        <arx:ARxGridGV ID="myGrid2" runat="server" />
        <asp:PlaceHolder ID="phA2" runat="server" />
        <asp:PlaceHolder ID="phDebugA2" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="upError" runat="server">
    <ContentTemplate>
        <asp:Label ID="lblError" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel3" runat="server">
    <ContentTemplate>
        <arx:ARxButton ID="btnAddNew" OnClick="btnAddNew_Click" runat="server" />
        <arx:ARxButton ID="btnDelete" OnClick="btnDelete_Click" runat="server" />
        <arx:ARxButton ID="btnSave" OnClick="btnSave_Click" runat="server" />
        <asp:Label ID="lblOperationInfo" runat="server" />
        <asp:PlaceHolder ID="phB" runat="server" />
        <asp:PlaceHolder ID="phDebugB" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="pnlScroll" runat="server">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phMain" runat="server" />
            <asp:PlaceHolder ID="phD" runat="server" />
            <asp:PlaceHolder ID="phE" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Panel>
<asp:PlaceHolder ID="phDebug" runat="server" />
<asp:Literal ID="litJavaScriptPnlScrollHeight" runat="server" />
