<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Simple2.aspx.cs" Inherits="Bramero.Vision.Simple2" %>
<asp:Literal ID="litCallback" runat="server" />

<div id="<%= ClientID %>dpu2Master" style="display:none;"></div>
<div id="<%= ClientID %>dpu2" style="display:none;">
    <arx:ARxButtonHTML ID="dpubc" runat="server" Text="X" />
    <iframe id="<%= ClientID %>ifr" src="ShowWB.aspx"></iframe>
</div>
<script type="text/javascript">
    function <%= ClientID %>popUp(url, w, h) { window.open(url, '', 'width=' + (w || 800) + ',height=' + (h || 600) + ',resizable=1,scrollbars=1'); }
    function <%= ClientID %>popUp2(url, w, h) { <%= ClientID %>popUp(url, w, h); }
    function <%= ClientID %>modal2(fid, ret, co, kto, w, h) { <%= ClientID %>popUp('popup2.aspx?FID=' + fid + '&ret=' + ret + '&co=' + co + '&KTO=' + kto, w, h); }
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
    <arx:ARxButton ID="btnResetGlobal" runat="server" Text="Reset" />
    <asp:Panel ID="Panel1" runat="server">
        <arx:ARxButton ID="btnAdminCancel" runat="server" Text="X" />
        <asp:Label ID="lblAForm" runat="server" />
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
            <arx:ARxButton ID="ARxPopUpGridShow" runat="server" OnClick="btnPopUpGridShow_Click" />
            <arx:ARxButton ID="ARxPopUpTreeShow" runat="server" OnClick="btnPopUpTreeShow_Click" />
        </td>
    </tr>
</table>
<asp:UpdatePanel ID="up0" runat="server">
    <ContentTemplate>
        <asp:HiddenField ID="__sstate" runat="server" />
        <asp:Literal ID="li0_1" runat="server" />
        <asp:PlaceHolder ID="ph0" runat="server" />
        <asp:PlaceHolder ID="ph02" runat="server" />
        <asp:Literal ID="li0_2" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<table>
    <tr id="trTitle" runat="server" visible="false">
        <td><asp:Label ID="lblATitle" runat="server" /></td>
    </tr>
</table>
<asp:UpdatePanel ID="upA" runat="server">
    <ContentTemplate>
        <asp:Literal ID="liA_1" runat="server" />
        <asp:PlaceHolder ID="phA" runat="server" />
        <asp:PlaceHolder ID="phA1" runat="server" />
        <asp:PlaceHolder ID="phDebugA" runat="server" />
        <asp:Literal ID="liA_2" runat="server" />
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
                        <td><asp:Label ID="lblSRecordCount" runat="server" /></td>
                        <td>
                            <asp:UpdatePanel ID="up3" runat="server">
                                <ContentTemplate>
                                    <arx:ARxDropDownList ID="ddlFilterField" runat="server" />
                                </ContentTemplate>
                            </asp:UpdatePanel>
                        </td>
                        <td>
                            <asp:UpdatePanel ID="up4" runat="server">
                                <ContentTemplate>
                                    <arx:ARxDropDownList ID="ddlFilterType" runat="server" />
                                </ContentTemplate>
                            </asp:UpdatePanel>
                        </td>
                        <td>
                            <asp:UpdatePanel ID="up5" runat="server">
                                <ContentTemplate>
                                    <arx:ARxTextBox ID="txtFilterValue" runat="server" />
                                </ContentTemplate>
                            </asp:UpdatePanel>
                        </td>
                        <td>
                            <asp:UpdatePanel ID="up" runat="server">
                                <ContentTemplate>
                                    <asp:ImageButton ID="btnSearch" OnClick="btnSearch_Click" runat="server" AlternateText="Szukaj" />
                                    <asp:ImageButton ID="btnSearchClear" OnClick="btnSearchClear_Click" runat="server" AlternateText="Wyczyść" />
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
<asp:UpdatePanel ID="upF" runat="server">
    <ContentTemplate>
        <asp:PlaceHolder ID="phF" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress8" runat="server" AssociatedUpdatePanelID="upF"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upNav"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upA2"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress4" runat="server" AssociatedUpdatePanelID="upB"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress5" runat="server" AssociatedUpdatePanelID="upMain"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress6" runat="server" AssociatedUpdatePanelID="up0"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress7" runat="server" AssociatedUpdatePanelID="upA"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="upNav" runat="server">
    <ContentTemplate>
        <arx:ARxTree ID="myTree" OnSelectedNodeChanged="myTree_SelectedNodeChanged" runat="server" />
        <arx:ARxTimeLine ID="myTLine" runat="server" Visible="false" />
        <arx:ARxDayPilotScheduler ID="myDayPilot" runat="server" Visible="false" />
        <dp:DayPilotMenu ID="myDPMenu" runat="server" />
        <arx:ARxGridGV ID="myGrid2" runat="server" />
        <arx:ARxButtonHTML ID="Simple_btnPopUpSelect" runat="server" />
        <arx:ARxButtonHTML ID="Simple_btnPopUpCancel" runat="server" Text="Anuluj" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="upA2" runat="server">
    <ContentTemplate>
        <asp:Literal ID="liA2_1" runat="server" />
        <table id="tblA2" runat="server">
            <tr>
                <td><asp:PlaceHolder ID="phA2" runat="server" /></td>
                <td><asp:PlaceHolder ID="phA3" runat="server" /></td>
            </tr>
        </table>
        <asp:Literal ID="liA2_2" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="upError" runat="server">
    <ContentTemplate>
        <asp:Label ID="lblError" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="upB" runat="server">
    <ContentTemplate>
        <arx:ARxButton ID="btnAddNew" OnClick="btnAddNew_Click" runat="server" />
        <arx:ARxButton ID="btnDelete" OnClick="btnDelete_Click" runat="server" />
        <arx:ARxButton ID="btnSave" OnClick="btnSave_Click" runat="server" />
        <asp:Label ID="lblOperationInfo" runat="server" />
        <asp:PlaceHolder ID="phB" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:PlaceHolder ID="phpup" runat="server" />
<asp:Panel ID="pnlScroll" runat="server">
    <asp:UpdatePanel ID="upMain" runat="server">
        <ContentTemplate>
            <asp:Literal ID="liC_1" runat="server" />
            <asp:PlaceHolder ID="phMain" runat="server" />
            <asp:PlaceHolder ID="phMain2" runat="server" />
            <asp:Literal ID="liC_2" runat="server" />
            <asp:Literal ID="liD_1" runat="server" />
            <asp:PlaceHolder ID="phD" runat="server" />
            <asp:PlaceHolder ID="phD2" runat="server" />
            <asp:Literal ID="liD_2" runat="server" />
            <asp:Literal ID="liE_1" runat="server" />
            <asp:PlaceHolder ID="phE" runat="server" />
            <asp:PlaceHolder ID="phE2" runat="server" />
            <asp:Literal ID="liE_2" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Panel>
<asp:PlaceHolder ID="phDebug" runat="server" />
<asp:UpdatePanel ID="upcon" runat="server">
    <ContentTemplate>
        <asp:Panel ID="pnlConfirm" runat="server" style="display:none;">
            <asp:Panel ID="pnlConfirmHeader" runat="server">
                <arx:ARxLabel ID="lblZTitle" runat="server" />
                <asp:ImageButton ID="btnConfirmCancel" runat="server" AlternateText="X" />
            </asp:Panel>
            <asp:PlaceHolder ID="phZ" runat="server" />
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:Literal ID="litJavaScriptPnlScrollHeight" runat="server" />
<asp:Literal ID="litSetDayPilotSize" runat="server" />
