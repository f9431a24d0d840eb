<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Simple3.ascx.cs" Inherits="Bramero.Vision.Simple3" %>
<div id="dpu2Master" style="display:none;"></div>
<div id="dpu2" style="display:none;">
    <input type="button" value="X" onclick="document.getElementById('dpu2Master').style.display='none';document.getElementById('dpu2').style.display='none';document.getElementById('ifr').src='ShowWB.aspx';" />
    <iframe id="ifr" src="ShowWB.aspx"></iframe>
</div>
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
            <arx:ARxButton ID="ARxPopUpGridShow" OnClick="btnPopUpGridShow_Click" runat="server" />
            <arx:ARxButton ID="ARxPopUpTreeShow" OnClick="btnPopUpTreeShow_Click" runat="server" />
        </td>
    </tr>
</table>
<asp:UpdatePanel ID="up0" runat="server">
    <ContentTemplate>
        <asp:PlaceHolder ID="ph0" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<table>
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
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upNav"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upA2"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="upNav" runat="server">
    <ContentTemplate>
        <arx:ARxTree ID="myTree" runat="server" />
        <arx:ARxTimeLine ID="myTLine" runat="server" />
        <arx:ARxGridGV2 ID="myGrid2" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="upA2" runat="server">
    <ContentTemplate>
        <asp:PlaceHolder ID="phA2" runat="server" />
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
        <asp:PlaceHolder ID="phDebugB" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="pnlScroll" runat="server">
    <asp:UpdatePanel ID="upMain" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phMain" runat="server" />
            <asp:PlaceHolder ID="phD" runat="server" />
            <asp:PlaceHolder ID="phE" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Panel>
<asp:PlaceHolder ID="phDebug" runat="server" />
<asp:Literal ID="litJavaScriptPnlScrollHeight" runat="server" />
