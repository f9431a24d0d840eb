/*
 * Serves an admin page that edits dtSYExMaps records for the report and table named by the rep and
 * tab query values. There are two kinds of record: FIELD rows tied to the report query's columns,
 * and FOOTER rows entered by hand, each giving a target column, row, formula and cell styling.
 * Page_Load checks access, builds the client callback script and, on the first request only, binds
 * both repeaters through doLoadExMaps and doLoadExMapsFooter. Grid edits travel by ordinary
 * postbacks to the button handlers, which write rows back and rebind. Per-row styling travels by
 * client callbacks: a row's options button sends get$ with the map ID and receives an XML
 * snapshot, and the getData script sends save$ with XML that RaiseCallbackEvent parses back onto
 * the record.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.Xml;
using System.Data;
using System.Drawing;

using Bramero.Base;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    /// <summary>
    /// Implements ICallbackEventHandler so the page itself answers client callbacks. Within one
    /// callback request ASP.NET calls RaiseCallbackEvent and then GetCallbackResult, and
    /// lCallbackResult carries the answer between the two calls.
    /// </summary>
    public class ExMapsConfigure2 : VisionAdminBasePage, ICallbackEventHandler
    {
        /// <summary>
        /// Receives the getData script text from createCallbackSave on every request.
        /// </summary>
        protected Literal litCallbackSave;
        protected HtmlForm form1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected ARxLookAndFeel ARxLookAndFeel1;
        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Bound to FIELD maps by doLoadExMaps. Its header holds bulk-edit inputs whose values
        /// survive rebinding through the ViewState keys written by setViewStates.
        /// </summary>
        protected Repeater repExMaps;
        protected ARxButton btnSaveExMaps;
        protected Label lblSaveExMapsInfo;
        protected ARxButton btnAddFooter;
        /// <summary>
        /// Bound to FOOTER maps by doLoadExMapsFooter, with the same header arrangement under
        /// Footer-suffixed ViewState keys.
        /// </summary>
        protected Repeater repExMapsFooter;
        protected ARxButton btnSaveExMapsFooter;
        protected Label lblSaveExMapsFooter;
        protected ARxButton btnFakeShow;
        protected Panel pln1;
        protected Panel plnMoreOptions;
        protected ARxButton btnCancelModal;
        /// <summary>
        /// Page-level hidden fields read by getData. hfMapID is sent as MapID, and an empty value
        /// makes the save branch create a new record. hfMapClientID is sent as ClientMapID, the
        /// client ID of a row's own hidden field, which the save branch uses to find the row and
        /// write a new ID into it.
        /// </summary>
        protected HiddenField hfMapID;
        protected HiddenField hfMapClientID;
        /// <summary>
        /// chkB and the three controls after it get client handlers in Page_Load. The per-side
        /// controls that follow are what getData serialises and what saveAllData copies into each
        /// row.
        /// </summary>
        protected ARxCheckBox chkB;
        protected ARxDropDownList ddlBWeight;
        protected ARxDropDownList ddlBLineStyle;
        protected ARxTextBox txtBColor;
        protected ARxCheckBox chkBLeft;
        protected ARxDropDownList ddlBLeftWeight;
        protected ARxDropDownList ddlBLeftLineStyle;
        protected ARxTextBox txtBLeftColor;
        protected ARxCheckBox chkBRight;
        protected ARxDropDownList ddlBRightWeight;
        protected ARxDropDownList ddlBRightLineStyle;
        protected ARxTextBox txtBRightColor;
        protected ARxCheckBox chkBTop;
        protected ARxDropDownList ddlBTopWeight;
        protected ARxDropDownList ddlBTopLineStyle;
        protected ARxTextBox txtBTopColor;
        protected ARxCheckBox chkBBottom;
        protected ARxDropDownList ddlBBottomWeight;
        protected ARxDropDownList ddlBBottomLineStyle;
        protected ARxTextBox txtBBottomColor;
        protected ARxTextBox txtForeColor;
        protected ARxTextBox txtForeColorAlt;
        protected ARxTextBox txtFont;
        protected ARxTextBox txtFontSize;
        protected ARxTextBox txtBGColor;
        protected ARxTextBox txtBGColorAlt;
        protected ARxDropDownList ddlHorizontalAlignment;
        protected ARxDropDownList ddlVerticalAlignment;
        protected ARxTextBox txtOption;
        /// <summary>
        /// Only one of these two is shown at a time: the main-row options script shows ibtOption
        /// and hides ibtOptionFooter, and the footer-row script does the reverse.
        /// </summary>
        protected ARxImageButtonHTML ibtOption;
        protected ARxImageButtonHTML ibtOptionFooter;
        protected ARxTextBox txtColumnWidth;
        protected ARxTextBox txtRowHeight;
        protected ARxTextBox txtNumberFormat;
        protected ARxTextBox txtOrientation;
        protected ARxCheckBox chkBold;
        protected ARxCheckBox chkItalic;
        protected ARxCheckBox chkUnderline;
        protected ARxCheckBox chkWrapText;
        protected ARxCheckBox chkAutofit;
        protected ARxButtonHTML btnSaveMoreOptions;
        protected ARxButton btnSaveAll;
        protected ARxButton btnSaveAllFooter;
        protected AjaxControlToolkit.ModalPopupExtender mpeMoreOptions;
        protected ARxButton btnLegendFakeShow;
        protected Panel pln2;
        protected Panel plnLegend;
        protected ARxButton btnPlnLegendClose;
        protected HiddenField hfReturnToControl;
        protected ARxDropDownList ddlCmds;
        protected ARxImageButtonHTML ibtnAddCmd;
        protected ARxDropDownList ddlBorderWeights;
        protected ARxImageButtonHTML ibtnAddBorderWeight;
        protected ARxDropDownList ddlBorderStyles;
        protected ARxImageButtonHTML ibtnAddBorderStyle;
        protected ARxTextBox txtRetOptions;
        protected ARxButtonHTML btnRetOptions;
        protected AjaxControlToolkit.ModalPopupExtender mpeLegend;

        /// <summary>
        /// Filled from the query string on the first request only. The load and save methods read
        /// Request.QueryString themselves, and a new page instance handles each request, so these
        /// values do not carry over to postbacks.
        /// </summary>
        private string reportID = "";
        private string tableName = "";
        /// <summary>
        /// Client script returned by GetCallbackEventReference. It is set at the start of every
        /// Page_Load so that any later data binding in the same request, including rebinding in
        /// click handlers, can embed it.
        /// </summary>
        private string lCallBackReference = "";
        /// <summary>
        /// Holds the reply built by RaiseCallbackEvent until GetCallbackResult returns it. It stays
        /// empty when the argument names no known action.
        /// </summary>
        private string lCallbackResult = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // The access check applies only to the STANDARD application type; other types skip it.
            // Response.Redirect(string) ends the response, so nothing below runs for a denied
            // user.
            if (mySettings.APP_TYPE == mySettings.eAppType.STANDARD)
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                    Response.Redirect("AccessDenied.aspx");

            // The generated call sends the client variable p as the argument, hands the reply to a
            // client function named resultCallback and passes x as context. Every script that
            // embeds this reference must therefore assign p before it.
            lCallBackReference = ClientScript.GetCallbackEventReference(this, "p", "resultCallback", "x");
            createCallbackSave(lCallBackReference);
            // Event subscriptions do not persist between requests, so both ItemDataBound handlers
            // are attached on every request, before any click handler rebinds the repeaters.
            repExMapsFooter.ItemDataBound += new RepeaterItemEventHandler(repExMapsFooter_ItemDataBound);
            repExMaps.ItemDataBound += new RepeaterItemEventHandler(repExMaps_ItemDataBound);

            // Runs only on the first GET. Postbacks and callbacks rely on view state for the
            // translated texts, the added attributes and the repeater items.
            if (!IsPostBack && !IsCallback)
            {
                doTranslate();

                //pobranie parametrów z URL
                reportID = Request.QueryString["rep"];
                tableName = Request.QueryString["tab"];

                // Attributes added once tracking has started are kept in view state, so they are
                // set only on first load. setBWeight, setBLineStyle, setBColor and setBorder are
                // client functions referenced by name.
                ddlBWeight.Attributes.Add("onchange", "setBWeight();");
                ddlBLineStyle.Attributes.Add("onchange", "setBLineStyle();");
                txtBColor.Attributes.Add("onblur", "setBColor();");
                chkB.Attributes.Add("onclick", "setBorder(this);");
                
                // The list items are the names of the eCmd enum values.
                ddlCmds.DataSource = Enum.GetValues(typeof(Bramero.Base.Controls.Option.eCmd)); ;
                ddlCmds.DataBind();

                // Binding fires the ItemDataBound handlers attached above, and those handlers need
                // lCallBackReference to be set already.
                doLoadExMaps();
                doLoadExMapsFooter();
            }
        }

        /// <summary>
        /// Each GetAdminMsg call receives the user, a message key and the control's current markup
        /// text, and its result replaces that text. This runs only on first load because these Text
        /// properties persist in view state across postbacks.
        /// </summary>
        private void doTranslate()
        {
            //Zakładka: ExMaps

            // Buttons
            btnSaveExMaps.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MORE_OPTIONS, btnSaveExMaps.Text);
            btnAddFooter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_FOOTER, btnAddFooter.Text);
            btnAddFooter.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_FOOTER_TOTOOL, btnAddFooter.ToolTip);

            btnSaveExMapsFooter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SAVE_FOOTER, btnSaveExMapsFooter.Text);

            //modal
            chkBLeft.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.BORDER_LEFT, chkBLeft.Text);
            chkBRight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.BORDER_RIGHT, chkBRight.Text);
            chkBTop.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.BORDER_TOP, chkBTop.Text);
            chkBBottom.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.BORDER_BOTTOM, chkBBottom.Text);

            chkBold.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.BOLD, chkBold.Text);
            chkItalic.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ITALIC, chkItalic.Text);
            chkUnderline.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.UNDERLINE, chkUnderline.Text);

            btnSaveMoreOptions.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SAVE, btnSaveMoreOptions.ARxText);

            btnSaveAll.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SAVE, btnSaveAll.Text);
            btnSaveAllFooter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SAVE, btnSaveAllFooter.Text);

            chkWrapText.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.WRAPTEXT, chkWrapText.Text);
            chkAutofit.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AUTOFIT, chkAutofit.Text);
        }

        /// <summary>
        /// Emits a client function getData that reads the modal's controls by their raw element IDs
        /// and builds XML of the form &lt;xml&gt;&lt;Controls MapID=..
        /// ClientMapID=..&gt;..&lt;/Controls&gt;&lt;/xml&gt;. It then prefixes 'save$', URI-encodes
        /// the result into p and fires the callback. The element names must match the ones
        /// RaiseCallbackEvent reads with SelectSingleNode, and the modal controls must render with
        /// client IDs equal to their server IDs.
        /// </summary>
        private void createCallbackSave(string vCallBackReference)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script language=\"javascript\" type=\"text/javascript\">");
            sb.AppendLine("function getData() {");
            sb.AppendLine("var p;");
            // Values are inserted as typed. Input containing '<' or '&' yields XML that fails to
            // load, and the save branch reports that error through its catch.
            sb.AppendLine("var data = '<xml><Controls MapID=\"' + document.getElementById('hfMapID').value + '\" ClientMapID=\"' + document.getElementById('hfMapClientID').value + '\">';");
            sb.AppendLine("data += '<BLeft>' + document.getElementById('chkBLeft').checked.toString() + '</BLeft>';");
            sb.AppendLine("data += '<BLeftWeight>' + document.getElementById('ddlBLeftWeight').value + '</BLeftWeight>';");
            sb.AppendLine("data += '<BLeftLineStyle>' + document.getElementById('ddlBLeftLineStyle').value + '</BLeftLineStyle>';");
            sb.AppendLine("data += '<BRight>' + document.getElementById('chkBRight').checked.toString() + '</BRight>';");
            sb.AppendLine("data += '<BRightWeight>' + document.getElementById('ddlBRightWeight').value + '</BRightWeight>';");
            sb.AppendLine("data += '<BRightLineStyle>' + document.getElementById('ddlBRightLineStyle').value + '</BRightLineStyle>';");
            sb.AppendLine("data += '<BTop>' + document.getElementById('chkBTop').checked.toString() + '</BTop>';");
            sb.AppendLine("data += '<BTopWeight>' + document.getElementById('ddlBTopWeight').value + '</BTopWeight>';");
            sb.AppendLine("data += '<BTopLineStyle>' + document.getElementById('ddlBTopLineStyle').value + '</BTopLineStyle>';");
            sb.AppendLine("data += '<BBottom>' + document.getElementById('chkBBottom').checked.toString() + '</BBottom>';");
            sb.AppendLine("data += '<BBottomWeight>' + document.getElementById('ddlBBottomWeight').value + '</BBottomWeight>';");
            sb.AppendLine("data += '<BBottomLineStyle>' + document.getElementById('ddlBBottomLineStyle').value + '</BBottomLineStyle>';");
            sb.AppendLine("data += '<ForeColor>' + document.getElementById('txtForeColor').value + '</ForeColor>';");
            sb.AppendLine("data += '<ForeColorAlt>' + document.getElementById('txtForeColorAlt').value + '</ForeColorAlt>';");
            sb.AppendLine("data += '<Font>' + document.getElementById('txtFont').value + '</Font>';");
            sb.AppendLine("data += '<FontSize>' + document.getElementById('txtFontSize').value + '</FontSize>';");
            sb.AppendLine("data += '<BGColor>' + document.getElementById('txtBGColor').value + '</BGColor>';");
            sb.AppendLine("data += '<BGColorAlt>' + document.getElementById('txtBGColorAlt').value + '</BGColorAlt>';");
            sb.AppendLine("data += '<HorizontalAlignment>' + document.getElementById('ddlHorizontalAlignment').value + '</HorizontalAlignment>';");
            sb.AppendLine("data += '<VerticalAlignment>' + document.getElementById('ddlVerticalAlignment').value + '</VerticalAlignment>';");
            sb.AppendLine("data += '<Option>' + document.getElementById('txtOption').value + '</Option>';");
            sb.AppendLine("data += '<ColumnWidth>' + document.getElementById('txtColumnWidth').value + '</ColumnWidth>';");
            sb.AppendLine("data += '<Orientation>' + document.getElementById('txtOrientation').value + '</Orientation>';");
            sb.AppendLine("data += '<NumberFormat>' + document.getElementById('txtNumberFormat').value + '</NumberFormat>';");
            // checked.toString() yields 'true' or 'false', which bool.Parse on the server accepts.
            sb.AppendLine("data += '<Bold>' + document.getElementById('chkBold').checked.toString() + '</Bold>';");
            sb.AppendLine("data += '<Italic>' + document.getElementById('chkItalic').checked.toString() + '</Italic>';");
            sb.AppendLine("data += '<Underline>' + document.getElementById('chkUnderline').checked.toString() + '</Underline>';");
            sb.AppendLine("data += '<RowHeight>' + document.getElementById('txtRowHeight').value + '</RowHeight>';");
            sb.AppendLine("data += '<WrapText>' + document.getElementById('chkWrapText').checked.toString() + '</WrapText>';");
            sb.AppendLine("data += '<Autofit>' + document.getElementById('chkAutofit').checked.toString() + '</Autofit>';");
            sb.AppendLine("data += '<BTopColor>' + document.getElementById('txtBTopColor').value + '</BTopColor>';");
            sb.AppendLine("data += '<BRightColor>' + document.getElementById('txtBRightColor').value + '</BRightColor>';");
            sb.AppendLine("data += '<BBottomColor>' + document.getElementById('txtBBottomColor').value + '</BBottomColor>';");
            sb.AppendLine("data += '<BLeftColor>' + document.getElementById('txtBLeftColor').value + '</BLeftColor>';");
            sb.AppendLine("data += '</Controls></xml>';");
            // The 'save$' prefix selects the save branch of RaiseCallbackEvent, which URL-decodes
            // the argument before looking at the '$'.
            sb.AppendLine("p = encodeURI('save$' + data);");
            // The callback reference uses p as its argument, so it must follow the assignment to
            // p.
            sb.Append(vCallBackReference).Append(";");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            // Rebuilt on every request, including postbacks.
            litCallbackSave.Text = sb.ToString();
        }

        #region repeater
        /// <summary>
        /// For the header item, restores the bulk-edit inputs from the ViewState keys saved by
        /// setViewStates, because DataBind recreates the header with empty controls. Absent keys
        /// give false or an empty string. For data items, wires the options button and the three
        /// picker buttons to that row's own controls.
        /// </summary>
        private void repExMaps_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsDisable")).Checked = ViewState["CheckIsDisable"] != null ? (bool)ViewState["CheckIsDisable"] : false;
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedColumn")).Checked = ViewState["CheckIsFixedColumn"] != null ? (bool)ViewState["CheckIsFixedColumn"] : false;
                ((ARxTextBox)e.Item.FindControl("txtSetExColumn")).Text = ViewState["SetExColumn"] != null ? (string)ViewState["SetExColumn"] : "";
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedRow")).Checked = ViewState["CheckIsFixedRow"] != null ? (bool)ViewState["CheckIsFixedRow"] : false;
                ((ARxTextBox)e.Item.FindControl("txtSetExRow")).Text = ViewState["SetExRow"] != null ? (string)ViewState["SetExRow"] : "";
                ((ARxTextBox)e.Item.FindControl("txtSetFormula")).Text = ViewState["SetFormula"] != null ? (string)ViewState["SetFormula"] : "";
                ((ARxCheckBox)e.Item.FindControl("chkSetToDeleted")).Checked = ViewState["SetToDeleted"] != null ? (bool)ViewState["SetToDeleted"] : false;

                // Each picker button's click script from the markup is used as a format string,
                // and {0} becomes the client ID of the paired text box. Any other brace in that
                // script would make string.Format throw.
                ARxImageButtonHTML ibtSetExColumn = (ARxImageButtonHTML)e.Item.FindControl("ibtSetExColumn");
                ARxTextBox txtSetExColumn = (ARxTextBox)e.Item.FindControl("txtSetExColumn");
                ibtSetExColumn.ARxOnClick = string.Format(ibtSetExColumn.ARxOnClick, txtSetExColumn.ClientID);
                ARxImageButtonHTML ibtSetExRow = (ARxImageButtonHTML)e.Item.FindControl("ibtSetExRow");
                ARxTextBox txtSetExRow = (ARxTextBox)e.Item.FindControl("txtSetExRow");
                ibtSetExRow.ARxOnClick = string.Format(ibtSetExRow.ARxOnClick, txtSetExRow.ClientID);
                ARxImageButtonHTML ibtSetFormula = (ARxImageButtonHTML)e.Item.FindControl("ibtSetFormula");
                ARxTextBox txtSetFormula = (ARxTextBox)e.Item.FindControl("txtSetFormula");
                ibtSetFormula.ARxOnClick = string.Format(ibtSetFormula.ARxOnClick, txtSetFormula.ClientID);
            }
            else
            {
                // Skips items bound without a data object. Separator items are also excluded by
                // the type check below.
                if (e.Item.DataItem != null)
                {
                    if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
                    {
                        ARxButtonHTML btnShowMoreOptions = (ARxButtonHTML)e.Item.FindControl("btnShowMoreOptions");
                        // The options script sends 'get$' + map ID + ';' + this row's hidden-field
                        // client ID, e.g. 'get$abc;x1'. When no record matches the ID, the server
                        // echoes the client ID back alone.
                        btnShowMoreOptions.ARxOnClick = new StringBuilder()
                                                                .Append("document.getElementById('ibtOptionFooter').style.display = 'none';")
                                                                .Append("document.getElementById('ibtOption').style.display = '';")
                                                                .Append("var p; p = 'get$").Append(((dtSYExMaps)e.Item.DataItem).F_MapID).Append(";").Append(((HiddenField)e.Item.FindControl("hfMapID")).ClientID).Append("';")
                                                                .Append(lCallBackReference)
                                                                .ToString();

                        // The same format-string wiring as in the header, applied to the row's
                        // column, row and formula pickers.
                        ARxImageButtonHTML ibtExColumn = (ARxImageButtonHTML)e.Item.FindControl("ibtExColumn");
                        ARxTextBox txtExColumn = (ARxTextBox)e.Item.FindControl("txtExColumn");
                        ibtExColumn.ARxOnClick = string.Format(ibtExColumn.ARxOnClick, txtExColumn.ClientID);
                        ARxImageButtonHTML ibtExRow = (ARxImageButtonHTML)e.Item.FindControl("ibtExRow");
                        ARxTextBox txtExRow = (ARxTextBox)e.Item.FindControl("txtExRow");
                        ibtExRow.ARxOnClick = string.Format(ibtExRow.ARxOnClick, txtExRow.ClientID);
                        ARxImageButtonHTML ibtFormula = (ARxImageButtonHTML)e.Item.FindControl("ibtFormula");
                        ARxTextBox txtFormula = (ARxTextBox)e.Item.FindControl("txtFormula");
                        ibtFormula.ARxOnClick = string.Format(ibtFormula.ARxOnClick, txtFormula.ClientID);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same wiring as repExMaps_ItemDataBound, but with the Footer-suffixed ViewState
        /// keys and without the to-deleted header checkbox.
        /// </summary>
        private void repExMapsFooter_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsDisable")).Checked = ViewState["CheckIsDisableFooter"] != null ? (bool)ViewState["CheckIsDisableFooter"] : false;
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedColumn")).Checked = ViewState["CheckIsFixedColumnFooter"] != null ? (bool)ViewState["CheckIsFixedColumnFooter"] : false;
                ((ARxTextBox)e.Item.FindControl("txtSetExColumn")).Text = ViewState["SetExColumnFooter"] != null ? (string)ViewState["SetExColumnFooter"] : "";
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedRow")).Checked = ViewState["CheckIsFixedRowFooter"] != null ? (bool)ViewState["CheckIsFixedRowFooter"] : false;
                ((ARxTextBox)e.Item.FindControl("txtSetExRow")).Text = ViewState["SetExRowFooter"] != null ? (string)ViewState["SetExRowFooter"] : "";
                ((ARxTextBox)e.Item.FindControl("txtSetFormula")).Text = ViewState["SetFormulaFooter"] != null ? (string)ViewState["SetFormulaFooter"] : "";

                ARxImageButtonHTML ibtSetExColumn = (ARxImageButtonHTML)e.Item.FindControl("ibtSetExColumn");
                ARxTextBox txtSetExColumn = (ARxTextBox)e.Item.FindControl("txtSetExColumn");
                ibtSetExColumn.ARxOnClick = string.Format(ibtSetExColumn.ARxOnClick, txtSetExColumn.ClientID);
                ARxImageButtonHTML ibtSetExRow = (ARxImageButtonHTML)e.Item.FindControl("ibtSetExRow");
                ARxTextBox txtSetExRow = (ARxTextBox)e.Item.FindControl("txtSetExRow");
                ibtSetExRow.ARxOnClick = string.Format(ibtSetExRow.ARxOnClick, txtSetExRow.ClientID);
                ARxImageButtonHTML ibtSetFormula = (ARxImageButtonHTML)e.Item.FindControl("ibtSetFormula");
                ARxTextBox txtSetFormula = (ARxTextBox)e.Item.FindControl("txtSetFormula");
                ibtSetFormula.ARxOnClick = string.Format(ibtSetFormula.ARxOnClick, txtSetFormula.ClientID);
            }
            else
            {
                // There is no DataItem null check here; footer rows are bound only from records
                // returned by DB_GetByType.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    ARxButtonHTML btnShowMoreOptions = (ARxButtonHTML)e.Item.FindControl("btnShowMoreOptions");
                    // Footer rows send 'get$' + map ID with no ';' part, so RaiseCallbackEvent
                    // sets clientMapID to an empty string. Footer records exist in the store
                    // before they are listed, because btnAddFooter_Click writes them first.
                    btnShowMoreOptions.ARxOnClick = new StringBuilder()
                                                            .Append("document.getElementById('ibtOptionFooter').style.display = '';")
                                                            .Append("document.getElementById('ibtOption').style.display = 'none';")
                                                            .Append("var p; p = 'get$").Append(((dtSYExMaps)e.Item.DataItem).F_MapID).Append("';")
                                                            .Append(lCallBackReference)
                                                            .ToString();

                    ARxImageButtonHTML ibtExColumn = (ARxImageButtonHTML)e.Item.FindControl("ibtExColumn");
                    ARxTextBox txtExColumn = (ARxTextBox)e.Item.FindControl("txtExColumn");
                    ibtExColumn.ARxOnClick = string.Format(ibtExColumn.ARxOnClick, txtExColumn.ClientID);
                    ARxImageButtonHTML ibtExRow = (ARxImageButtonHTML)e.Item.FindControl("ibtExRow");
                    ARxTextBox txtExRow = (ARxTextBox)e.Item.FindControl("txtExRow");
                    ibtExRow.ARxOnClick = string.Format(ibtExRow.ARxOnClick, txtExRow.ClientID);
                    ARxImageButtonHTML ibtFormula = (ARxImageButtonHTML)e.Item.FindControl("ibtFormula");
                    ARxTextBox txtFormula = (ARxTextBox)e.Item.FindControl("txtFormula");
                    ibtFormula.ARxOnClick = string.Format(ibtFormula.ARxOnClick, txtFormula.ClientID);
                }
            }
        }
        #endregion

        /// <summary>
        /// Lists FOOTER records for the rep and tab in the order DB_GetByType returns them.
        /// </summary>
        private void doLoadExMapsFooter()
        {
            repExMapsFooter.DataSource = dtSYExMaps.DB_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FOOTER");
            repExMapsFooter.DataBind();
        }

        /// <summary>
        /// Builds the FIELD list from the report definition. For a static query, it reads only the
        /// result schema and reconciles it with the stored maps: stored names missing from the
        /// schema are flagged toDeleted, and schema columns without a stored map get a default row
        /// appended. For a dynamic query, it lists the stored maps or, if there are none, one
        /// placeholder. When DB_GetByIDToUse returns null, nothing is bound.
        /// </summary>
        private void doLoadExMaps()
        {
            dtSYReportSelects lReportSelects = dtSYReportSelects.DB_GetByIDToUse(Request.QueryString["rep"], Request.QueryString["tab"]);
            if (lReportSelects != null)
            {
                DataSet ds = new DataSet();
                if (!lReportSelects.F_Dynamic)
                {
                    string lSQL = lReportSelects.F_SQLStmt;
                    // Every '@' followed by letters, digits or underscores is replaced. For
                    // example, 'WHERE id = @Id AND d > @From' becomes 'WHERE id = NULL AND d >
                    // NULL', so the statement runs without parameter values.
                    System.Text.RegularExpressions.Regex reParam = new System.Text.RegularExpressions.Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
                    lSQL = reParam.Replace(lSQL, "NULL");
                    // TOP 0 over the statement as a derived table returns the column list with no
                    // rows, which is all the reconciliation below needs.
                    lSQL = "SELECT TOP 0 * FROM (" + lSQL + ") a";

                    try
                    {
                        // The result table is named t. On any failure the empty catch leaves ds
                        // without tables. ds.Tables[0] then throws in the next try block, and the
                        // stored maps are bound as loaded, without the reconciliation.
                        SqlHelper.FillDataset(Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, lSQL, ds, new String[] { "t" });
                    }
                    catch (Exception)
                    {
                    }

                    // Collects the stored field names for the column comparison below.
                    string[] lFieldName = new string[0];
                    dtSYExMaps[] lMaps = dtSYExMaps.DB_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FIELD");
                    try
                    {
                        foreach (dtSYExMaps lMap in lMaps)
                        {
                            // Columns[name] returns null rather than throwing when the result has
                            // no such column; this is how a dropped column is detected.
                            DataColumn lColumn = ds.Tables[0].Columns[lMap.F_FieldName];
                            if (lColumn == null)
                            {
                                lMap.toDeleted = true;
                            }
                            else
                            {
                                lMap.toDeleted = false;
                            }
                            // Both branches give Length + 1, so the array grows by one per stored
                            // map.
                            Array.Resize(ref lFieldName, lFieldName.Length == 0 ? 1 : lFieldName.Length + 1);
                            lFieldName[lFieldName.Length - 1] = lMap.F_FieldName;
                        }

                        for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                        {
                            // found stays true only when no stored map has this column's name,
                            // meaning the column needs a new row.
                            bool found = true;
                            for (int j = 0; j < lFieldName.Length; j++)
                            {
                                if (ds.Tables[0].Columns[i].ColumnName == lFieldName[j])
                                {
                                    found = false;
                                }
                            }

                            if (found)
                            {
                                // Grows lMaps by one; the new slot is filled at the end of this
                                // block.
                                Array.Resize(ref lMaps, lMaps.Length == 0 ? 1 : lMaps.Length + 1);

                                // Default map for a new column: cell A1, nothing fixed or
                                // disabled, no borders or colours, font size 0. F_MapID is left
                                // unset; the save paths assign a new GUID whenever DB_GetByID
                                // finds no record for the posted ID.
                                dtSYExMaps lMap = new dtSYExMaps();
                                lMap.F_FieldName = ds.Tables[0].Columns[i].ColumnName;
                                lMap.F_ReportID = Request.QueryString["rep"];
                                lMap.F_TableName = Request.QueryString["tab"];
                                lMap.F_ExColumn = "A";
                                lMap.F_IsFixedColumn = false;
                                lMap.F_ExRow = "1";
                                lMap.F_IsFixedRow = false;
                                lMap.F_IsDisable = false;
                                lMap.F_BBottom = false;
                                lMap.F_BTop = false;
                                lMap.F_BLeft = false;
                                lMap.F_BRight = false;
                                lMap.F_BGColor = "";
                                lMap.F_BGColorAlt = "";
                                lMap.F_Font = "";
                                lMap.F_FontSize = 0;
                                lMap.F_ForeColor = "";
                                lMap.F_ForeColorAlt = "";
                                lMap.F_Type = "FIELD";

                                lMaps[lMaps.Length - 1] = lMap;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Binds the array: stored maps first, in DB_GetByType order, then new columns
                    // in result order.
                    repExMaps.DataSource = lMaps;
                    repExMaps.DataBind();
                    // Ends the static branch; the else below handles dynamic queries.
                    return;
                }
                else
                {
                    // A dynamic query has no fixed schema to read here, so only stored maps are
                    // shown.
                    dtSYExMaps[] lMaps = dtSYExMaps.DB_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FIELD");
                    if (lMaps.Length == 0)
                    {
                        // A placeholder row named Column at A1 keeps the grid from being empty. It
                        // gets a stored record only when a save handler writes it.
                        dtSYExMaps lMap = new dtSYExMaps();
                        lMap.F_FieldName = "Column";
                        lMap.F_ReportID = Request.QueryString["rep"];
                        lMap.F_TableName = Request.QueryString["tab"];
                        lMap.F_ExColumn = "A";
                        lMap.F_IsFixedColumn = false;
                        lMap.F_ExRow = "1";
                        lMap.F_IsFixedRow = false;
                        lMap.F_IsDisable = false;
                        lMap.F_BBottom = false;
                        lMap.F_BTop = false;
                        lMap.F_BLeft = false;
                        lMap.F_BRight = false;
                        lMap.F_BGColor = "";
                        lMap.F_BGColorAlt = "";
                        lMap.F_Font = "";
                        lMap.F_FontSize = 0;
                        lMap.F_ForeColor = "";
                        lMap.F_ForeColorAlt = "";
                        lMap.F_Type = "FIELD";

                        Array.Resize(ref lMaps, lMaps.Length == 0 ? 1 : lMaps.Length + 1);
                        lMaps[lMaps.Length - 1] = lMap;
                    }

                    repExMaps.DataSource = lMaps;
                    repExMaps.DataBind();
                }
            }
        }

        /// <summary>
        /// Saves every footer row, including the modal's current styling, then rebinds.
        /// setViewStatesFooter runs first because the rebind recreates the header and would
        /// otherwise drop the bulk-edit values. An exception stops the loop, so rows before the
        /// failing one stay saved; the rebind runs either way.
        /// </summary>
        protected void btnSaveAllFooter_Click(object sender, EventArgs e)
        {
            try
            {
                setViewStatesFooter();

                foreach (RepeaterItem item in repExMapsFooter.Items)
                {
                    // saveAllData ignores header, footer and separator items.
                    saveAllData(item, "FOOTER");
                }
                // COLOROK and COLORERROR are HTML colour strings converted by
                // ColorTranslator.FromHtml.
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Zapisano dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex.Message;
            }
            doLoadExMapsFooter();
        }

        /// <summary>
        /// Same flow as btnSaveAllFooter_Click, but for FIELD rows. After the rebind, newly stored
        /// columns are listed among the stored maps under their new IDs.
        /// </summary>
        protected void btnSaveAll_Click(object sender, EventArgs e)
        {
            try
            {
                setViewStates();

                foreach (RepeaterItem item in repExMaps.Items)
                {
                    saveAllData(item, "FIELD");
                }
                lblSaveExMapsInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsInfo.Text = "Zapisano dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsInfo.Text = ex.Message;
            }
            doLoadExMaps();
        }

        /// <summary>
        /// Saves only the position fields of each FIELD row and leaves styling untouched. A ticked
        /// to-deleted box removes the record by the posted ID. Otherwise the record is loaded, or
        /// created under a new GUID, and its name, flags, column, row and formula are overwritten.
        /// </summary>
        protected void btnSaveExMaps_Click(object sender, EventArgs e)
        {
            try
            {
                setViewStates();

                foreach (RepeaterItem item in repExMaps.Items)
                {
                    if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem))
                    {
                        HiddenField hfMapID = (HiddenField)item.FindControl("hfMapID");
                        Label lblFieldName = (Label)item.FindControl("lblFieldName");
                        ARxCheckBox chkIsDisable = (ARxCheckBox)item.FindControl("chkIsDisable");
                        ARxCheckBox chkIsFixedColumn = (ARxCheckBox)item.FindControl("chkIsFixedColumn");
                        ARxTextBox txtExColumn = (ARxTextBox)item.FindControl("txtExColumn");
                        ARxCheckBox chkIsFixedRow = (ARxCheckBox)item.FindControl("chkIsFixedRow");
                        ARxTextBox txtExRow = (ARxTextBox)item.FindControl("txtExRow");
                        ARxTextBox txtFormula = (ARxTextBox)item.FindControl("txtFormula");
                        ARxCheckBox chkToDeleted = (ARxCheckBox)item.FindControl("chkToDeleted");

                        // Removal goes by the posted hfMapID value; the rest of the row is not
                        // read.
                        if (chkToDeleted.Checked)
                        {
                            dtSYExMaps.DB_Remove(hfMapID.Value);
                        }
                        else
                        {
                            // A null result means the row came from a new column or from the
                            // dynamic placeholder; it is stored under a fresh GUID.
                            dtSYExMaps lMap = dtSYExMaps.DB_GetByID(hfMapID.Value);
                            if (lMap == null)
                            {
                                lMap = new dtSYExMaps();
                                lMap.F_MapID = Guid.NewGuid().ToString();
                            }
                            lMap.F_ReportID = Request.QueryString["rep"];
                            lMap.F_TableName = Request.QueryString["tab"];
                            // The field name comes from the row's label, the column name the grid
                            // shows.
                            lMap.F_FieldName = lblFieldName.Text;
                            lMap.F_IsDisable = chkIsDisable.Checked;
                            lMap.F_IsFixedColumn = chkIsFixedColumn.Checked;
                            lMap.F_ExColumn = txtExColumn.Text;
                            lMap.F_IsFixedRow = chkIsFixedRow.Checked;
                            lMap.F_ExRow = txtExRow.Text;
                            lMap.F_Formula = txtFormula.Text;
                            lMap.F_Type = "FIELD";
                            lMap.DB_Update();
                        }
                    }
                }

                lblSaveExMapsInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsInfo.Text = "Zapisano dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsInfo.Text = ex.Message;
            }
            doLoadExMaps();
        }

        /// <summary>
        /// Stores a blank FOOTER record holding only its ID, report, table and type. It then saves
        /// the header values and rebinds so the new row appears.
        /// </summary>
        protected void btnAddFooter_Click(object sender, EventArgs e)
        {
            dtSYExMaps lMap = new dtSYExMaps();
            lMap.F_MapID = Guid.NewGuid().ToString();
            lMap.F_ReportID = Request.QueryString["rep"];
            lMap.F_TableName = Request.QueryString["tab"];
            lMap.F_Type = "FOOTER";
            lMap.DB_Update();

            // Called before the rebind so the footer header's bulk-edit values survive it.
            setViewStatesFooter();
            doLoadExMapsFooter();
        }

        /// <summary>
        /// Updates the position fields of each footer row. Unlike the FIELD save, a row whose ID is
        /// not found is skipped rather than created, and the field name is taken from an editable
        /// text box.
        /// </summary>
        protected void btnSaveExMapsFooter_Click(object sender, EventArgs e)
        {
            try
            {
                setViewStatesFooter();

                foreach (RepeaterItem item in repExMapsFooter.Items)
                {
                    if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem))
                    {
                        HiddenField hfMapID = (HiddenField)item.FindControl("hfMapID");
                        ARxTextBox txtFieldName = (ARxTextBox)item.FindControl("txtFieldName");
                        ARxCheckBox chkIsDisable = (ARxCheckBox)item.FindControl("chkIsDisable");
                        ARxCheckBox chkIsFixedColumn = (ARxCheckBox)item.FindControl("chkIsFixedColumn");
                        ARxTextBox txtExColumn = (ARxTextBox)item.FindControl("txtExColumn");
                        ARxCheckBox chkIsFixedRow = (ARxCheckBox)item.FindControl("chkIsFixedRow");
                        ARxTextBox txtExRow = (ARxTextBox)item.FindControl("txtExRow");
                        ARxTextBox txtFormula = (ARxTextBox)item.FindControl("txtFormula");

                        // Only existing records are touched; the styling fields keep whatever they
                        // held.
                        dtSYExMaps lMap = dtSYExMaps.DB_GetByID(hfMapID.Value);
                        if (lMap != null)
                        {
                            lMap.F_FieldName = txtFieldName.Text;
                            lMap.F_IsDisable = chkIsDisable.Checked;
                            lMap.F_IsFixedColumn = chkIsFixedColumn.Checked;
                            lMap.F_ExColumn = txtExColumn.Text;
                            lMap.F_IsFixedRow = chkIsFixedRow.Checked;
                            lMap.F_ExRow = txtExRow.Text;
                            lMap.F_Formula = txtFormula.Text;
                            lMap.DB_Update();
                        }
                    }
                }

                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Zapisano dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex.Message;
            }
            doLoadExMapsFooter();
        }

        /// <summary>
        /// Removes every FOOTER record for the rep and tab, then rebinds. The header values are not
        /// saved first, so the header shows the values last stored in ViewState.
        /// </summary>
        protected void btnDeleteAllFooter_Click(object sender, EventArgs e)
        {
            try
            {
                dtSYExMaps.DB_RemoveFooterByRepIDTabName(Request.QueryString["rep"], Request.QueryString["tab"]);
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Usunięto dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex.Message;

            }
            doLoadExMapsFooter();
        }

        /// <summary>
        /// Removes the single record whose ID is the command argument, reports the result on the
        /// footer label and rebinds the footer list.
        /// </summary>
        protected void on_Command(object sender, CommandEventArgs e)
        {
            try
            {
                dtSYExMaps.DB_Remove(e.CommandArgument.ToString());
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Usunięto dane.";
            }
            catch (Exception ex)
            {
                lblSaveExMapsFooter.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex.Message;
            }
            doLoadExMapsFooter();
        }

        /// <summary>
        /// Controls[0] is the header item when the repeater has a header template. FindControl
        /// called on its first child searches that child's naming container, which is the header
        /// item, so the lookups resolve header controls. It reads posted values, so it must run
        /// before any rebind.
        /// </summary>
        private void setViewStates()
        {
            ViewState["CheckIsDisable"] = ((ARxCheckBox)repExMaps.Controls[0].Controls[0].FindControl("chkCheckIsDisable")).Checked;
            ViewState["CheckIsFixedColumn"] = ((ARxCheckBox)repExMaps.Controls[0].Controls[0].FindControl("chkCheckIsFixedColumn")).Checked;
            ViewState["SetExColumn"] = ((ARxTextBox)repExMaps.Controls[0].Controls[0].FindControl("txtSetExColumn")).Text;
            ViewState["CheckIsFixedRow"] = ((ARxCheckBox)repExMaps.Controls[0].Controls[0].FindControl("chkCheckIsFixedRow")).Checked;
            ViewState["SetExRow"] = ((ARxTextBox)repExMaps.Controls[0].Controls[0].FindControl("txtSetExRow")).Text;
            ViewState["SetFormula"] = ((ARxTextBox)repExMaps.Controls[0].Controls[0].FindControl("txtSetFormula")).Text;
            ViewState["SetToDeleted"] = ((ARxCheckBox)repExMaps.Controls[0].Controls[0].FindControl("chkSetToDeleted")).Checked;
        }

        /// <summary>
        /// Footer counterpart of setViewStates, with Footer-suffixed keys and no to-deleted value.
        /// </summary>
        private void setViewStatesFooter()
        {
            ViewState["CheckIsDisableFooter"] = ((ARxCheckBox)repExMapsFooter.Controls[0].Controls[0].FindControl("chkCheckIsDisable")).Checked;
            ViewState["CheckIsFixedColumnFooter"] = ((ARxCheckBox)repExMapsFooter.Controls[0].Controls[0].FindControl("chkCheckIsFixedColumn")).Checked;
            ViewState["SetExColumnFooter"] = ((ARxTextBox)repExMapsFooter.Controls[0].Controls[0].FindControl("txtSetExColumn")).Text;
            ViewState["CheckIsFixedRowFooter"] = ((ARxCheckBox)repExMapsFooter.Controls[0].Controls[0].FindControl("chkCheckIsFixedRow")).Checked;
            ViewState["SetExRowFooter"] = ((ARxTextBox)repExMapsFooter.Controls[0].Controls[0].FindControl("txtSetExRow")).Text;
            ViewState["SetFormulaFooter"] = ((ARxTextBox)repExMapsFooter.Controls[0].Controls[0].FindControl("txtSetFormula")).Text;
        }
        
        /// <summary>
        /// Writes one data row to its record. Row-specific fields come from the row's own controls,
        /// while every styling field comes from the page-level modal controls. The save-all
        /// handlers call it for every row, so the modal's current settings reach all rows of that
        /// type; for example, ticking Bold and clicking Save all makes every FIELD row bold.
        /// </summary>
        private void saveAllData(RepeaterItem item, string vType)
        {
            if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem))
            {
                HiddenField hfMapID = (HiddenField)item.FindControl("hfMapID");

                string lFieldName = "";
                // FIELD rows show the name as a label, while FOOTER rows let it be edited in a
                // text box.
                if (vType == "FIELD")
                {
                    lFieldName = ((Label)item.FindControl("lblFieldName")).Text;
                }
                else
                {
                    lFieldName = ((ARxTextBox)item.FindControl("txtFieldName")).Text;
                }
                ARxCheckBox chkIsDisable = (ARxCheckBox)item.FindControl("chkIsDisable");
                ARxCheckBox chkIsFixedColumn = (ARxCheckBox)item.FindControl("chkIsFixedColumn");
                ARxTextBox txtExColumn = (ARxTextBox)item.FindControl("txtExColumn");
                ARxCheckBox chkIsFixedRow = (ARxCheckBox)item.FindControl("chkIsFixedRow");
                ARxTextBox txtExRow = (ARxTextBox)item.FindControl("txtExRow");
                ARxTextBox txtFormula = (ARxTextBox)item.FindControl("txtFormula");

                // A missing record is created under a new GUID, as in btnSaveExMaps_Click.
                dtSYExMaps lMap = dtSYExMaps.DB_GetByID(hfMapID.Value);
                if (lMap == null)
                {
                    lMap = new dtSYExMaps();
                    lMap.F_MapID = Guid.NewGuid().ToString();
                }

                lMap.F_ReportID = Request.QueryString["rep"];
                lMap.F_TableName = Request.QueryString["tab"];
                lMap.F_FieldName = lFieldName;
                lMap.F_IsDisable = chkIsDisable.Checked;
                lMap.F_IsFixedColumn = chkIsFixedColumn.Checked;
                lMap.F_ExColumn = txtExColumn.Text;
                lMap.F_IsFixedRow = chkIsFixedRow.Checked;
                lMap.F_ExRow = txtExRow.Text;
                lMap.F_Formula = txtFormula.Text;
                lMap.F_Type = vType;

                lMap.F_BLeft = chkBLeft.Checked;
                // A null ARxValue is stored as an empty string.
                lMap.F_BLeftLineStyle = ddlBLeftLineStyle.ARxValue != null ? ddlBLeftLineStyle.ARxValue.ToString() : "";
                lMap.F_BLeftWeight = ddlBLeftWeight.ARxValue != null ? ddlBLeftWeight.ARxValue.ToString() : "";
                lMap.F_BRight = chkBRight.Checked;
                lMap.F_BRightLineStyle = ddlBRightLineStyle.ARxValue != null ? ddlBRightLineStyle.ARxValue.ToString() : "";
                lMap.F_BRightWeight = ddlBRightWeight.ARxValue != null ? ddlBRightWeight.ARxValue.ToString() : "";
                lMap.F_BTop = chkBTop.Checked;
                lMap.F_BTopLineStyle = ddlBTopLineStyle.ARxValue != null ? ddlBTopLineStyle.ARxValue.ToString() : "";
                lMap.F_BTopWeight = ddlBTopWeight.ARxValue != null ? ddlBTopWeight.ARxValue.ToString() : "";
                lMap.F_BBottom = chkBBottom.Checked;
                lMap.F_BBottomLineStyle = ddlBBottomLineStyle.ARxValue != null ? ddlBBottomLineStyle.ARxValue.ToString() : "";
                lMap.F_BBottomWeight = ddlBBottomWeight.ARxValue != null ? ddlBBottomWeight.ARxValue.ToString() : "";
                lMap.F_BGColor = txtBGColor.Text;
                lMap.F_BGColorAlt = txtBGColorAlt.Text;
                lMap.F_Bold = chkBold.Checked;
                lMap.F_Italic = chkItalic.Checked;
                lMap.F_Underline = chkUnderline.Checked;
                lMap.F_Font = txtFont.Text;
                // An empty box stores 0. Any other non-integer text makes int.Parse throw, which
                // ends the caller's loop.
                lMap.F_FontSize = int.Parse(txtFontSize.Text != "" ? txtFontSize.Text : "0");
                lMap.F_ForeColor = txtForeColor.Text;
                lMap.F_ForeColorAlt = txtForeColorAlt.Text;
                // double.Parse uses the server's current culture, so whether '12,5' or '12.5' is
                // accepted depends on its decimal separator.
                lMap.F_ColumnWidth = double.Parse(txtColumnWidth.Text != "" ? txtColumnWidth.Text : "0");
                lMap.F_RowHeight = double.Parse(txtRowHeight.Text != "" ? txtRowHeight.Text : "0");
                lMap.F_Option = txtOption.Text;
                lMap.F_Orientation = int.Parse(txtOrientation.Text != "" ? txtOrientation.Text : "0");
                lMap.F_NumberFormat = txtNumberFormat.Text;
                lMap.F_VerticalAlignment = ddlVerticalAlignment.ARxValue != null ? ddlVerticalAlignment.ARxValue.ToString() : "";
                lMap.F_HorizontalAlignment = ddlHorizontalAlignment.ARxValue != null ? ddlHorizontalAlignment.ARxValue.ToString() : "";
                lMap.F_WrapText = chkWrapText.Checked;
                lMap.F_Autofit = chkAutofit.Checked;
                lMap.F_BTopColor = txtBTopColor.Text;
                lMap.F_BRightColor = txtBRightColor.Text;
                lMap.F_BBottomColor = txtBBottomColor.Text;
                lMap.F_BLeftColor = txtBLeftColor.Text;

                // Each row gets its own DB_Update, so rows are written one at a time.
                lMap.DB_Update();
            }
        }

        #region ICallbackEventHandler Members

        /// <summary>
        /// Returns the string that RaiseCallbackEvent stored earlier in the same callback.
        /// </summary>
        public string GetCallbackResult()
        {
            return lCallbackResult;
        }

        /// <summary>
        /// Parses the callback argument 'action$payload' and fills lCallbackResult. A get$ request
        /// returns the record's styling as XML prefixed by get$. A save$ request parses the
        /// client's XML onto a record and returns save$ plus any script to run.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            // Reverses the client's encodeURI.
            string lOkres = HttpUtility.UrlDecode(eventArgument);
            string response = lOkres.Split('$')[0];
            string lMapID = "";
            string clientMapID = "";

            switch (response)
            {
                case "get":
                    // With 'get$abc;x1' the payload is 'abc;x1', giving lMapID 'abc' and
                    // clientMapID 'x1'. With 'get$abc' from a footer row, lMapID is 'abc' and
                    // clientMapID is empty.
                    lMapID = lOkres.Split('$')[1].Contains(";") ? lOkres.Split('$')[1].Split(';')[0] : lOkres.Split('$')[1];
                    clientMapID = lOkres.Split('$')[1].Contains(";") ? lOkres.Split('$')[1].Split(';')[1] : "";

                    dtSYExMaps lMap = dtSYExMaps.DB_GetByID(lMapID);
                    if (lMap != null)
                    {
                        // Builds <?xml version="1.0"?><Controls MapID=..> with one child element
                        // per styling field, using the same element names that getData sends back
                        // on save.
                        XmlDocument doc = new XmlDocument();
                        XmlDeclaration xmldecl;
                        xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                        doc.AppendChild(xmldecl);
                        XmlElement controls = doc.CreateElement("Controls");
                        XmlAttribute MapID = doc.CreateAttribute("MapID");
                        MapID.Value = lMapID;
                        controls.Attributes.Append(MapID);
                        doc.AppendChild(controls);

                        // Booleans render as True or False and numbers in the server's current
                        // culture, so values sent back through getData parse the same way on save.
                        controls.AppendChild(addControl("BLeft", lMap.F_BLeft.ToString(), ref doc));
                        controls.AppendChild(addControl("BLeftLineStyle", lMap.F_BLeftLineStyle, ref doc));
                        controls.AppendChild(addControl("BLeftWeight", lMap.F_BLeftWeight, ref doc));
                        controls.AppendChild(addControl("BRight", lMap.F_BRight.ToString(), ref doc));
                        controls.AppendChild(addControl("BRightLineStyle", lMap.F_BRightLineStyle, ref doc));
                        controls.AppendChild(addControl("BRightWeight", lMap.F_BRightWeight, ref doc));
                        controls.AppendChild(addControl("BTop", lMap.F_BTop.ToString(), ref doc));
                        controls.AppendChild(addControl("BTopLineStyle", lMap.F_BTopLineStyle, ref doc));
                        controls.AppendChild(addControl("BTopWeight", lMap.F_BTopWeight, ref doc));
                        controls.AppendChild(addControl("BBottom", lMap.F_BBottom.ToString(), ref doc));
                        controls.AppendChild(addControl("BBottomLineStyle", lMap.F_BBottomLineStyle, ref doc));
                        controls.AppendChild(addControl("BBottomWeight", lMap.F_BBottomWeight, ref doc));
                        controls.AppendChild(addControl("ForeColor", lMap.F_ForeColor, ref doc));
                        controls.AppendChild(addControl("ForeColorAlt", lMap.F_ForeColorAlt, ref doc));
                        controls.AppendChild(addControl("Font", lMap.F_Font, ref doc));
                        controls.AppendChild(addControl("FontSize", lMap.F_FontSize.ToString(), ref doc));
                        controls.AppendChild(addControl("BGColor", lMap.F_BGColor, ref doc));
                        controls.AppendChild(addControl("BGColorAlt", lMap.F_BGColorAlt, ref doc));
                        controls.AppendChild(addControl("HorizontalAlignment", lMap.F_HorizontalAlignment, ref doc));
                        controls.AppendChild(addControl("VerticalAlignment", lMap.F_VerticalAlignment, ref doc));
                        controls.AppendChild(addControl("Option", lMap.F_Option, ref doc));
                        controls.AppendChild(addControl("ColumnWidth", lMap.F_ColumnWidth.ToString(), ref doc));
                        controls.AppendChild(addControl("Orientation", lMap.F_Orientation.ToString(), ref doc));
                        controls.AppendChild(addControl("NumberFormat", lMap.F_NumberFormat, ref doc));
                        controls.AppendChild(addControl("Bold", lMap.F_Bold.ToString(), ref doc));
                        controls.AppendChild(addControl("Italic", lMap.F_Italic.ToString(), ref doc));
                        controls.AppendChild(addControl("Underline", lMap.F_Underline.ToString(), ref doc));
                        controls.AppendChild(addControl("RowHeight", lMap.F_RowHeight.ToString(), ref doc));
                        controls.AppendChild(addControl("WrapText", lMap.F_WrapText.ToString(), ref doc));
                        controls.AppendChild(addControl("Autofit", lMap.F_Autofit.ToString(), ref doc));
                        // Only the four border colours are null-checked before use.
                        controls.AppendChild(addControl("BTopColor", lMap.F_BTopColor != null ? lMap.F_BTopColor : "", ref doc));
                        controls.AppendChild(addControl("BRightColor", lMap.F_BRightColor != null ? lMap.F_BRightColor : "", ref doc));
                        controls.AppendChild(addControl("BBottomColor", lMap.F_BBottomColor != null ? lMap.F_BBottomColor : "", ref doc));
                        controls.AppendChild(addControl("BLeftColor", lMap.F_BLeftColor != null ? lMap.F_BLeftColor : "", ref doc));

                        // InnerXml includes the declaration, so the reply reads 'get$<?xml
                        // ...?><Controls ...>'.
                        lCallbackResult = "get$" + doc.InnerXml;
                    }
                    else
                    {
                        // With no record, the reply carries only the row's client ID, which is
                        // empty for footer rows.
                        lCallbackResult = "get$" + clientMapID;
                    }
                    break;
                case "save":
                    XmlDocument lDoc;
                    // Everything after the first '$' is taken as XML, so a '$' in the posted
                    // control values stays part of the document.
                    lMapID = lOkres.Substring(lOkres.IndexOf('$') + 1);
                    // lCallbackResult is set before parsing, so a successful save replies with
                    // 'save$' plus any script added below.
                    try
                    {
                        lCallbackResult = "save$";
                        lDoc = new XmlDocument();
                        // With no resolver, LoadXml fetches no external DTDs or entities.
                        lDoc.XmlResolver = null;
                        lDoc.LoadXml(lMapID);
                        // The client wraps Controls inside an xml element, and
                        // GetElementsByTagName finds it at any depth. A missing Controls element
                        // gives null, and the next line throws into the catch.
                        XmlNode lNode = lDoc.GetElementsByTagName("Controls")[0];
                        // An empty MapID means the row has no stored record. A new FIELD record is
                        // created, and its field name is taken from the repExMaps row whose hidden
                        // field has the posted client ID; if no row matches, the name stays unset.
                        if (lNode.Attributes["MapID"].Value == "")
                        {
                            // lMap is the variable declared in the get case; all sections of a
                            // switch block share one scope.
                            lMap = new dtSYExMaps();
                            lMap.F_MapID = Guid.NewGuid().ToString();
                            lMap.F_Type = "FIELD";
                            lMap.F_ReportID = Request.QueryString["rep"];
                            lMap.F_TableName = Request.QueryString["tab"];
                            foreach (RepeaterItem lItem in repExMaps.Items)
                            {
                                HiddenField lHf = (HiddenField)lItem.FindControl("hfMapID");
                                if (lHf != null && lHf.ClientID == lNode.Attributes["ClientMapID"].Value)
                                    lMap.F_FieldName = ((Label)lItem.FindControl("lblFieldName")).Text;
                            }
                            // Appends script that writes the new ID into that row's hidden field,
                            // so later saves of the row update this record instead of creating
                            // another. Both values pass through JavaScriptStringEncode before
                            // being placed inside quotes.
                            lCallbackResult += "document.getElementById('" + HttpUtility.JavaScriptStringEncode(lNode.Attributes["ClientMapID"].Value) + "').value = '" + HttpUtility.JavaScriptStringEncode(lMap.F_MapID) + "';";
                        }
                        else
                        {
                            // An ID with no record yields null, and the first assignment below
                            // throws, which the catch reports.
                            lMap = dtSYExMaps.DB_GetByID(lNode.Attributes["MapID"].Value);
                        }

                        // Each element must be present, because SelectSingleNode returns null for
                        // a missing one and the read throws. bool.Parse accepts 'true' and 'false'
                        // in any letter case.
                        lMap.F_BLeft = bool.Parse(lNode.SelectSingleNode("BLeft").InnerText);
                        lMap.F_BLeftLineStyle = lNode.SelectSingleNode("BLeftLineStyle").InnerText;
                        lMap.F_BLeftWeight = lNode.SelectSingleNode("BLeftWeight").InnerText;
                        lMap.F_BRight = bool.Parse(lNode.SelectSingleNode("BRight").InnerText);
                        lMap.F_BRightLineStyle = lNode.SelectSingleNode("BRightLineStyle").InnerText;
                        lMap.F_BRightWeight = lNode.SelectSingleNode("BRightWeight").InnerText;
                        lMap.F_BTop = bool.Parse(lNode.SelectSingleNode("BTop").InnerText);
                        lMap.F_BTopLineStyle = lNode.SelectSingleNode("BTopLineStyle").InnerText;
                        lMap.F_BTopWeight = lNode.SelectSingleNode("BTopWeight").InnerText;
                        lMap.F_BBottom = bool.Parse(lNode.SelectSingleNode("BBottom").InnerText);
                        lMap.F_BBottomLineStyle = lNode.SelectSingleNode("BBottomLineStyle").InnerText;
                        lMap.F_BBottomWeight = lNode.SelectSingleNode("BBottomWeight").InnerText;
                        lMap.F_ForeColor = lNode.SelectSingleNode("ForeColor").InnerText;
                        lMap.F_ForeColorAlt = lNode.SelectSingleNode("ForeColorAlt").InnerText;
                        lMap.F_Font = lNode.SelectSingleNode("Font").InnerText;
                        // Empty numeric fields store 0, as in saveAllData.
                        lMap.F_FontSize = int.Parse(lNode.SelectSingleNode("FontSize").InnerText == "" ? "0" : lNode.SelectSingleNode("FontSize").InnerText);
                        lMap.F_BGColor = lNode.SelectSingleNode("BGColor").InnerText;
                        lMap.F_BGColorAlt = lNode.SelectSingleNode("BGColorAlt").InnerText;
                        lMap.F_HorizontalAlignment = lNode.SelectSingleNode("HorizontalAlignment").InnerText;
                        lMap.F_VerticalAlignment = lNode.SelectSingleNode("VerticalAlignment").InnerText;
                        lMap.F_Option = lNode.SelectSingleNode("Option").InnerText;
                        lMap.F_ColumnWidth = double.Parse(lNode.SelectSingleNode("ColumnWidth").InnerText == "" ? "0" : lNode.SelectSingleNode("ColumnWidth").InnerText);
                        lMap.F_Orientation = int.Parse(lNode.SelectSingleNode("Orientation").InnerText == "" ? "0" : lNode.SelectSingleNode("Orientation").InnerText);
                        lMap.F_NumberFormat = lNode.SelectSingleNode("NumberFormat").InnerText;
                        lMap.F_Bold = bool.Parse(lNode.SelectSingleNode("Bold").InnerText);
                        lMap.F_Italic = bool.Parse(lNode.SelectSingleNode("Italic").InnerText);
                        lMap.F_Underline = bool.Parse(lNode.SelectSingleNode("Underline").InnerText);
                        lMap.F_RowHeight = double.Parse(lNode.SelectSingleNode("RowHeight").InnerText == "" ? "0" : lNode.SelectSingleNode("RowHeight").InnerText);
                        lMap.F_WrapText = bool.Parse(lNode.SelectSingleNode("WrapText").InnerText);
                        lMap.F_Autofit = bool.Parse(lNode.SelectSingleNode("Autofit").InnerText);
                        lMap.F_BTopColor = lNode.SelectSingleNode("BTopColor").InnerText;
                        lMap.F_BRightColor = lNode.SelectSingleNode("BRightColor").InnerText;
                        lMap.F_BBottomColor = lNode.SelectSingleNode("BBottomColor").InnerText;
                        lMap.F_BLeftColor = lNode.SelectSingleNode("BLeftColor").InnerText;

                        // Reached only after every field has parsed, so a failure above leaves the
                        // stored record unchanged.
                        lMap.DB_Update();
                    }
                    catch (Exception ex)
                    {
                        // Replaces any partial reply with script that shows the message in
                        // lblSaveExMapsInfo, with the message escaped for a single-quoted string.
                        lCallbackResult = "save$document.getElementById('lblSaveExMapsInfo').innerText = '" + HttpUtility.JavaScriptStringEncode(ex.Message) + "';";
                    }
                    break;
                // Unknown actions leave lCallbackResult as it was, which is empty for a fresh page
                // instance.
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates an element owned by doc whose value is set as escaped text; the caller attaches
        /// it.
        /// </summary>
        XmlElement addControl(string vNodeName, string vNodeValue, ref XmlDocument doc)
        {
            XmlElement control = doc.CreateElement(vNodeName);
            control.InnerText = vNodeValue;
            return control;
        }
        #endregion
    }
}
