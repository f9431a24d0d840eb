<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SimpleCalendar.aspx.cs" Inherits="Bramero.Vision.SimpleCalendar" %>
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

<asp:Label ID="lblATitle" runat="server" /> <a href="<%= getHelpLink() %>" target="_blank">?</a>
<asp:UpdatePanel ID="up" runat="server">
    <ContentTemplate>
        <asp:UpdatePanel ID="upt" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td id="tdNavigator" runat="server">
                            <arx:ARxPanel ID="pnlNavigation" runat="server">
                                <arx:ARxDateEdit ID="dtxDate" runat="server" />
                                <arx:ARxButton ID="btnNext" runat="server" Text="&gt;" />
                                <arx:ARxButtonHTML ID="btnRes" runat="server" />
                                <arx:ARxCalendar ID="myNavigateCalendar" runat="server" />
                                <dp:DayPilotNavigator ID="myDayPilotNavigator" BoundDayPilotID="myDayPilot" runat="server" />
                            </arx:ARxPanel>
                            <arx:ARxPanel ID="pnlSettings" runat="server">
                                <arx:ARxCheckBox ID="chkAutoRefresh" AutoPostBack="true" runat="server" />
                                <arx:ARxDropDownList ID="ddlInterval" AutoPostBack="true" runat="server" />
                                <arx:ARxLabel ID="lblSelectMode" runat="server" />
                                <arx:ARxDropDownList ID="ddlSelectMode" OnSelectedIndexChanged="ddlSelectMode_SelectedIndexChanged" AutoPostBack="true" runat="server" />
                                <arx:ARxLabel ID="lblEventArrangement" runat="server" />
                                <arx:ARxDropDownList ID="ddlEventArrangement" OnSelectedIndexChanged="ddlEventArrangement_SelectedIndexChanged" AutoPostBack="true" runat="server" />
                            </arx:ARxPanel>
                        </td>
                        <td>
                            <arx:ARxDayPilotCalendar ID="myDayPilot" ClientObjectName="dpc1" ContextMenuID="myDayPilotMenu" runat="server" />
                            <dp:DayPilotMenu ID="myDayPilotMenu" runat="server" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:Label ID="lblError" runat="server" />
<asp:Label ID="lblOperationInfo" runat="server" />
