/*
 * Builds, at run time, the whole editing form of this control from the configuration in
 * myObject.myConfigure. After the administrator links, the title and the standard buttons, it
 * creates one empty layout grid per panel group. It then walks Fields and wraps each caption and
 * generated control in a small table, which it drops into the cell named by the field's panel, row
 * and column. A panel is shown only when it holds visible fields, and it is framed by a fieldset
 * when its section has a title. Four StringBuilders gather client script throughout and are
 * emitted once, on the first request, after each field's ClientID has been stored on its entry for
 * token rewriting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Base.BaseClass;
using Bramero.Tools;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    public partial class Simple2 : VisionBaseControl, ISimple, ICallbackEventHandler
    {
        
        
        /// <summary>
        /// Takes no arguments and returns nothing; everything it builds goes into page controls,
        /// placeholders and literals of this control. The field controls are rebuilt on every
        /// request, with IDs derived from the FieldIDs. This lets posted values and handlers such
        /// as btn_Click, img_Click and Autopostback_event reach the recreated controls. The
        /// script-emitting parts run only when the page is not a postback.
        /// </summary>
        private void CreateForm()
        {

            // myStyle is read once from the page. It is used only to register onkeyup handlers for
            // fields flagged F_JSRegControl on forms with F_ConfirmChanges. A null result just
            // skips that registration, because it is tested before use.
            ARxStyle myStyle = Support.getARxStyle(this.Page);

            // Text of the {ClientID}getParam function. At the end of the build the other three
            // builders are appended to it, and the whole text is compressed into one script block,
            // so the function is opened and closed within the same request.
            System.Text.StringBuilder jsVarUpdate = new System.Text.StringBuilder();
            // Collects one reload_{FieldID} function for each autopostback field that relies on a
            // helper button. Each function clicks its button, and that click raises
            // Autopostback_event on the server.
            System.Text.StringBuilder jsGetParam = new System.Text.StringBuilder();
            // Collects per-field event functions built from F_JSOnKeyUp, F_JSOnBlur, F_JSOnClick,
            // F_JSOnFocus and F_JSOnDblClick. The #FieldID# tokens inside them are rewritten to
            // element lookups once all fields have ClientIDs.
            System.Text.StringBuilder XEditorJS = new System.Text.StringBuilder();
            // Starts with the form-level script F_p2 and later receives a var for every field
            // flagged F_JSRegControl. The same #FieldID# rewriting is applied to it as to the
            // event functions.
            System.Text.StringBuilder jsVarReg = new System.Text.StringBuilder();

            // Index of the field currently being built. Both catch blocks read Fields[debIndex] to
            // name the field in the error text. An exception raised before the loop therefore
            // reports field 0, and one raised after the loop reports the last field.
            int debIndex = 0;
            // One try covers the whole build. Any exception the inner handlers do not catch stops
            // the form at the point reached and appends a red diagnostic block, with the stack
            // trace, to lblATitle instead of failing the page.
            try
            {
                // Without a Form record nothing is built. The else branch only writes the
                // localized No_parameters message, followed by FormID, into lblADebug.
                if (((myObject.myConfigure.Form != null)))
                {
                    // F_p2 is copied verbatim into jsVarReg and ends up in the emitted script.
                    // Tokens of the form #FieldID# inside it are replaced later by
                    // document.getElementById calls for the matching fields.
                    jsVarReg.Append(myObject.myConfigure.Form.F_p2);
                    // lIsSA gates the whole administrative toolbar: the form caption with IDs, the
                    // Ctrl-click admin shortcut, the row of icon links in liDebug and the reset
                    // button. For everyone else, only the check-list label is hidden.
                    if (lIsSA)
                    {
                        // Shows FormID followed by the control's ClientID in brackets, e.g. 'F100
                        // [S1]', so an administrator can match the configuration to the rendered
                        // instance.
                        lblAForm.Text = this.FormID + " [" + this.ClientID + "]";
                        // Clicking the caption alerts window.name, the value that many popup URLs
                        // below pass as WHO or wnp.
                        lblAForm.Attributes.Add("onclick", "alert('Window Name = ' + window.name);");
                        // Ctrl-click opens the Admin page for this form and returns false, which
                        // cancels the button's postback. A plain click returns true and lets the
                        // server click run.
                        btnAdminShow.OnClientClick = "javascript:if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "',1070,630); return false;} else return true;";
                        // liDebug is rebuilt by concatenation, starting here from a fresh string.
                        // Each popup link calls {ClientID}popUp(url, width, height), so the popUp
                        // function emitted for this instance must carry the same prefix.
                        liDebug.Text = "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Parameters.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/parametry24.png\" style=\"border:none;\" title=\"Zapytanie obiektu\" /></a>";
                        // The Admin link opens at 1070 by 630, the same size used by the
                        // Ctrl-click shortcuts on captions and buttons.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&',1070,630);\" ><img src=\"/Images/sys/Conf24.png\" style=\"border:none;\" title=\"Administracja obiektem\" /></a>";
                        // The Tracer link is added only in debug mode. This matches the Tracer.Add
                        // calls below, which record SQL and parameters only when InDebug is set.
                        if (myObject.myConfigure.InDebug)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Tracer.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/tracer24.png\" style=\"border:none;\" title=\"Tracer\" /></a>";
                        }
                        // The object monitor and grid configuration links are shown to every
                        // administrator, whatever the installation type.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ObjectMon.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/monitor24.png\" style=\"border:none;\" title=\"Monitor obiektów\" /></a>";
                        // The group parameter change page opens at 930 by 550, the same size as
                        // the customer-only links that follow.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridConfigure.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/grupowe24.png\" style=\"border:none;\" title=\"Grupowa zmiana parametrów kontrolek\" /></a>";
                        // The next three links (field layout, list columns, error monitor) are
                        // each guarded by the same test, so they appear together only when
                        // CUSTOMER_RESELLER is CUSTOMER.
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.CUSTOMER)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('FieldDesign2.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/kontrolki24.png\" style=\"border:none;\" title=\"Zarządzanie położeniem kontrolek\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.CUSTOMER)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridColumns.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/kolumny24.png\" style=\"border:none;\" title=\"Konfiguracja kolumn listy\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.CUSTOMER)
                        {
                            // The error monitor title embeds the count from mySettings.Error_Count
                            // for this session. The count is read when the form is built, so the
                            // title shows the value at build time.
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ErrorMon.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/blad24.png\" style=\"border:none;\" title=\"Błędy sysyemu (" +
                            mySettings.Error_Count(this.Session) + ")\" /></a>";
                        }
                        // LANGID is empty when no user is logged in. When the user has no
                        // language, DBNull.Value is chosen, and DBNull converts to an empty
                        // string, so the result is also empty, e.g. '&LANGID=&OBJTYPE=FORM'.
                        // Unlike its neighbours, this link has no leading &nbsp.
                        liDebug.Text = liDebug.Text + "<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LangMsgsConfig.aspx?FID=" + (FormID) + "&LANGID=" + (this.LoginUser != null ? (this.LoginUser.LangID == null ? DBNull.Value : (object)this.LoginUser.LangID) : "") + "&OBJTYPE=FORM',900,465);\" ><img src=\"/Images/sys/Language24.png\" style=\"border:none;\" title=\"Tłumaczenie komunikatów obiektu\" /></a>";
                        // The rights link for this form opens at 1000 by 630.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Rights.aspx?FID=" + (FormID) + "',1000,630);\" ><img src=\"/Images/sys/Rights24.png\" style=\"border:none;\" title=\"Uprawnienia obiektu\" /></a>";
                        // Tab-rights management needs a non-SLAVE installation and a request
                        // served by tabs2.aspx or tabs3.aspx. ToLower makes the script-name
                        // comparison ignore case.
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            if (this.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx" || this.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs3.aspx")
                            {
                                // Passes this control's TabGroup as TGR, alongside FID.
                                liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('RightsTab.aspx?FID=" + (FormID) + "&TGR=" + (TabGroup) + "',1000,630);\" ><img src=\"/Images/sys/tabrights24.png\" style=\"border:none;\" title=\"Zarządzanie uprawnieniami zakładek\" /></a>";
                            }
                        }
                        // Passes the current URL as Link. Its '&' characters become '%26' so the
                        // whole URL stays one query value, and JavaScriptStringEncode escapes
                        // quotes so the URL can sit inside the single-quoted JS literal.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LinkManager.aspx?Link=" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.ToString().Replace("&", "%26")) + "&FID=" + (FormID) + "',920,700);\" ><img src=\"/Images/sys/linki24.png\" style=\"border:none;\" title=\"Zarządzanie linkami\" /></a>";
                        // Report configuration link. The spaces inside its argument list are
                        // ignored by JavaScript.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ReportConfigure.aspx?FID=" + (FormID) + "', 1050, 620);\" ><img src=\"/Images/sys/ReportConf24.png\" style=\"border:none;\" title=\"Zarządzanie raportami\" /></a>";
                       
                        // Audit configuration and the audit view are keyed by F_TableName rather
                        // than FormID. Like tab rights, they are left out on SLAVE installations.
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('AuditConfig.aspx?TAB=" + (myObject.myConfigure.Form.F_TableName) + "',550,445);\" ><img src=\"/Images/sys/audytconf24.png\" style=\"border:none;\" title=\"Konfiguracja audytu\" /></a>";
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            // The audit viewer for the same table opens at 1000 by 705.
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Audit.aspx?TAB=" + (myObject.myConfigure.Form.F_TableName) + "',1000,705);\" ><img src=\"/Images/sys/audyt24.png\" style=\"border:none;\" title=\"Audyt\" /></a>";
                        }

                        // A plain mailto link rather than a popUp call. The recipient comes from
                        // getSuppEmail, the subject holds FormID with spaces pre-encoded as %20,
                        // and the body comes from getURL.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"mailto:" + getSuppEmail() + "?subject=Uwagi%20do%20formatki%20" + (FormID) + "&body=" + (getURL()) + "\"><img src=\"/Images/sys/uwagi24.png\" style=\"border:none;\" title=\"Wyślij uwagi do formatki\" /></a>";
                        // The reset button is made visible only in this administrator branch;
                        // other users keep whatever visibility it already had.
                        this.btnReset.Visible = true;
                    }
                    else
                        lblACheckList.Visible = false;
                    //********************************************************************
                    //tytuł
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        // The title row is shown whenever a title is configured, even when
                        // F_HideTitle or F_DynamicTitle keeps the static text from being set here.
                        trTitle.Visible = true;
                        // The static title text is written only when the title is neither hidden
                        // nor dynamic.
                        if ((!myObject.myConfigure.Form.F_HideTitle))
                            if ((!myObject.myConfigure.Form.F_DynamicTitle))
                            {

                                lblATitle.Text = myObject.myConfigure.Form.F_Title;

                            }
                    }
                    //********************************************************************
                    //przyciski i tytuł gdy formatka w popup
                    if (isPopUp & (!myObject.myConfigure.Form.F_AllowEditPopUp))
                    {

                        // Read-only popup mode. The title comes from doReadTitle, the three
                        // standard buttons and every placeholder listed below are hidden, and no
                        // field controls are created in this branch.
                        doReadTitle();
                        this.btnAddNew.Visible = false;
                        this.btnDelete.Visible = false;
                        this.btnSave.Visible = false;

                        // Each placeholder holds one panel group: A, A1, A2, A3, B, 0, 02, D, D2,
                        // E and E2, with phMain and phMain2 for C and C2 and phZ for Z. phF and
                        // tblA2 are not touched in this branch.
                        phA.Visible = false;
                        phA1.Visible = false;
                        phA2.Visible = false;
                        phA3.Visible = false;
                        phB.Visible = false;
                        ph0.Visible = false;
                        ph02.Visible = false;
                        phD.Visible = false;
                        phD2.Visible = false;
                        phE.Visible = false;
                        phE2.Visible = false;

                        phMain.Visible = false;
                        phMain2.Visible = false;
                        phZ.Visible = false;

                        //metoda wypełniająca kontrolki JS
                        if ((!this.Page.IsPostBack))
                        {
                            // Even without fields, the page gets a {ClientID}getParam function
                            // that returns an empty string, so client code appending its result to
                            // popup URLs still has something to call.
                            jsVarUpdate.Append("function ").Append(this.ClientID).Append("getParam(){\n");
                            jsVarUpdate.Append("var s = '';\n");
                            jsVarUpdate.Append("var wb = null;\n");
                            jsVarUpdate.Append("return s;\n}");

                            // Registered as a block keyed by this control's type and the key
                            // 'Controls'. The client script manager keeps one block per type and
                            // key, so the first registration on a page is the one that is emitted.
                            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Controls", jsVarUpdate.ToString(), true);
                        }
                    }
                    else
                    {
                        // width and heigth receive the popup dimensions from getPopupSize in the
                        // popup text box cases. They are declared outside the field loop and
                        // reused from field to field.
                        int width = 0;
                        int heigth = 0;

                        //metoda wypełniająca kontrolki JS
                        if ((!this.Page.IsPostBack))
                        {
                            // Opens getParam for the normal form. The body grows by one statement
                            // per field with F_RegisterInJS and is closed with 'return s;' after
                            // the field loop.
                            jsVarUpdate.Append("function ").Append(this.ClientID).Append("getParam(){\n");
                            jsVarUpdate.Append("var s = '';\n");
                            jsVarUpdate.Append("var wb = null;\n");
                        }

                        // Counters of visible fields per panel group. A panel's layout table is
                        // added to its placeholder only when its counter is above zero. The C, C2,
                        // D, D2, E and E2 counters also decide whether the scroll panel is shown.
                        int ctrl0 = 0;
                        int ctrl02 = 0;
                        int ctrlA = 0;
                        int ctrlA1 = 0;
                        int ctrlA2 = 0;
                        int ctrlA3 = 0;
                        int ctrlB = 0;
                        int ctrlC = 0;
                        int ctrlD = 0;
                        int ctrlD2 = 0;
                        int ctrlE = 0;
                        int ctrlE2 = 0;
                        int ctrlF = 0;
                        int ctrlZ = 0;
                        int ctrlC2 = 0;

                        //przyciski i uprawnienia
                        this.btnSave.ValidationGroup = FormID;
                        // All three standard buttons validate the group named by FormID. Fields in
                        // panel Z use FormID plus 'Z', so these buttons do not check panel Z
                        // validators.
                        this.btnDelete.ValidationGroup = FormID;
                        this.btnAddNew.ValidationGroup = FormID;
                        // F_ShowTLine hides all three standard buttons, whatever the individual
                        // F_Show flags say.
                        if ((myObject.myConfigure.Form.F_ShowTLine))
                        {
                            this.btnSave.Visible = false;
                            this.btnAddNew.Visible = false;
                            this.btnDelete.Visible = false;
                        }
                        else
                        {
                            // Otherwise each button follows its own flag. Its caption is replaced
                            // only when a non-empty text is configured; otherwise the markup
                            // caption stays.
                            btnSave.Visible = myObject.myConfigure.Form.F_ShowSaveButton;
                            if ((!String.IsNullOrEmpty(myObject.myConfigure.Form.F_ButtonTextSave)))
                            {
                                btnSave.Text = myObject.myConfigure.Form.F_ButtonTextSave;
                            }
                            btnAddNew.Visible = myObject.myConfigure.Form.F_ShowNewButton;
                            if ((!String.IsNullOrEmpty(myObject.myConfigure.Form.F_ButtonTextNew)))
                            {
                                btnAddNew.Text = myObject.myConfigure.Form.F_ButtonTextNew;
                            }
                            btnDelete.Visible = myObject.myConfigure.Form.F_ShowDeleteButton;
                            if ((!String.IsNullOrEmpty(myObject.myConfigure.Form.F_ButtonTextDelete)))
                            {
                                btnDelete.Text = myObject.myConfigure.Form.F_ButtonTextDelete;
                            }
                        }

                        //stwórz dynamicznie tabele
                        Table myTable0 = new Table();
                        // Layout table for panel group '0', which is also used for
                        // 'SYS_ToolbarPanel'. Each panel gets an empty grid of RowsCount by
                        // ColumnCount cells up front. Fields are later dropped into cells by row
                        // and column, so a field pointing outside the grid fails placement.
                        myTable0.CellPadding = 0;
                        myTable0.CellSpacing = 0;
                        // Debug mode switches the table and every cell to the ARxTDebug class and
                        // adds a position tooltip. The same choice is repeated for every panel
                        // table below.
                        if (lDebug)
                            myTable0.CssClass = "ARxTDebug";
                        else
                            myTable0.CssClass = "ARxT";
                        // With a row or column count of zero the table has no cells, and every
                        // field assigned to the panel is reported as a placement error.
                        for (int row = 0; row < myObject.myConfigure.RowsCount0; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCount0; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    // The debug tooltip gives the panel, the zero-based row and
                                    // the zero-based column. For example, '0:2:1' is the cell
                                    // where a field with F_NoRow 3 and F_NoColumn 2 lands.
                                    myCell.ToolTip = "0:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTable0.Rows.Add(myRow);
                        }

                        Table myTable02 = new Table();
                        // Panel '02' table. Its fields come from F_PanelGroup '02', and it renders
                        // into ph02.
                        myTable02.CellPadding = 0;
                        myTable02.CellSpacing = 0;
                        if (lDebug)
                            myTable02.CssClass = "ARxTDebug";
                        else
                            myTable02.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCount02; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCount02; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    // The tooltip prefix '02' identifies this panel when hovering
                                    // a cell in debug mode.
                                    myCell.ToolTip = "02:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTable02.Rows.Add(myRow);
                        }

                        Table myTableA = new Table();
                        // Panel 'A' table, rendered into phA.
                        myTableA.CellPadding = 0;
                        myTableA.CellSpacing = 0;
                        if (lDebug)
                            myTableA.CssClass = "ARxTDebug";
                        else
                            myTableA.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "A:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA.Rows.Add(myRow);
                        }

                        Table myTableA1 = new Table();
                        // Panel 'A1' table, rendered into phA1 and paired with A for the fieldset
                        // rules.
                        myTableA1.CellPadding = 0;
                        myTableA1.CellSpacing = 0;
                        if (lDebug)
                            myTableA1.CssClass = "ARxTDebug";
                        else
                            myTableA1.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA1; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA1; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "A1:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA1.Rows.Add(myRow);
                        }

                        Table myTableA2 = new Table();
                        // Panel 'A2' table, rendered into phA2. If neither A2 nor A3 holds a
                        // visible field, tblA2 is hidden after the panels are assembled.
                        myTableA2.CellPadding = 0;
                        myTableA2.CellSpacing = 0;
                        if (lDebug)
                            myTableA2.CssClass = "ARxTDebug";
                        else
                            myTableA2.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "A2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA2.Rows.Add(myRow);
                        }

                        Table myTableA3 = new Table();
                        // Panel 'A3' table, rendered into phA3 and paired with A2.
                        myTableA3.CellPadding = 0;
                        myTableA3.CellSpacing = 0;
                        if (lDebug)
                            myTableA3.CssClass = "ARxTDebug";
                        else
                            myTableA3.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA3; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA3; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "A3:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA3.Rows.Add(myRow);
                        }

                        Table myTableB = new Table();
                        // Panel 'B' table, rendered into phB. B has no partner panel.
                        myTableB.CellPadding = 0;
                        myTableB.CellSpacing = 0;
                        if (lDebug)
                            myTableB.CssClass = "ARxTDebug";
                        else
                            myTableB.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountB; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountB; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "B:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableB.Rows.Add(myRow);
                        }

                        Table myTableC = new Table();
                        // Panel 'C' table, rendered into phMain. C is the fallback: any
                        // F_PanelGroup not matched by the placement switch lands here.
                        myTableC.CellPadding = 0;
                        myTableC.CellSpacing = 0;
                        if (lDebug)
                            myTableC.CssClass = "ARxTDebug";
                        else
                            myTableC.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountC; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountC; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    // Cells of the fallback panel carry the 'C' prefix, so fields
                                    // with unknown group codes show up as C cells in debug mode.
                                    myCell.ToolTip = "C:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableC.Rows.Add(myRow);
                        }

                        Table myTableC2 = new Table();
                        // Panel 'C2' table, rendered into phMain2 and paired with C.
                        myTableC2.CellPadding = 0;
                        myTableC2.CellSpacing = 0;
                        if (lDebug)
                            myTableC2.CssClass = "ARxTDebug";
                        else
                            myTableC2.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountC2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountC2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "C2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableC2.Rows.Add(myRow);
                        }

                        Table myTableD = new Table();
                        // Panel 'D' table, rendered into phD.
                        myTableD.CellPadding = 0;
                        myTableD.CellSpacing = 0;
                        if (lDebug)
                            myTableD.CssClass = "ARxTDebug";
                        else
                            myTableD.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountD; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountD; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "D:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableD.Rows.Add(myRow);
                        }

                        Table myTableD2 = new Table();
                        // Panel 'D2' table, rendered into phD2 and paired with D.
                        myTableD2.CellPadding = 0;
                        myTableD2.CellSpacing = 0;
                        if (lDebug)
                            myTableD2.CssClass = "ARxTDebug";
                        else
                            myTableD2.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountD2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountD2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "D2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableD2.Rows.Add(myRow);
                        }

                        Table myTableE = new Table();
                        // Panel 'E' table, rendered into phE.
                        myTableE.CellPadding = 0;
                        myTableE.CellSpacing = 0;
                        if (lDebug)
                            myTableE.CssClass = "ARxTDebug";
                        else
                            myTableE.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountE; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountE; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "E:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableE.Rows.Add(myRow);
                        }

                        Table myTableE2 = new Table();
                        // Panel 'E2' table, rendered into phE2 and paired with E.
                        myTableE2.CellPadding = 0;
                        myTableE2.CellSpacing = 0;
                        if (lDebug)
                            myTableE2.CssClass = "ARxTDebug";
                        else
                            myTableE2.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountE2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountE2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "E2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableE2.Rows.Add(myRow);
                        }

                        Table myTableF = new Table();
                        // Panel 'F' table, rendered into phF. F has no partner panel and no shared
                        // outer fieldset.
                        myTableF.CellPadding = 0;
                        myTableF.CellSpacing = 0;
                        if (lDebug)
                            myTableF.CssClass = "ARxTDebug";
                        else
                            myTableF.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountF; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountF; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    myCell.ToolTip = "F:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableF.Rows.Add(myRow);
                        }

                        Table myTableZ = new Table();
                        // Panel 'Z' table, rendered into phZ. Its fields and buttons use the
                        // FormID plus 'Z' validation group, separate from the standard buttons.
                        myTableZ.CellPadding = 0;
                        myTableZ.CellSpacing = 0;
                        if (lDebug)
                            myTableZ.CssClass = "ARxTDebug";
                        else
                            myTableZ.CssClass = "ARxT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountZ; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountZ; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "ARxTDebug";
                                    // The 'Z' prefix marks cells of the Z panel in debug mode.
                                    myCell.ToolTip = "Z:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "ARxT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableZ.Rows.Add(myRow);
                        }

                        #region generowanie kontrolek
                        // One pass per configured field, in array order. The order matters: column
                        // spans are applied as fields are placed, so a field whose cell an earlier
                        // span removed fails. The reload_ and event functions are also emitted in
                        // this order.
                        for (int fieldNo = 0; fieldNo < myObject.myConfigure.Fields.Length; fieldNo++)
                        {
                            dtVS_FormFields myField = myObject.myConfigure.Fields[fieldNo];
                            // Recorded before any work on the field, so both catch blocks can name
                            // it.
                            debIndex = fieldNo;
                            Table myTable;
                            TableRow myRow;
                            TableCell myCell;

                            // Input fields get a caption cell, an optional help-icon cell and a
                            // control cell. Button types get a single cell and a tooltip hint
                            // instead of a caption.
                            if (!myField.IsButton)
                            {
                                #region Define
                                // Only some control types create a required-field validator; for
                                // the others it stays null.
                                RequiredFieldValidator myRFV = null;
                                // Each field gets a wrapper table with ID 'tab' plus the trimmed
                                // FieldID. Every control ID in this method follows the same
                                // pattern of a three-letter prefix plus the trimmed FieldID, so
                                // two fields with the same FieldID would produce the same IDs.
                                myTable = new Table(); myTable.ID = "tab" + myField.F_FieldID.Trim();
                                // A hidden field still gets its control and its ClientID, but the
                                // wrapper table is not rendered, so client lookups for it return
                                // null. getParam guards against that with 'if(wb!=null)'.
                                myTable.Visible = myField.F_Visible;   //dodane do ukrywania kontrolki
                                // Floating left lets several field tables placed in the same
                                // layout cell sit side by side.
                                myTable.Attributes.Add("style", "float:left;");
                                // Padding and spacing come from global settings, not from the
                                // field.
                                myTable.CellPadding = mySettings.CellPadding;
                                myTable.CellSpacing = mySettings.CellSpacing;
                                if (lDebug)
                                    myTable.CssClass = "ARxT2Debug";
                                else
                                    myTable.CssClass = "ARxT2";
                                //*****************************************************
                                myRow = new TableRow();
                                // The first cell holds the caption label.
                                myCell = new TableCell();
                                //*****************************************************
                                Label myLabel = new Label(); myLabel.ID = "hbl" + myField.F_FieldID.Trim();
                                // Caption text. The checkbox case later empties it and the hidden
                                // case hides it.
                                myLabel.Text = myField.F_Caption;

                                #region myLabel.Attributes.Add(onclick...
                                // Administrative click script for the caption, written as one
                                // if/else chain so Ctrl+Alt is tested before Alt or Ctrl alone.
                                // Ctrl+Alt opens Admin with T=3. Alt paints the label red and
                                // passes the field to addCtrlToGroup. Ctrl opens Admin with T set
                                // to the event's keyCode.
                                StringBuilder bLabel = new StringBuilder();
                                bLabel.Append("javascript:");
                                bLabel.Append(" if(event.ctrlKey && event.altKey)" + this.ClientID + "popUp('Admin.aspx?FID=").Append(FormID).Append("&FD=").Append(myField.F_FieldID).Append("&T=3',1070,630);");
                                bLabel.Append(" else if(event.altKey){");
                                bLabel.Append(" this.style.backgroundColor = 'red'; ");
                                bLabel.Append(" addCtrlToGroup('"); bLabel.Append(myField.F_FieldID).Append("');}");
                                bLabel.Append(" else if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=").Append(FormID).Append("&FD=").Append(myField.F_FieldID).Append("&T='+event.keyCode+'',1070,630);}");


                                // Administrators get a tooltip listing FieldID, the field name
                                // prefixed with '@', the caption and the description. The click
                                // script is attached here only when the form is not in translation
                                // mode, which builds a different handler below.
                                if (lIsSA && myField.F_Visible)
                                {
                                    myLabel.ToolTip =
                                        "FieldID = " + myField.F_FieldID + "\nFieldName = @" + myField.F_FieldName + "\nCaption = " + myField.F_Caption + "\nDescription = " + myField.F_FieldDesc;

                                    if (!myObject.myConfigure.Form.F_ToTrans)
                                    {
                                        myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    }
                                }

                                // Debug mode is checked before translation mode, and it applies to
                                // every user, not only administrators. The caption is highlighted
                                // silver with a hand cursor, the admin click script is attached,
                                // and the tooltip is replaced by panel, row and column.
                                if (lDebug && myField.F_Visible)
                                {
                                    //******************************************
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.BackgroundColor, "silver");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                    myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    myLabel.ToolTip = myField.F_FieldID + "\nPanel: " + myField.F_PanelGroup + ", Wiersz: " + myField.F_NoRow + ", Kolumna:" + myField.F_NoColumn;
                                    // Changing F_CaptionWidth on the field record feeds the width
                                    // rule below: 0 becomes 1, which is then used as is because it
                                    // is not above 2.
                                    if (myField.F_CaptionWidth == 0) myField.F_CaptionWidth = 1;
                                }
                                else if (myObject.myConfigure.Form.F_ToTrans)
                                {
                                    // Here bLabel already holds the Ctrl/Alt chain, so ' else '
                                    // makes the translation popup its final branch. Modifier
                                    // clicks keep their admin actions, and a plain click opens
                                    // Trans.aspx for this field.
                                    if (bLabel.Length == 0) bLabel.Append("javascript:");
                                    else bLabel.Append(" else ");
                                    // Uses {ClientID}popUp2 rather than popUp, and opens the
                                    // translation page at 590 by 240.
                                    bLabel.Append(this.ClientID).Append("popUp2('Trans.aspx?FID=").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("',590,240);");
                                    //******************************************
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                    myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    // The translation tooltip replaces any administrator tooltip
                                    // set above.
                                    myLabel.ToolTip = "Tłumaczenie dla kontrolki " + myField.F_FieldID + ".";
                                }
                                #endregion
                                // The label width is the caption width minus 2, minus another 12
                                // when the help icon takes its own 12-pixel cell. For example, 120
                                // gives 106 with help and 118 without. Widths from 0 to 2 are used
                                // as they are.
                                if (myField.F_CaptionWidth > 2)
                                    myLabel.Width = myField.F_CaptionWidth - 2 - (myField.F_TooltipHelpOn ? 12 : 0);
                                else
                                    myLabel.Width = myField.F_CaptionWidth;

                                #region myCell.Attributes.Add("style"...
                                // The caption cell gets 5px side padding. text-align and
                                // vertical-align are added only when configured; e.g. 'right' and
                                // 'top' give
                                // 'padding-right:5px;padding-left:5px;text-align:right;vertical-align:top;'.
                                myCell.Attributes.Add("style", "padding-right:5px;padding-left:5px;" +
                                    ((myField.F_CaptionAlign != "") ? "text-align:" + myField.F_CaptionAlign + ";" : "") +
                                    ((myField.F_CaptionVAlign != "") && (myField.F_CaptionVAlign != null) ? "vertical-align:" + myField.F_CaptionVAlign + ";" : ""));
                                #endregion
                                myCell.Controls.Add(myLabel);
                                myRow.Cells.Add(myCell);
                                #region HelpTooltip
                                // The help marker sits in its own top-aligned 12px cell with zero
                                // padding, the same 12 pixels subtracted from the caption width
                                // above. It carries the CSS class 'tips'.
                                if (myField.F_TooltipHelpOn)
                                {
                                    myCell = new TableCell();
                                    myCell.VerticalAlign = VerticalAlign.Top;
                                    myCell.Attributes.Add("style", "padding-right:0px;padding-left:0px;width:12px;");
                                    System.Web.UI.WebControls.Image myHelpMarker = new Image();
                                    myHelpMarker.ID = "hmg" + myField.F_FieldID.Trim();
                                    myHelpMarker.Height = 12; myHelpMarker.Width = 12;
                                    myHelpMarker.ImageUrl = "/Images/thelp.png";
                                    myHelpMarker.CssClass = "tips";
                                    myCell.Controls.Add(myHelpMarker);
                                    myRow.Cells.Add(myCell);
                                }
                                #endregion
                                #endregion
                                //generowanie kontrolki  (obiekt parent, dane)

                                myCell = new TableCell();

                                // Creates the input control for the field's type. Every case adds
                                // the control to myCell and stores its ClientID on the field
                                // entry; the emitted script later prefixes that value with this
                                // control's ClientID and '_' to find the element. A type that
                                // matches no case leaves the control cell empty and sets no
                                // ClientID.
                                switch (myField.F_ControlType_)
                                {

                                    #region labelb
                                    // labelb: an empty ARxLabel whose text is not filled here.
                                    // Only width, tooltip, visibility and an optional inline style
                                    // come from the field.
                                    case dtVS_FormFields.eControlType.labelb:
                                        ARxLabel myARxLabelB = new ARxLabel();
                                        myARxLabelB.ID = "lbb" + myField.F_FieldID.Trim();
                                        myARxLabelB.Width = myField.F_ControlWidth;
                                        myARxLabelB.ToolTip = myField.F_Tooltip;
                                        myARxLabelB.Text = "";
                                        myARxLabelB.Visible = myField.F_Visible;
                                        if ((myField.F_CtrlStyle != null)) myARxLabelB.Attributes.Add("style", myField.F_CtrlStyle);
                                        // F_ExFromWhere hides both the caption and the label,
                                        // although the wrapper table and its cells are still
                                        // created.
                                        if (myField.F_ExFromWhere)
                                        {
                                            myLabel.Visible = false;
                                            myARxLabelB.Visible = false;
                                        }
                                        myCell.Controls.Add(myARxLabelB);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxLabelB.ClientID;

                                        break;
                                    #endregion
                                    #region labelt
                                    // labelt: a text box configured by setControl and then forced
                                    // read-only, so it is read-only whatever setControl set.
                                    case dtVS_FormFields.eControlType.labelt:
                                        ARxTextBox myARxLabelT = new ARxTextBox();
                                        myARxLabelT.ID = "lbt" + myField.F_FieldID.Trim();
                                        setControl(myARxLabelT, myField);
                                        myARxLabelT.ARxReadOnly = true;
                                        myCell.Controls.Add(myARxLabelT);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxLabelT.ClientID;

                                        break;
                                    #endregion
                                    #region label
                                    // labelc: shows the result of the field's SQL expression,
                                    // computed once while the form is built.
                                    case dtVS_FormFields.eControlType.labelc:
                                        ARxLabel myARxLabel = new ARxLabel();
                                        myARxLabel.ID = "lbc" + myField.F_FieldID.Trim();
                                        myARxLabel.Width = myField.F_ControlWidth;
                                        myARxLabel.ToolTip = myField.F_Tooltip;
                                        if ((myField.F_CtrlStyle != null)) myARxLabel.Attributes.Add("style", myField.F_CtrlStyle);
                                        try
                                        {
                                            //jeżeli poprawny select
                                            string cSql = "SELECT (" + (myField.F_ControlSource != "" ? myField.F_ControlSource : "''") + ") as x";
                                            // The expression is wrapped as 'SELECT (expr) as x',
                                            // so it must be a scalar expression or subquery. An
                                            // empty source becomes SELECT ('') and yields an empty
                                            // label. CreateParameters receives the finished SQL
                                            // text together with the flag set true, false, false,
                                            // true, true, true.
                                            SqlParameter[] myParam = CreateParameters(cSql, true, false, false, true, true, true);
                                            // In debug mode the parameters and the SQL are
                                            // recorded in the tracer under 'lbc{FieldID}_Load'.
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "lbc" + myField.F_FieldID.Trim() + "_Load");
                                            // A NULL result comes back as DBNull and prints as an
                                            // empty string. Any exception, including a null return
                                            // from ExecuteScalar, is swallowed by the empty catch,
                                            // which leaves the label text unset.
                                            myARxLabel.Text = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                        }
                                        catch (Exception) { }
                                        myARxLabel.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myARxLabel);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxLabel.ClientID;
                                        break;
                                    #endregion
                                    #region textbox
                                    // textbox: setControl applies all the common properties; only
                                    // the ID prefix 'txt' is specific to this case.
                                    case dtVS_FormFields.eControlType.textbox:
                                        ARxTextBox myARxTextBox = new ARxTextBox();
                                        myARxTextBox.ID = "txt" + myField.F_FieldID.Trim();
                                        setControl(myARxTextBox, myField);
                                        myCell.Controls.Add(myARxTextBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxTextBox.ClientID;
                                        break;
                                    #endregion
                                    #region numbertextbox
                                    // numbertextbox: the same pattern with ARxNumericBox and the
                                    // prefix 'ntx'.
                                    case dtVS_FormFields.eControlType.numbertextbox:
                                        ARxNumericBox myARxNumericTextBox = new ARxNumericBox();
                                        myARxNumericTextBox.ID = "ntx" + myField.F_FieldID.Trim();
                                        setControl(myARxNumericTextBox, myField);
                                        myCell.Controls.Add(myARxNumericTextBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxNumericTextBox.ClientID;
                                        break;
                                    #endregion
                                    #region datetimejq
                                    // datetimejq: after setControl, a non-empty F_ControlSource
                                    // names an eMaskType value, matched regardless of case. A name
                                    // that is not a member makes Enum.Parse throw, which ends the
                                    // whole build through the outer catch.
                                    case dtVS_FormFields.eControlType.datetimejq:
                                        ARxDateTimeEdit myARxDateTimeEdit = new ARxDateTimeEdit();
                                        myARxDateTimeEdit.ID = "dtj" + myField.F_FieldID.Trim();
                                        setControl(myARxDateTimeEdit, myField);
                                        myCell.Controls.Add(myARxDateTimeEdit);
                                        if (myField.F_ControlSource != null && myField.F_ControlSource != "")
                                            myARxDateTimeEdit.ARxMaskType = (eMaskType)Enum.Parse(typeof(eMaskType), myField.F_ControlSource, true);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDateTimeEdit.ClientID;
                                        break;
                                    #endregion
                                    #region datejq
                                    // datejq: here F_ControlSource names the calendar popup
                                    // position instead. It is parsed the same way and fails the
                                    // same way.
                                    case dtVS_FormFields.eControlType.datejq:
                                        ARxDateEdit myARxDateEdit = new ARxDateEdit();
                                        myARxDateEdit.ID = "dtx" + myField.F_FieldID.Trim();
                                        setControl(myARxDateEdit, myField);
                                        myCell.Controls.Add(myARxDateEdit);
                                        if (myField.F_ControlSource != null && myField.F_ControlSource != "")
                                            myARxDateEdit.ARxPopupPosition = (AjaxControlToolkit.CalendarPosition)Enum.Parse(typeof(AjaxControlToolkit.CalendarPosition), myField.F_ControlSource, true);

                                        // Autopostback for the date edit goes through a helper.
                                        // The control calls reload_{FieldID}, whose script clicks
                                        // an ARxButton in phpup, and that button's Click raises
                                        // Autopostback_event on the server.
                                        if (myField.F_Autopostback)
                                        {
                                            myARxDateEdit.ARxAutopostbackJS = "reload_" + myField.F_FieldID;

                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xdx" + myField.F_FieldID.Trim();
                                            // The helper button does not validate, so an
                                            // autopostback from the date edit is not held back by
                                            // required fields.
                                            myARxButton1.CausesValidation = false;
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            // Helper buttons live in phpup, outside the field
                                            // tables, so they are added even when the field's
                                            // wrapper table is hidden.
                                            phpup.Controls.Add(myARxButton1);

                                            // Unlike the popuptextbox case, this function text has
                                            // no leading newline; it is simply concatenated to the
                                            // other functions in jsGetParam.
                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }

                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDateEdit.ClientID;
                                        break;
                                    #endregion
                                    #region datejqstd
                                    // datejqstd: configured by hand instead of through setControl,
                                    // with view state disabled.
                                    case dtVS_FormFields.eControlType.datejqstd:
                                        ARxDateEditStd myARxDateEditStd = new ARxDateEditStd();
                                        myARxDateEditStd.ID = "dts" + myField.F_FieldID.Trim();
                                        myARxDateEditStd.EnableViewState = false;

                                        myARxDateEditStd.ReadOnly = myField.F_ReadOnly;
                                        myARxDateEditStd.Width = myField.F_ControlWidth;
                                        myARxDateEditStd.ToolTip = myField.F_Tooltip;
                                        // Required fields get the required background colour, but
                                        // the read-only colour is applied second, so a field that
                                        // is both shows the read-only colour.
                                        if (myField.F_Require) myARxDateEditStd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        if (myField.F_ReadOnly) myARxDateEditStd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        // A one-character F_TableName becomes the control's access
                                        // key; any other length leaves it unset. The same rule
                                        // recurs in many cases below.
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxDateEditStd.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxDateEditStd);
                                        // A validator is added only when the field is required and
                                        // editable.
                                        if (myField.F_Require & (!myField.F_ReadOnly))
                                        {
                                            myRFV = new RequiredFieldValidator();
                                            // The validator's ID is the control's ID plus 'rv'.
                                            // ControlToValidate takes the control's ClientID as
                                            // read at this moment, before the cell joins the page.
                                            myRFV.ID = myARxDateEditStd.ID + "rv";
                                            myRFV.Display = ValidatorDisplay.Dynamic;
                                            myRFV.ControlToValidate = myARxDateEditStd.ClientID;
                                            myRFV.ErrorMessage = "Pole wymagane";
                                            // The group is FormID, or FormID plus 'Z' for panel Z.
                                            // For example, FormID 'F12' gives 'F12' for a panel C
                                            // field and 'F12Z' for a panel Z field, matching the
                                            // groups on the standard buttons and on buttons of the
                                            // same panel.
                                            myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                            // VALID_TYPE chooses how the message appears: STXPNL
                                            // dynamic, STX static, and JQT hidden, with a callout
                                            // extender showing it instead. For any other value the
                                            // validator is not added to the cell, so no check
                                            // runs.
                                            switch (mySettings.VALID_TYPE)
                                            {
                                                case Configure.eValidatortype.STXPNL:
                                                    myRFV.Display = ValidatorDisplay.Dynamic;
                                                    myCell.Controls.Add(myRFV);
                                                    break;
                                                case Configure.eValidatortype.STX:
                                                    myRFV.Display = ValidatorDisplay.Static;
                                                    myCell.Controls.Add(myRFV);
                                                    break;
                                                case Configure.eValidatortype.JQT:
                                                    myRFV.Display = ValidatorDisplay.None;
                                                    myCell.Controls.Add(myRFV);
                                                    //JQ.....
                                                    AjaxControlToolkit.ValidatorCalloutExtender myRFVE = new AjaxControlToolkit.ValidatorCalloutExtender();
                                                    // The callout targets the validator by its ID.
                                                    myRFVE.TargetControlID = myRFV.ID;
                                                    // The extender's ID is the control's ID plus '_crv'.
                                                    // The extender and the validator sit in the same
                                                    // cell, so the validator's server ID is enough for
                                                    // the lookup.
                                                    myRFVE.ID = myARxDateEditStd.ID + "_crv";
                                                    myCell.Controls.Add(myRFVE);
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }

                                        myARxDateEditStd.Visible = myField.F_Visible;
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDateEditStd.ClientID;
                                        break;
                                    #endregion
                                    #region dropdownlist
                                    // dropdownlist: configured by setControl, then made 4 pixels
                                    // wider than F_ControlWidth.
                                    case dtVS_FormFields.eControlType.dropdownlist:
                                        ARxDropDownList myARxDropDownListX = new ARxDropDownList();
                                        myARxDropDownListX.ID = "ddl" + myField.F_FieldID.Trim();
                                        setControl(myARxDropDownListX, myField);
                                        myARxDropDownListX.Width = myField.F_ControlWidth + 4;
                                        // With a non-empty F_ControlSource, the items come from
                                        // that SQL query, run with parameters from
                                        // CreateParameters into a table named 't'.
                                        if (myField.F_ControlSource != "")
                                        {
                                            DataSet ds = new DataSet();
                                            try
                                            {

                                                SqlParameter[] myParam = CreateParameters(myField.F_ControlSource, false, false, false, true, true, true);
                                                if (myObject.myConfigure.InDebug)
                                                    myObject.Tracer.Add(myParam, myField.F_ControlSource, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, myField.F_ControlSource, ds, new string[] { "t" }, myParam);
                                                // DataSource is assigned, but the items are added by
                                                // hand below after Items.Clear. The first entry is
                                                // '< . . . >' with an empty value, which a
                                                // required-field validator treats as no selection.
                                                myARxDropDownListX.DataSource = ds.Tables[0];
                                                myARxDropDownListX.Items.Clear();
                                                myARxDropDownListX.Items.Add(new ListItem("< . . . >", ""));
                                                // Column rules per row. Two or more columns give the
                                                // value from column 0 and the text from column 1.
                                                // One column gives both from column 0. A non-null
                                                // third column becomes the option's style. For
                                                // example, the row (7, 'Open', 'color:red') yields
                                                // value 7, text Open and a style of color:red.
                                                foreach (DataRow myDataRow in ds.Tables[0].Rows)
                                                {
                                                    ListItem myListItem = null;
                                                    if (myDataRow.ItemArray.Length > 1)
                                                        myListItem = new ListItem(myDataRow[1].ToString(), myDataRow[0].ToString());
                                                    else
                                                        myListItem = new ListItem(myDataRow[0].ToString(), myDataRow[0].ToString());
                                                    if (myDataRow.ItemArray.Length > 2 && myDataRow[2] != DBNull.Value && myDataRow[2] != null)
                                                        myListItem.Attributes.Add("style", myDataRow[2].ToString());
                                                    myARxDropDownListX.Items.Add(myListItem);
                                                }
                                            }
                                            catch (Exception myException)
                                            {
                                                // Query failures are logged under
                                                // 'ddl{FieldID}_ListLoad'. Items added before the
                                                // failure stay in the list.
                                                myObject.myError.Add(myException, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                            }
                                        }
                                        // With autopostback, a change of selection posts back and
                                        // raises Autopostback_event. CausesValidation is turned
                                        // off so those postbacks skip validation.
                                        if (myField.F_Autopostback)
                                        {
                                            myARxDropDownListX.AutoPostBack = true;
                                            myARxDropDownListX.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myARxDropDownListX.CausesValidation = false;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxDropDownListX.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxDropDownListX);
                                        //dodaj wymagalnośc
                                        myRFV = new RequiredFieldValidator();
                                        myRFV.ID = myARxDropDownListX.ID + "rv";
                                        myRFV.Display = ValidatorDisplay.Dynamic;
                                        myRFV.ControlToValidate = myARxDropDownListX.ClientID;
                                        myRFV.ErrorMessage = "Pole wymagane";
                                        myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        switch (mySettings.VALID_TYPE)
                                        {
                                            case Configure.eValidatortype.STXPNL:
                                                myRFV.Display = ValidatorDisplay.Dynamic;
                                                myCell.Controls.Add(myRFV);
                                                break;
                                            case Configure.eValidatortype.STX:
                                                myRFV.Display = ValidatorDisplay.Static;
                                                myCell.Controls.Add(myRFV);
                                                break;
                                            case Configure.eValidatortype.JQT:
                                                myRFV.Display = ValidatorDisplay.None;
                                                myCell.Controls.Add(myRFV);
                                                //JQ.....
                                                AjaxControlToolkit.ValidatorCalloutExtender myRFVE = new AjaxControlToolkit.ValidatorCalloutExtender();
                                                myRFVE.TargetControlID = myRFV.ID;
                                                myRFVE.ID = myARxDropDownListX.ID + "_crv";
                                                myCell.Controls.Add(myRFVE);
                                                break;
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDropDownListX.ClientID;
                                        break;
                                    #endregion
                                    #region dropdown
                                    // dropdown: an ARxDropDown configured by hand. Required and
                                    // read-only states are passed to the control through
                                    // ARxRequire, ARxReadOnly and the two colour properties, and
                                    // no validator is created.
                                    case dtVS_FormFields.eControlType.dropdown:
                                        ARxDropDown myARxDropDown = new ARxDropDown();
                                        myARxDropDown.ID = "d2l" + myField.F_FieldID.Trim();
                                        myARxDropDown.ARxReadOnly = myField.F_ReadOnly;
                                        myARxDropDown.Width = myField.F_ControlWidth;
                                        myARxDropDown.ToolTip = myField.F_Tooltip;
                                        myARxDropDown.CssClass = "txt";
                                        if (myField.F_ControlSource != "")
                                        {
                                            DataSet ds = new DataSet();
                                            try
                                            {
                                                // Items load as for dropdownlist but without the
                                                // third, style column; failures are logged and the
                                                // list keeps what it already had.
                                                SqlParameter[] myParam = CreateParameters(myField.F_ControlSource, false, false, false, true, true, true);
                                                if (myObject.myConfigure.InDebug)
                                                    myObject.Tracer.Add(myParam, myField.F_ControlSource, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, myField.F_ControlSource, ds, new string[] { "t" }, myParam);
                                                myARxDropDown.DataSource = ds.Tables[0];
                                                myARxDropDown.Items.Clear();
                                                myARxDropDown.Items.Add(new ListItem("< . . . >", ""));
                                                foreach (DataRow myDataRow in ds.Tables[0].Rows)
                                                {
                                                    if (myDataRow.ItemArray.Length > 1)
                                                        myARxDropDown.Items.Add(new ListItem(myDataRow[1].ToString(), myDataRow[0].ToString()));
                                                    else
                                                        myARxDropDown.Items.Add(new ListItem(myDataRow[0].ToString(), myDataRow[0].ToString()));

                                                }
                                            }
                                            catch (Exception myException)
                                            {
                                                myObject.myError.Add(myException, "d2l" + myField.F_FieldID.Trim() + "_ListLoad");
                                            }
                                        }

                                        myARxDropDown.ARxRequire = myField.F_Require;
                                        myARxDropDown.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myARxDropDown.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);

                                        if (myField.F_Autopostback)
                                        {
                                            myARxDropDown.AutoPostBack = true;
                                            myARxDropDown.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myARxDropDown.Visible = myField.F_Visible;

                                        myARxDropDown.CausesValidation = false;

                                        myCell.Controls.Add(myARxDropDown);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDropDown.ClientID;
                                        break;
                                    #endregion
                                    #region ddldepend
                                    // ddldepend: no query runs here, so the list starts with
                                    // whatever setControl leaves. View state is enabled so items
                                    // put into it during a request survive postbacks. It gets the
                                    // same validator treatment as dropdownlist.
                                    case dtVS_FormFields.eControlType.ddldepend:
                                        ARxDropDownList myARxDropDownDepend = new ARxDropDownList();

                                        myARxDropDownDepend.ID = "ddd" + myField.F_FieldID.Trim();
                                        setControl(myARxDropDownDepend, myField);
                                        myARxDropDownDepend.EnableViewState = true;
                                        myARxDropDownDepend.Width = myField.F_ControlWidth + 4;
                                        myARxDropDownDepend.CausesValidation = false;
                                        myCell.Controls.Add(myARxDropDownDepend);
                                        //dodaj wymagalnośc
                                        myRFV = new RequiredFieldValidator();
                                        myRFV.ID = myARxDropDownDepend.ID + "rv";
                                        myRFV.Display = ValidatorDisplay.Dynamic;
                                        myRFV.ControlToValidate = myARxDropDownDepend.ClientID;
                                        myRFV.ErrorMessage = "Pole wymagane";
                                        myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        switch (mySettings.VALID_TYPE)
                                        {
                                            case Configure.eValidatortype.STXPNL:
                                                myRFV.Display = ValidatorDisplay.Dynamic;
                                                myCell.Controls.Add(myRFV);
                                                break;
                                            case Configure.eValidatortype.STX:
                                                myRFV.Display = ValidatorDisplay.Static;
                                                myCell.Controls.Add(myRFV);
                                                break;
                                            case Configure.eValidatortype.JQT:
                                                myRFV.Display = ValidatorDisplay.None;
                                                myCell.Controls.Add(myRFV);
                                                //JQ.....
                                                AjaxControlToolkit.ValidatorCalloutExtender myRFVE = new AjaxControlToolkit.ValidatorCalloutExtender();
                                                myRFVE.TargetControlID = myRFV.ID;
                                                myRFVE.ID = myARxDropDownDepend.ID + "_crv";
                                                myCell.Controls.Add(myRFVE);
                                                break;
                                        }
                                        if (myField.F_Autopostback)
                                        {
                                            myARxDropDownDepend.AutoPostBack = true;
                                            myARxDropDownDepend.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDropDownDepend.ClientID;
                                        break;
                                    #endregion
                                    #region dropdlist
                                    // dropdlist: an ARxDropDown with view state enabled and no
                                    // items loaded here. The required state is expressed only
                                    // through ARxRequire.
                                    case dtVS_FormFields.eControlType.dropdlist:
                                        ARxDropDown myARxDropDlist = new ARxDropDown();
                                        myARxDropDlist.ID = "d2d" + myField.F_FieldID.Trim();
                                        myARxDropDlist.EnableViewState = true;
                                        myARxDropDlist.ARxReadOnly = myField.F_ReadOnly;
                                        myARxDropDlist.Width = myField.F_ControlWidth;
                                        myARxDropDlist.ToolTip = myField.F_Tooltip;
                                        myARxDropDlist.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myARxDropDlist.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        myARxDropDlist.ARxRequire = myField.F_Require;
                                        myARxDropDlist.Visible = myField.F_Visible;

                                        myARxDropDlist.CausesValidation = false;
                                        myCell.Controls.Add(myARxDropDlist);
                                        if (myField.F_Autopostback)
                                        {
                                            myARxDropDlist.AutoPostBack = true;
                                            myARxDropDlist.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxDropDlist.ClientID;
                                        break;
                                    #endregion
                                    #region checkb
                                    // checkb: a check box list sized through ARxWidth and
                                    // ARxHeight rather than Width and Height.
                                    case dtVS_FormFields.eControlType.checkb:
                                        ARxCheckBoxList myARxCheckBox = new ARxCheckBoxList();
                                        myARxCheckBox.ID = "chl" + myField.F_FieldID.Trim();
                                        myARxCheckBox.EnableViewState = true;
                                        myARxCheckBox.ARxReadOnly = myField.F_ReadOnly;
                                        myARxCheckBox.ARxWidth = myField.F_ControlWidth;
                                        myARxCheckBox.ARxHeight = myField.F_ControlHeight;
                                        myARxCheckBox.ToolTip = myField.F_Tooltip;
                                        myARxCheckBox.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myARxCheckBox.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        myARxCheckBox.ARxRequire = myField.F_Require;
                                        myARxCheckBox.Visible = myField.F_Visible;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxCheckBox.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxCheckBox);
                                        // When the field is required and editable, the validator
                                        // gets no ID of its own and ignores VALID_TYPE; it is
                                        // added with dynamic display.
                                        if (myField.F_Require && (!myField.F_ReadOnly))
                                        {
                                            myRFV = new RequiredFieldValidator();
                                            myRFV.Display = ValidatorDisplay.Dynamic;
                                            myRFV.ControlToValidate = myARxCheckBox.ClientID;
                                            myRFV.ErrorMessage = "Pole wymagane";
                                            myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                            myCell.Controls.Add(myRFV);
                                        }
                                        if (myField.F_Autopostback)
                                        {
                                            myARxCheckBox.AutoPostBack = true;
                                            myARxCheckBox.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxCheckBox.ClientID;
                                        break;
                                    #endregion
                                    #region popuptextbox
                                    // popuptextbox: F_ControlSource has the form
                                    // 'target[,lock];rest'. The first item of the first segment is
                                    // the popup target, a second item of '1' locks the box, and
                                    // everything after the first ';' is passed through. For
                                    // example, 'F55,1;a=1;b=2' gives target F55, locked, rest
                                    // 'a=1;b=2'.
                                    case dtVS_FormFields.eControlType.popuptextbox:
                                        ARxTextBoxPopup myARxTextBoxPopup = new ARxTextBoxPopup();
                                        myARxTextBoxPopup.ID = "pup" + myField.F_FieldID.Trim();
                                        setControl(myARxTextBoxPopup, myField);
                                        // getPopupSize reads the popup height and width from the
                                        // same F_ControlSource into the shared heigth and width
                                        // variables.
                                        getPopupSize(myField.F_ControlSource, out heigth, out width);
                                        // A click calls {ClientID}modal2 with the target, the rest
                                        // string, the element to fill ({ClientID}_{box ClientID}),
                                        // a query tail of FormID, T, A and FLD, and the size. A
                                        // carries the FieldID only with autopostback, e.g.
                                        // '&A=CUST'; otherwise it is '&A='.
                                        myARxTextBoxPopup.ARxOnClick = this.ClientID + "modal2('" + myField.F_ControlSource.Split(';')[0].Split(',')[0] + "','" + (myField.F_ControlSource.Length > myField.F_ControlSource.Split(';')[0].Length ? myField.F_ControlSource.Substring(myField.F_ControlSource.Split(';')[0].Length + 1) : "") +
                                            "', '" + this.ClientID + "_" + myARxTextBoxPopup.ClientID + "','" + FormID + "&T=" + this.ClientID + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "&FLD=" + myField.F_FieldID + "'," + width + "," + heigth + ");";
                                        //locked
                                        if (myField.F_ControlSource.Split(';')[0].Split(',').Length > 1)
                                            if (myField.F_ControlSource.Split(';')[0].Split(',')[1] == "1")
                                                myARxTextBoxPopup.ARxLocked = true;

                                        // With autopostback, a helper button 'xxx{FieldID}' and a
                                        // reload_{FieldID} function are added, so calling
                                        // reload_{FieldID} on the client raises
                                        // Autopostback_event.
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xxx" + myField.F_FieldID.Trim();
                                            myARxButton1.CausesValidation = false;
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("\nfunction reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }

                                        myCell.Controls.Add(myARxTextBoxPopup);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxTextBoxPopup.ClientID;
                                        break;
                                    #endregion
                                    #region popuptextbox2
                                    // popuptextbox2: instead of a separate window, a click opens
                                    // an in-page overlay. It uses three elements looked up by this
                                    // control's ClientID plus 'dpu2' (box), 'ifr' (iframe) and
                                    // 'dpu2Master' (page mask).
                                    case dtVS_FormFields.eControlType.popuptextbox2:
                                        ARxTextBoxPopup myARxTextBoxPopup2 = new ARxTextBoxPopup();
                                        myARxTextBoxPopup2.ID = "pu2" + myField.F_FieldID.Trim();
                                        setControl(myARxTextBoxPopup2, myField);
                                        if (myField.F_ControlSource.Split(';')[0].Split(',').Length > 1)
                                            if (myField.F_ControlSource.Split(';')[0].Split(',')[1] == "1")
                                                myARxTextBoxPopup2.ARxLocked = true;
                                        getPopupSize(myField.F_ControlSource, out heigth, out width);

                                        StringBuilder myOnClick2 = new StringBuilder();
                                        // The JS variables are named after the text box's ClientID
                                        // with the suffixes '', 'if', 'Master' and 'src'.
                                        myOnClick2.Append("var ").Append(myARxTextBoxPopup2.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2');");
                                        myOnClick2.Append("var ").Append(myARxTextBoxPopup2.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        myOnClick2.Append("var ").Append(myARxTextBoxPopup2.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");

                                        // The iframe source is popup3.aspx with KTO (this form),
                                        // FID (the target), FLD, co (the element to fill), T, ret
                                        // (the text after the first ';'), A and wnp.
                                        myOnClick2.Append("var ").Append(myARxTextBoxPopup2.ClientID).Append("src='popup3.aspx?KTO=").Append(FormID).Append("&FID=").Append(myField.F_ControlSource.Split(';')[0].Split(',')[0]);
                                        myOnClick2.Append("&FLD=").Append(myField.F_FieldID).Append("&co=").Append(this.ClientID).Append("_").Append(myARxTextBoxPopup2.ClientID);
                                        myOnClick2.Append("&T=").Append(this.ClientID).Append("&ret=").Append(myField.F_ControlSource.Length > myField.F_ControlSource.Split(';')[0].Length ? myField.F_ControlSource.Substring(myField.F_ControlSource.Split(';')[0].Length + 1) : "");
                                        // wnp closes the JS string and appends window.name and the
                                        // output of {ClientID}getParam(). For example, window name
                                        // 'W1' and getParam '&cust=42' give '&wnp=W1&cust=42',
                                        // which passes the registered field values to the popup.
                                        myOnClick2.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "").Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");

                                        // The mask is stretched to the full page size from
                                        // getPageSize before it is shown.
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");

                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("Master.style.display='block';");

                                        // The box is as wide as the popup and 22 pixels taller
                                        // than the iframe, centred in the visible area. left =
                                        // clientWidth/2 + horizontal scroll - width/2, e.g. 1200/2
                                        // + 0 - 600/2 = 300px; top uses height the same way.
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append(".style.width='").Append(width).Append("px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append(".style.height='").Append(heigth + 22).Append("px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(width).Append("/2)) + 'px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(heigth).Append("/2)) + 'px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("if.style.width='").Append(width).Append("px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("if.style.height='").Append(heigth).Append("px';");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append(".style.display='block'; ");
                                        // showWB is called on the iframe's current document before
                                        // the new src is set. The iframe window is given the
                                        // parent's window.name, which the frame keeps across its
                                        // navigation.
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("if.contentWindow.showWB();");
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("if.contentWindow.name=window.name;");
                                        // The src is assigned last, so the page starts loading
                                        // only after the overlay is sized and shown.
                                        myOnClick2.Append(myARxTextBoxPopup2.ClientID).Append("if.src = ").Append(myARxTextBoxPopup2.ClientID).Append("src;");
                                        myARxTextBoxPopup2.ARxOnClick = myOnClick2.ToString();

                                        // Autopostback helper 'xx2{FieldID}' and its reload_
                                        // function, wired as in the other popup text box.
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xx2" + myField.F_FieldID.Trim();
                                            myARxButton1.CausesValidation = false;
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }

                                        myCell.Controls.Add(myARxTextBoxPopup2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxTextBoxPopup2.ClientID;
                                        break;
                                    #endregion
                                    #region multitextbox
                                    // multitextbox: an F_ControlSource of '1' turns wrapping off;
                                    // any other value, including empty, keeps it on. Wrap is set
                                    // before setControl, and the height after it.
                                    case dtVS_FormFields.eControlType.multitextbox:
                                        ARxTextMulti myARxTextMulti = new ARxTextMulti();
                                        myARxTextMulti.ID = "mtx" + myField.F_FieldID.Trim();
                                        myARxTextMulti.Wrap = myField.F_ControlSource == "1" ? false : true;
                                        setControl(myARxTextMulti, myField);
                                        // A configured height of 0 falls back to 50.
                                        myARxTextMulti.ARxHeight = myField.F_ControlHeight == 0 ? 50 : myField.F_ControlHeight;
                                        myCell.Controls.Add(myARxTextMulti);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxTextMulti.ClientID;
                                        break;
                                    #endregion
                                    #region checkbox
                                    // checkbox: the caption moves into the check box's own text
                                    // and the caption label is emptied, so the text appears once,
                                    // beside the box.
                                    case dtVS_FormFields.eControlType.checkbox:
                                        ARxCheckBox myARxCheckBoxX = new ARxCheckBox();
                                        myARxCheckBoxX.ID = "chk" + myField.F_FieldID.Trim();
                                        myARxCheckBoxX.ARxReadOnly = myField.F_ReadOnly;
                                        myARxCheckBoxX.Text = myField.F_Caption;
                                        myLabel.Text = "";
                                        myARxCheckBoxX.ARxWidth = myField.F_ControlWidth;
                                        if (myField.F_Autopostback)
                                        {
                                            myARxCheckBoxX.CausesValidation = myField.F_Require;
                                            myARxCheckBoxX.AutoPostBack = true;
                                            myARxCheckBoxX.CheckedChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myARxCheckBoxX.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myARxCheckBoxX.ARxTooltip = myField.F_Tooltip;
                                        myARxCheckBoxX.Visible = myField.F_Visible;
                                        myARxCheckBoxX.CausesValidation = false;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxCheckBoxX.AccessKey = myField.F_TableName;
                                        // ARxAlign is set only for the exact lowercase values
                                        // 'left' and 'right', even though the parse itself ignores
                                        // case.
                                        if (myField.F_CaptionAlign == "left" || myField.F_CaptionAlign == "right") myARxCheckBoxX.ARxAlign = (ARxControlTextAlign)Enum.Parse(typeof(ARxControlTextAlign), myField.F_CaptionAlign, true);
                                        myCell.Controls.Add(myARxCheckBoxX);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxCheckBoxX.ClientID;
                                        break;
                                    #endregion
                                    #region htmlfull + htmlsimplified (edytor html, kontrola json FCK)
                                    // htmlfull: a rich text editor. F_ControlSource names the
                                    // toolbar set, with 'Default' used when it is empty; width,
                                    // height and visibility come from the field.
                                    case dtVS_FormFields.eControlType.htmlfull:
                                        FredCK.FCKeditorV2.FCKeditor myFCKeditor = new FredCK.FCKeditorV2.FCKeditor();
                                        myFCKeditor.EnableViewState = true;
                                        myFCKeditor.ID = "wrd" + myField.F_FieldID.Trim();
                                        myFCKeditor.BasePath = "~/";
                                        myFCKeditor.Width = myField.F_ControlWidth;
                                        myFCKeditor.Height = myField.F_ControlHeight;
                                        myFCKeditor.Visible = myField.F_Visible;
                                        myFCKeditor.ToolbarSet = myField.F_ControlSource != "" ? myField.F_ControlSource : "Default";
                                        myCell.Controls.Add(myFCKeditor);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myFCKeditor.ClientID;

                                        // Registers a submit-time call to FCKUpdateLinkedField
                                        // with '{ClientID}_{editor ClientID}'. The key includes
                                        // the trimmed FieldID, so each editor on the form
                                        // registers its own statement.
                                        ScriptManager.RegisterOnSubmitStatement(this, myFCKeditor.GetType(), "editor" + myField.F_FieldID.Trim(), "FCKUpdateLinkedField('" + this.ClientID + "_" + myFCKeditor.ClientID + "');");

                                        break;
                                    #endregion
                                    #region fileb
                                    // fileb: a file control served by GetFile.aspx, with O=E for
                                    // the popup page and O=G for fetching.
                                    case dtVS_FormFields.eControlType.fileb:
                                        ARxFile myARxFile = new ARxFile();
                                        myARxFile.ID = "fib" + myField.F_FieldID.Trim();
                                        myARxFile.PopupPage = "GetFile.aspx?O=E";
                                        myARxFile.GetFilePage = "GetFile.aspx?O=G";
                                        // A non-empty F_ControlSource is evaluated as 'SELECT
                                        // (expr) X' to produce the file path. CreateParameters
                                        // gets a flag set with the third flag true here. Failures
                                        // are logged under 'fib{FieldID}_PathGen' and leave the
                                        // path unset.
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fib" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myARxFile.ARxFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fib" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myARxFile.Visible = myField.F_Visible;
                                        myARxFile.ARxWidth = myField.F_ControlWidth;
                                        myCell.Controls.Add(myARxFile);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxFile.ClientID;
                                        break;
                                    #endregion
                                    #region fileb2
                                    // fileb2: the same path query with ARxFile2 served by
                                    // FileMan.aspx. It also receives RPTPath as the temporary file
                                    // path and honours F_ReadOnly.
                                    case dtVS_FormFields.eControlType.fileb2:
                                        ARxFile2 myARxFile2 = new ARxFile2();
                                        myARxFile2.ID = "fi2" + myField.F_FieldID.Trim();
                                        myARxFile2.PopupPage = "FileMan.aspx?O=E";
                                        myARxFile2.GetFilePage = "FileMan.aspx?O=G";
                                        myARxFile2.ARxTMPFilePath = mySettings.RPTPath;
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fi2" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myARxFile2.ARxFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fi2" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myARxFile2.Visible = myField.F_Visible;
                                        myARxFile2.ARxWidth = myField.F_ControlWidth;
                                        myARxFile2.ARxReadOnly = myField.F_ReadOnly;
                                        myCell.Controls.Add(myARxFile2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxFile2.ClientID;
                                        break;
                                    #endregion
                                    #region fileb3
                                    // fileb3: the same wiring as fileb2, with ARxFile3 and the
                                    // prefix 'fi3'.
                                    case dtVS_FormFields.eControlType.fileb3:
                                        ARxFile3 myARxFile3 = new ARxFile3();
                                        myARxFile3.ID = "fi3" + myField.F_FieldID.Trim();
                                        myARxFile3.PopupPage = "FileMan.aspx?O=E";
                                        myARxFile3.GetFilePage = "FileMan.aspx?O=G";
                                        myARxFile3.ARxTMPFilePath = mySettings.RPTPath;
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fi3" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myARxFile3.ARxFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fi3" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myARxFile3.Visible = myField.F_Visible;
                                        myARxFile3.ARxWidth = myField.F_ControlWidth;
                                        myARxFile3.ARxReadOnly = myField.F_ReadOnly;
                                        myCell.Controls.Add(myARxFile3);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxFile3.ClientID;
                                        break;
                                    #endregion
                                    #region hidden
                                    // hidden: setControl configures the field, the caption is
                                    // hidden, and the hidden field is set visible so it still
                                    // renders, unless F_Visible has hidden the wrapper table.
                                    case dtVS_FormFields.eControlType.hidden:
                                        ARxHiddenField myARxHiddenField = new ARxHiddenField();
                                        myARxHiddenField.ID = "htx" + myField.F_FieldID.Trim();
                                        setControl(myARxHiddenField, myField);
                                        myLabel.Visible = false; myARxHiddenField.Visible = true;
                                        myCell.Controls.Add(myARxHiddenField);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxHiddenField.ClientID;
                                        break;
                                    #endregion
                                    #region maskedit
                                    // maskedit: ARxMaskBox, configured entirely by setControl.
                                    case dtVS_FormFields.eControlType.maskedit:
                                        ARxMaskBox myARxMaskBox = new ARxMaskBox();
                                        myARxMaskBox.ID = "tme" + myField.F_FieldID.Trim();
                                        setControl(myARxMaskBox, myField);
                                        myCell.Controls.Add(myARxMaskBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxMaskBox.ClientID;
                                        break;
                                    #endregion
                                    #region htmlsimple
                                    // htmlsimple: ARxHTMLEditor, configured entirely by
                                    // setControl.
                                    case dtVS_FormFields.eControlType.htmlsimple:
                                        ARxHTMLEditor myARxHTMLEditor = new ARxHTMLEditor();
                                        myARxHTMLEditor.ID = "htm" + myField.F_FieldID.Trim();
                                        setControl(myARxHTMLEditor, myField);
                                        myCell.Controls.Add(myARxHTMLEditor);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxHTMLEditor.ClientID;
                                        break;
                                    #endregion
                                    #region repeater
                                    // repeater: only width, tooltip and visibility are taken from
                                    // the field; no data is bound here.
                                    case dtVS_FormFields.eControlType.repeater:
                                        ARxRepeater myARxRepeater = new ARxRepeater();
                                        myARxRepeater.ID = "rpr" + myField.F_FieldID.Trim();
                                        myARxRepeater.ARxWidth = myField.F_ControlWidth;
                                        myARxRepeater.ARxTooltip = myField.F_Tooltip;
                                        myARxRepeater.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myARxRepeater);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxRepeater.ClientID;
                                        break;
                                    #endregion
                                    #region chart ver 1
                                    // chart: view state off and caching on. The loading text is
                                    // the Watting_3 language message followed by a space.
                                    case dtVS_FormFields.eControlType.chart:
                                        OpenFlashChart.OpenFlashChartControl myARxChart = new OpenFlashChart.OpenFlashChartControl();
                                        myARxChart.ID = "cha" + myField.F_FieldID.Trim();
                                        myARxChart.EnableViewState = false;
                                        myARxChart.EnableCache = true;

                                        myARxChart.LoadingMsg = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.Watting_3 /*Loading*/) + " ";
                                        // A width or height of 0 means 100%; other values are
                                        // pixels, e.g. 400 gives '400px'.
                                        if (myField.F_ControlWidth == 0) myARxChart.Width = "100%";
                                        else myARxChart.Width = (myField.F_ControlWidth).ToString() + "px";
                                        // In debug mode the next statement appends a JSON link to
                                        // the caption, opening chd.aspx with FID, FLD and D=1.
                                        myARxChart.Height = myField.F_ControlHeight != 0 ? (myField.F_ControlHeight).ToString() + "px" : "100%";
                                        //dla developerów
                                        if (myObject.myConfigure.InDebug)

                                            myLabel.Text = myLabel.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('chd.aspx?FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&D=1',800,630);\" >JSON</a>";

                                        myARxChart.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myARxChart);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxChart.ClientID;
                                        break;

                                    #endregion
                                    #region colorpicker
                                    // colorpicker: only the ID and the access key are set. The
                                    // caption stays visible, and no width, tooltip or visibility
                                    // comes from the field.
                                    case dtVS_FormFields.eControlType.colorpicker:
                                        ARxColorPicker myARxColorPicker = new ARxColorPicker();
                                        myARxColorPicker.ID = "cor" + myField.F_FieldID.Trim();
                                        myLabel.Visible = true;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxColorPicker.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxColorPicker);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxColorPicker.ClientID;
                                        break;
                                    #endregion

                                }

                            }
                            else //wersja dla button
                            {
                                #region Define
                                // Button types reuse the wrapper table with the same ID, float and
                                // padding rules but have no caption cell; the caption becomes the
                                // button's text or image.
                                myTable = new Table(); myTable.ID = "tab" + myField.F_FieldID.Trim();
                                myTable.Visible = myField.F_Visible;   //dodane do ukrywania kontrolki
                                myTable.Attributes.Add("style", "float:left;");
                                myTable.CellPadding = mySettings.CellPadding;
                                myTable.CellSpacing = mySettings.CellSpacing;
                                if (lDebug)
                                    myTable.CssClass = "ARxT2Debug";
                                else
                                    myTable.CssClass = "ARxT2";
                                //*****************************************************
                                myRow = new TableRow();
                                myCell = new TableCell();
                                #endregion
                                #region create tooltiphint

                                // The hint prefix is filled only for administrators: a FieldID
                                // line and a ControlType line, followed by a blank line.
                                String hintTextPrefix = "";

                                //tooltip dla AR
                                //*********************************
                                if (lIsSA)
                                {
                                    hintTextPrefix = "FieldID = " + myField.F_FieldID + System.Environment.NewLine +
                                        "ControlType = " + myField.F_ControlType + System.Environment.NewLine;

                                    hintTextPrefix += System.Environment.NewLine;
                                }
                                String myTextHint = "";
                                // With JQUERY_TIP on and a prefix present, the hint is
                                // caption|prefix|tooltip with line breaks turned into '|'. Caption
                                // 'Save', FieldID 'B1', type 'button' and tooltip 'Stores' give
                                // 'Save|FieldID = B1|ControlType = button||Stores'. Otherwise the
                                // hint is prefix plus tooltip, which for ordinary users is the
                                // tooltip alone.
                                if (Configure.JQUERY_TIP & hintTextPrefix != "")
                                    myTextHint = (myField.F_Caption + "|" + hintTextPrefix + myField.F_Tooltip).Replace(System.Environment.NewLine, "|");
                                else
                                    myTextHint = hintTextPrefix + myField.F_Tooltip;

                                #endregion
                                //*****************************************************
                                switch (myField.F_ControlType_)
                                {
                                    #region button
                                    // button: a server button with one-click blocking. Read-only
                                    // disables it, F_Require decides whether it validates,
                                    // F_ValidateErrMessage is its confirm text, and its group
                                    // follows the panel rule of FormID or FormID plus 'Z'.
                                    case dtVS_FormFields.eControlType.button:
                                        ARxButton myARxButton = new ARxButton();
                                        myARxButton.ID = "btn" + myField.F_FieldID.Trim();
                                        myARxButton.ARxOneClick = true;
                                        myARxButton.Text = myField.F_Caption;
                                        myARxButton.Width = myField.F_ControlWidth;
                                        myARxButton.Enabled = !myField.F_ReadOnly;
                                        myARxButton.Visible = myField.F_Visible;
                                        myARxButton.ARxOneClick = true;  //dodanie blokowania zakończenia przetwarzania
                                        myARxButton.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myARxButton.CausesValidation = myField.F_Require;
                                        myARxButton.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxButton.ToolTip = myTextHint;
                                        myARxButton.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButton.AccessKey = myField.F_TableName;
                                        // F_EditOnGrid replaces the server click with a modal
                                        // confirmation. One-click is turned off and ARxNoClick is
                                        // set, and a ModalPopupExtender shows pnlConfirm with
                                        // pnlConfirmHeader as drag handle and btnConfirmCancel as
                                        // cancel. btn_Click is attached only in the else branch.
                                        if (myField.F_EditOnGrid)
                                        {
                                            myARxButton.ARxOneClick = false;
                                            myARxButton.ARxNoClick = true;
                                            AjaxControlToolkit.ModalPopupExtender myMPEX = new AjaxControlToolkit.ModalPopupExtender();
                                            myMPEX.ID = myARxButton.ID + "_mex";
                                            myMPEX.TargetControlID = myARxButton.ID;
                                            // pnlConfirm, pnlConfirmHeader and btnConfirmCancel
                                            // are referenced by their server IDs and belong to
                                            // this control.
                                            myMPEX.PopupControlID = pnlConfirm.ID;
                                            myMPEX.BackgroundCssClass = "modalBackground";
                                            myMPEX.PopupDragHandleControlID = pnlConfirmHeader.ID;
                                            myMPEX.CancelControlID = btnConfirmCancel.ID;
                                            myMPEX.DropShadow = true;
                                            myCell.Controls.Add(myMPEX);
                                        }
                                        else
                                            myARxButton.Click += new System.EventHandler(this.btn_Click);
                                        myCell.Controls.Add(myARxButton);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButton.ClientID;
                                        break;
                                    #endregion
                                    #region buttonh
                                    // buttonh: a client-only button that opens F_ControlSource in
                                    // a new window, after a confirm when a message is configured.
                                    case dtVS_FormFields.eControlType.buttonh:
                                        ARxButtonHTML myARxButtonH = new ARxButtonHTML();
                                        myARxButtonH.ID = "bth" + myField.F_FieldID.Trim();
                                        myARxButtonH.ARxText = myField.F_Caption;
                                        myARxButtonH.Width = myField.F_ControlWidth;
                                        myARxButtonH.Enabled = !myField.F_ReadOnly;
                                        myARxButtonH.Visible = myField.F_Visible;
                                        myARxButtonH.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonH.AccessKey = myField.F_TableName;

                                        if (myField.F_ValidateErrMessage != "")
                                            myARxButtonH.ARxOnClick = "if (confirm('" + myField.F_ValidateErrMessage + "')) { window.open('" + myField.F_ControlSource + "'); return true;}";
                                        else
                                            myARxButtonH.ARxOnClick = "window.open('" + myField.F_ControlSource + "');";

                                        myARxButtonH.ToolTip = myTextHint;
                                        // Administrators get ARxDebugScr. A Ctrl-click opens Admin
                                        // for this field and returns false, so the button's normal
                                        // action is skipped. The same script is added to many
                                        // button types below.
                                        if (lIsSA)
                                            myARxButtonH.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        myCell.Controls.Add(myARxButtonH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonH.ClientID;
                                        break;
                                    #endregion
                                    #region buttonr
                                    // buttonr: opens SimpleReport.aspx at 650 by 400. WHO is
                                    // window.name immediately followed by myObject._FormID, so
                                    // 'W1' and 'F9' give WHO=W1F9; FID and FLD follow.
                                    case dtVS_FormFields.eControlType.buttonr:
                                        ARxButtonHTML myARxButtonR = new ARxButtonHTML();
                                        myARxButtonR.ID = "btr" + myField.F_FieldID.Trim();
                                        myARxButtonR.ARxText = myField.F_Caption;
                                        myARxButtonR.Width = myField.F_ControlWidth;
                                        myARxButtonR.Enabled = !myField.F_ReadOnly;
                                        myARxButtonR.Visible = myField.F_Visible;
                                        myARxButtonR.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxButtonR.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);}";
                                        else
                                            myARxButtonR.ARxOnClick = (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);";
                                        myARxButtonR.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonR.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonR.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonR);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonR.ClientID;
                                        break;
                                    #endregion
                                    #region buttonsh
                                    // buttonsh: opens SimplePopup.aspx for the form named by
                                    // Options_GetFormID, sized by getFormSize for that form and
                                    // the logged-in user.
                                    case dtVS_FormFields.eControlType.buttonsh:
                                        ARxButtonHTML myARxButtonSH = new ARxButtonHTML();
                                        myARxButtonSH.ID = "btf" + myField.F_FieldID.Trim();
                                        myARxButtonSH.ARxText = myField.F_Caption;
                                        myARxButtonSH.Width = myField.F_ControlWidth;
                                        myARxButtonSH.Enabled = !myField.F_ReadOnly;
                                        myARxButtonSH.Visible = myField.F_Visible;
                                        myARxButtonSH.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;

                                        // iHeight and iWidth, and myQSC below, are declared in
                                        // this case but share the scope of the switch block. Later
                                        // cases reuse them and assign them before each use.
                                        int iHeight, iWidth;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        // A non-empty Options_QSC is Base64-encoded and sent as
                                        // 'QSC=' plus the encoded text; an empty one adds nothing.
                                        String myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode( myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxButtonSH.ARxOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ")};";
                                        else
                                            myARxButtonSH.ARxOnClick = "javascript:" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ");";
                                        // Autopostback helper 'xtf{FieldID}' and its reload_
                                        // function, so client code can raise Autopostback_event.
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xtf" + myField.F_FieldID.Trim();
                                            myARxButton1.CausesValidation = false;
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxButtonSH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonSH.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonSH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonSH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonSH.ClientID;
                                        break;
                                    #endregion
                                    #region buttonlh
                                    // buttonlh: the same as buttonsh, but it opens
                                    // SimpleCalendar.aspx.
                                    case dtVS_FormFields.eControlType.buttonlh:
                                        ARxButtonHTML myARxButtonLH = new ARxButtonHTML();
                                        myARxButtonLH.ID = "btl" + myField.F_FieldID.Trim();
                                        myARxButtonLH.ARxText = myField.F_Caption;
                                        myARxButtonLH.Width = myField.F_ControlWidth;
                                        myARxButtonLH.Enabled = !myField.F_ReadOnly;
                                        myARxButtonLH.Visible = myField.F_Visible;
                                        myARxButtonLH.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxButtonLH.ARxOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ")};";
                                        else
                                            myARxButtonLH.ARxOnClick = "javascript:" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ");";
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xtl" + myField.F_FieldID.Trim();
                                            myARxButton1.CausesValidation = false;
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxButtonLH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonLH.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonLH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonLH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonLH.ClientID;
                                        break;
                                    #endregion
                                    #region buttoni
                                    // buttoni: opens SimpleImport.aspx at a fixed 610 by 250,
                                    // passing F_ControlSource as IMP and window.name followed by
                                    // FormID as WHO.
                                    case dtVS_FormFields.eControlType.buttoni:
                                        ARxButtonHTML myARxButtonI = new ARxButtonHTML();
                                        myARxButtonI.ID = "bti" + myField.F_FieldID.Trim();
                                        myARxButtonI.ARxText = myField.F_Caption;
                                        myARxButtonI.Width = myField.F_ControlWidth;
                                        myARxButtonI.Enabled = !myField.F_ReadOnly;
                                        myARxButtonI.Visible = myField.F_Visible;
                                        myARxButtonI.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxButtonI.ARxOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ")};";
                                        else
                                            myARxButtonI.ARxOnClick = "javascript:" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");";
                                        myARxButtonI.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonI.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonI.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonI);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonI.ClientID;
                                        break;
                                    #endregion
                                    #region commandbutton
                                    // commandbutton: like button, but without the F_EditOnGrid
                                    // option, so btn_Click is always attached.
                                    case dtVS_FormFields.eControlType.commandbutton:
                                        ARxButton myARxButtonC = new ARxButton();
                                        myARxButtonC.ID = "btc" + myField.F_FieldID.Trim();
                                        myARxButtonC.ARxOneClick = true;
                                        myARxButtonC.Text = myField.F_Caption;
                                        myARxButtonC.Width = myField.F_ControlWidth;
                                        myARxButtonC.Enabled = !myField.F_ReadOnly;
                                        myARxButtonC.Visible = myField.F_Visible;
                                        myARxButtonC.CausesValidation = myField.F_Require;
                                        myARxButtonC.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxButtonC.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myARxButtonC.Click += new System.EventHandler(this.btn_Click);
                                        myARxButtonC.ToolTip = myTextHint;
                                        myARxButtonC.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myARxButtonC.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonC.ClientID;
                                        break;
                                    #endregion
                                    #region commandbutton
                                    // cbgrids: before posting, runs getAllChecked with the id of
                                    // myGrid2's '_Data' element, then raises btn_Click like a
                                    // command button.
                                    case dtVS_FormFields.eControlType.cbgrids:
                                        ARxButton myARxButtonCG = new ARxButton();
                                        myARxButtonCG.ID = "btm" + myField.F_FieldID.Trim();
                                        myARxButtonCG.ARxOneClick = true;
                                        myARxButtonCG.Text = myField.F_Caption;
                                        myARxButtonCG.Width = myField.F_ControlWidth;
                                        myARxButtonCG.Enabled = !myField.F_ReadOnly;
                                        myARxButtonCG.Visible = myField.F_Visible;
                                        myARxButtonCG.CausesValidation = myField.F_Require;
                                        myARxButtonCG.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxButtonCG.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myARxButtonCG.ARxOnClick = "getAllChecked('" + myGrid2.ClientID + "_Data')";
                                        myARxButtonCG.Click += new System.EventHandler(this.btn_Click);
                                        myARxButtonCG.ToolTip = myTextHint;
                                        myARxButtonCG.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myARxButtonCG.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonCG.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonCG);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonCG.ClientID;
                                        break;
                                    #endregion
                                    #region buttoni
                                    // buttonf: the in-page overlay version of buttonsh, loading
                                    // SimplePopup2.aspx into the shared iframe. When a confirm
                                    // message is configured and declined, the click returns false.
                                    case dtVS_FormFields.eControlType.buttonf:
                                        ARxButtonHTML myARxButtonF = new ARxButtonHTML();
                                        myARxButtonF.ID = "bff" + myField.F_FieldID.Trim();
                                        myARxButtonF.ARxText = myField.F_Caption;
                                        myARxButtonF.Width = myField.F_ControlWidth;
                                        myARxButtonF.Enabled = !myField.F_ReadOnly;
                                        myARxButtonF.Visible = myField.F_Visible;
                                        myARxButtonF.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;

                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbf = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbf.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbf.Append("");
                                        sbf.Append("var ").Append(myARxButtonF.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); ");
                                        sbf.Append("var ").Append(myARxButtonF.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbf.Append("var ").Append(myARxButtonF.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        // src carries WHO (_FormID), FID (the target form), FLD
                                        // and A. wnp is made of window.name, the getParam string
                                        // and the QSC text.
                                        sbf.Append("var ").Append(myARxButtonF.ClientID).Append("src='SimplePopup2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbf.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbf.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbf.Append(myARxButtonF.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbf.Append(myARxButtonF.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbf.Append(myARxButtonF.ClientID).Append("Master.style.display='block';");
                                        // The outer box is iWidth wide and iHeight+22 high, and
                                        // the iframe is iWidth by iHeight. A 600x400 form
                                        // therefore gives a 600x422 box, centred with left =
                                        // clientWidth/2 + scrollX - 300.
                                        sbf.Append(myARxButtonF.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbf.Append(myARxButtonF.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbf.Append(myARxButtonF.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbf.Append(myARxButtonF.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbf.Append(myARxButtonF.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbf.Append(myARxButtonF.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        // Unlike popuptextbox2, no showWB call is made. The iframe
                                        // window name is set, the box is shown, and src is
                                        // assigned last.
                                        sbf.Append(myARxButtonF.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbf.Append(myARxButtonF.ClientID).Append(".style.display='block'; ");
                                        sbf.Append(myARxButtonF.ClientID).Append("if.src = ").Append(myARxButtonF.ClientID).Append("src;");
                                        myARxButtonF.ARxOnClick = sbf.ToString();
                                        // Autopostback helper 'xbf{FieldID}'. buttonl and buttonip
                                        // use the same prefix; the IDs stay distinct per field
                                        // because the FieldID follows.
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxButtonF.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonF.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonF.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonF);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonF.ClientID;
                                        break;
                                    #endregion
                                    #region buttonl
                                    // buttonl: the overlay version of buttonlh, loading
                                    // SimplePopupCal2.aspx with the same sizing and parameters as
                                    // buttonf.
                                    case dtVS_FormFields.eControlType.buttonl:
                                        ARxButtonHTML myARxButtonL = new ARxButtonHTML();
                                        myARxButtonL.ID = "bfl" + myField.F_FieldID.Trim();
                                        myARxButtonL.ARxText = myField.F_Caption;
                                        myARxButtonL.Width = myField.F_ControlWidth;
                                        myARxButtonL.Enabled = !myField.F_ReadOnly;
                                        myARxButtonL.Visible = myField.F_Visible;
                                        myARxButtonL.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbl = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbl.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbl.Append("");
                                        sbl.Append("var ").Append(myARxButtonL.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); ");
                                        sbl.Append("var ").Append(myARxButtonL.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbl.Append("var ").Append(myARxButtonL.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbl.Append("var ").Append(myARxButtonL.ClientID).Append("src='SimplePopupCal2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbl.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbl.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbl.Append(myARxButtonL.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbl.Append(myARxButtonL.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbl.Append(myARxButtonL.ClientID).Append("Master.style.display='block';");
                                        sbl.Append(myARxButtonL.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbl.Append(myARxButtonL.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbl.Append(myARxButtonL.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbl.Append(myARxButtonL.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbl.Append(myARxButtonL.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbl.Append(myARxButtonL.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbl.Append(myARxButtonL.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbl.Append(myARxButtonL.ClientID).Append(".style.display='block'; ");
                                        sbl.Append(myARxButtonL.ClientID).Append("if.src = ").Append(myARxButtonL.ClientID).Append("src;");
                                        myARxButtonL.ARxOnClick = sbl.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxButtonL.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxButtonL.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonL.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonL);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonL.ClientID;
                                        break;
                                    #endregion
                                    #region buttonip
                                    // buttonip: the overlay version of buttoni, with fixed sizes.
                                    // The outer box and the iframe are both 610 by 250, without
                                    // the 22-pixel addition used by the other overlays.
                                    case dtVS_FormFields.eControlType.buttonip:
                                        ARxButtonHTML myARxButtonI2 = new ARxButtonHTML();
                                        myARxButtonI2.ID = "bfi" + myField.F_FieldID.Trim();
                                        myARxButtonI2.ARxText = myField.F_Caption;
                                        myARxButtonI2.Width = myField.F_ControlWidth;
                                        myARxButtonI2.Enabled = !myField.F_ReadOnly;
                                        myARxButtonI2.Visible = myField.F_Visible;
                                        myARxButtonI2.ARxStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        StringBuilder sbi2 = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbi2.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbi2.Append("");
                                        sbi2.Append("var ").Append(myARxButtonI2.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myARxButtonI2.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbi2.Append("var ").Append(myARxButtonI2.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        // WHO is window.name followed by FormID, then FLD, IMP
                                        // (F_ControlSource), A, and wnp with the getParam output.
                                        // No QSC is sent.
                                        sbi2.Append("var ").Append(myARxButtonI2.ClientID).Append("src='SimpleImport.aspx?WHO='+window.name+'").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("&IMP=").Append(myField.F_ControlSource);
                                        sbi2.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbi2.Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("Master.style.display='block';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append(".style.width='").Append(610).Append("px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append(".style.height='").Append(250).Append("px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(610).Append("/2)) + 'px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(250).Append("/2)) + 'px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("if.style.width='").Append(610).Append("px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("if.style.height='").Append(250).Append("px';");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbi2.Append(myARxButtonI2.ClientID).Append(".style.display='block'; ");
                                        sbi2.Append(myARxButtonI2.ClientID).Append("if.src = ").Append(myARxButtonI2.ClientID).Append("src;");
                                        myARxButtonI2.ARxOnClick = sbi2.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxButtonI2.ToolTip = myTextHint;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxButtonI2.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxButtonI2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxButtonI2.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton
                                    // imagebutton: a server image button whose image URL is
                                    // F_Caption. Width is set only when positive; otherwise no
                                    // width is applied.
                                    case dtVS_FormFields.eControlType.imagebutton:
                                        ARxImageButton myARxImageButton = new ARxImageButton();
                                        myARxImageButton.ID = "imn" + myField.F_FieldID.Trim();
                                        myARxImageButton.ARxOneClick = true;
                                        myARxImageButton.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton.Width = myField.F_ControlWidth;
                                        myARxImageButton.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton.Visible = myField.F_Visible;
                                        myARxImageButton.CausesValidation = myField.F_Require;
                                        myARxImageButton.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxImageButton.ToolTip = myTextHint;
                                        myARxImageButton.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myARxImageButton.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton.AccessKey = myField.F_TableName;
                                        // F_EditOnGrid works as for button, with the extender
                                        // suffix '_iex'; otherwise img_Click handles the click.
                                        if (myField.F_EditOnGrid)
                                        {
                                            myARxImageButton.ARxOneClick = false;
                                            myARxImageButton.ARxNoClick = true;
                                            AjaxControlToolkit.ModalPopupExtender myMPEX = new AjaxControlToolkit.ModalPopupExtender();
                                            myMPEX.ID = myARxImageButton.ID + "_iex";
                                            myMPEX.TargetControlID = myARxImageButton.ID;
                                            myMPEX.PopupControlID = pnlConfirm.ID;
                                            myMPEX.BackgroundCssClass = "modalBackground";
                                            myMPEX.PopupDragHandleControlID = pnlConfirmHeader.ID;
                                            myMPEX.CancelControlID = btnConfirmCancel.ID;
                                            myMPEX.DropShadow = true;
                                            myCell.Controls.Add(myMPEX);
                                        }
                                        else
                                            myARxImageButton.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myCell.Controls.Add(myARxImageButton);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonh
                                    // imagebuttonh: the image version of buttonh, opening
                                    // F_ControlSource in a new window.
                                    case dtVS_FormFields.eControlType.imagebuttonh:
                                        ARxImageButtonHTML myARxImageButtonH = new ARxImageButtonHTML();
                                        myARxImageButtonH.ID = "imh" + myField.F_FieldID.Trim();
                                        myARxImageButtonH.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButtonH.Width = myField.F_ControlWidth;
                                        myARxImageButtonH.Enabled = !myField.F_ReadOnly;
                                        myARxImageButtonH.Visible = myField.F_Visible;
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxImageButtonH.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){window.open('" + (myField.F_ControlSource) + "');}";
                                        else
                                            myARxImageButtonH.ARxOnClick = "window.open('" + (myField.F_ControlSource) + "');";
                                        myARxImageButtonH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButtonH.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButtonH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButtonH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButtonH.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2
                                    // imagebutton2: the image version of buttonr, opening
                                    // SimpleReport.aspx at 650 by 400; here WHO is window.name
                                    // followed by FormID.
                                    case dtVS_FormFields.eControlType.imagebutton2:
                                        ARxImageButtonHTML myARxImageButton2 = new ARxImageButtonHTML();
                                        myARxImageButton2.ID = "imr" + myField.F_FieldID.Trim();
                                        myARxImageButton2.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton2.Width = myField.F_ControlWidth;
                                        myARxImageButton2.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton2.Visible = myField.F_Visible;

                                        if (myField.F_ValidateErrMessage != "")
                                            myARxImageButton2.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);}";
                                        else
                                            myARxImageButton2.ARxOnClick = (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);";
                                        myARxImageButton2.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton2.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton2.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton2.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonsh
                                    // imagebuttonsh: the image version of buttonsh. Its URL also
                                    // carries A, which holds the FieldID when autopostback is on.
                                    case dtVS_FormFields.eControlType.imagebuttonsh:
                                        ARxImageButtonHTML myARxImageButton4 = new ARxImageButtonHTML();
                                        myARxImageButton4.ID = "imf" + myField.F_FieldID.Trim();
                                        myARxImageButton4.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton4.Width = myField.F_ControlWidth;
                                        myARxImageButton4.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton4.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxImageButton4.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");}";
                                        else
                                            myARxImageButton4.ARxOnClick = (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");";
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xmf" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxImageButton4.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton4.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton4.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton4);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton4.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonlh
                                    // imagebuttonlh: the image version of buttonlh, opening
                                    // SimpleCalendar.aspx with the same A parameter.
                                    case dtVS_FormFields.eControlType.imagebuttonlh:
                                        ARxImageButtonHTML myARxImageButton5 = new ARxImageButtonHTML();
                                        myARxImageButton5.ID = "iml" + myField.F_FieldID.Trim();
                                        myARxImageButton5.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton5.Width = myField.F_ControlWidth;
                                        myARxImageButton5.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton5.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myARxImageButton5.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");}";
                                        else
                                            myARxImageButton5.ARxOnClick = (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");";
                                        myARxImageButton5.ToolTip = myTextHint;
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xml" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        if (lIsSA)
                                            myARxImageButton5.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton5.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton5);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton5.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonip
                                    // imagebuttonip: the image version of buttoni, opening
                                    // SimpleImport.aspx at 610 by 250 with IMP taken from
                                    // F_ControlSource.
                                    case dtVS_FormFields.eControlType.imagebuttonip:
                                        ARxImageButtonHTML myARxImageButton6 = new ARxImageButtonHTML();
                                        myARxImageButton6.ID = "imi" + myField.F_FieldID.Trim();
                                        myARxImageButton6.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton6.Width = myField.F_ControlWidth;
                                        myARxImageButton6.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton6.Visible = myField.F_Visible;

                                        if (myField.F_ValidateErrMessage != "")
                                            myARxImageButton6.ARxOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");}";
                                        else
                                            myARxImageButton6.ARxOnClick = (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");";
                                        myARxImageButton6.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton6.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton6.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton6);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton6.ClientID;
                                        break;
                                    #endregion
                                    #region imagecommandbutton
                                    // imagecommandbutton: a server image button that posts to
                                    // img_Click and validates according to F_Require within its
                                    // panel's group.
                                    case dtVS_FormFields.eControlType.imagecommandbutton:
                                        ARxImageButton myARxImageButtonC = new ARxImageButton();
                                        myARxImageButtonC.ID = "imc" + myField.F_FieldID.Trim();
                                        myARxImageButtonC.ARxOneClick = true;
                                        myARxImageButtonC.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButtonC.Width = myField.F_ControlWidth;
                                        myARxImageButtonC.Enabled = !myField.F_ReadOnly;
                                        myARxImageButtonC.Visible = myField.F_Visible;
                                        myARxImageButtonC.CausesValidation = myField.F_Require;
                                        myARxImageButtonC.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxImageButtonC.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myARxImageButtonC.ToolTip = myTextHint;
                                        myARxImageButtonC.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myARxImageButtonC.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButtonC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButtonC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButtonC.ClientID;
                                        break;
                                    #endregion
                                    #region imagecommandgrids
                                    // imagecbgrids: the image version of cbgrids, calling
                                    // getAllChecked before img_Click runs.
                                    case dtVS_FormFields.eControlType.imagecbgrids:
                                        ARxImageButton myARxImageButtonCG = new ARxImageButton();
                                        myARxImageButtonCG.ID = "imm" + myField.F_FieldID.Trim();
                                        myARxImageButtonCG.ARxOneClick = true;
                                        myARxImageButtonCG.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButtonCG.Width = myField.F_ControlWidth;
                                        myARxImageButtonCG.Enabled = !myField.F_ReadOnly;
                                        myARxImageButtonCG.Visible = myField.F_Visible;
                                        myARxImageButtonCG.CausesValidation = myField.F_Require;
                                        myARxImageButtonCG.ARxConfirmMessage = myField.F_ValidateErrMessage;
                                        myARxImageButtonCG.ARxOnClick = "getAllChecked('" + myGrid2.ClientID + "_Data')";
                                        myARxImageButtonCG.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myARxImageButtonCG.ToolTip = myTextHint;
                                        myARxImageButtonCG.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myARxImageButtonCG.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButtonCG.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButtonCG);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButtonCG.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2C
                                    // imagebutton2C: the image version of buttonf, loading
                                    // SimplePopup2.aspx into the overlay.
                                    case dtVS_FormFields.eControlType.imagebutton2C:
                                        ARxImageButtonHTML myARxImageButton2C = new ARxImageButtonHTML();
                                        myARxImageButton2C.ID = "iff" + myField.F_FieldID.Trim();
                                        myARxImageButton2C.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton2C.Width = myField.F_ControlWidth;
                                        myARxImageButton2C.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton2C.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbff = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbff.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbff.Append("");
                                        sbff.Append("var ").Append(myARxImageButton2C.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myARxImageButton2C.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbff.Append("var ").Append(myARxImageButton2C.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbff.Append("var ").Append(myARxImageButton2C.ClientID).Append("src='SimplePopup2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbff.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbff.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbff.Append(myARxImageButton2C.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("Master.style.display='block';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbff.Append(myARxImageButton2C.ClientID).Append(".style.display='block'; ");
                                        sbff.Append(myARxImageButton2C.ClientID).Append("if.src = ").Append(myARxImageButton2C.ClientID).Append("src;");
                                        myARxImageButton2C.ARxOnClick = sbff.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            // The helper prefix 'xif' is shared with
                                            // imagebuttonIP; the trailing FieldID keeps the IDs
                                            // distinct per field.
                                            myARxButton1.ID = "xif" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxImageButton2C.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton2C.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton2C.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton2C);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton2C.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonlC
                                    // imagebuttonlC: the image version of buttonl, loading
                                    // SimplePopupCal2.aspx into the overlay.
                                    case dtVS_FormFields.eControlType.imagebuttonlC:
                                        ARxImageButtonHTML myARxImageButton2LC = new ARxImageButtonHTML();
                                        myARxImageButton2LC.ID = "ifl" + myField.F_FieldID.Trim();
                                        myARxImageButton2LC.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton2LC.Width = myField.F_ControlWidth;
                                        myARxImageButton2LC.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton2LC.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbifl = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbifl.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbifl.Append("");
                                        sbifl.Append("var ").Append(myARxImageButton2LC.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myARxImageButton2LC.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbifl.Append("var ").Append(myARxImageButton2LC.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbifl.Append("var ").Append(myARxImageButton2LC.ClientID).Append("src='SimplePopupCal2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbifl.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbifl.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("Master.style.display='block';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append(".style.display='block'; ");
                                        sbifl.Append(myARxImageButton2LC.ClientID).Append("if.src = ").Append(myARxImageButton2LC.ClientID).Append("src;");
                                        myARxImageButton2LC.ARxOnClick = sbifl.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xil" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxImageButton2LC.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton2LC.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton2LC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton2LC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton2LC.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2IP
                                    // imagebuttonIP: the image version of buttonip, with a fixed
                                    // 610 by 250 overlay.
                                    case dtVS_FormFields.eControlType.imagebuttonIP:
                                        ARxImageButtonHTML myARxImageButton2IP = new ARxImageButtonHTML();
                                        myARxImageButton2IP.ID = "ifi" + myField.F_FieldID.Trim();
                                        myARxImageButton2IP.ARxSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myARxImageButton2IP.Width = myField.F_ControlWidth;
                                        myARxImageButton2IP.Enabled = !myField.F_ReadOnly;
                                        myARxImageButton2IP.Visible = myField.F_Visible;
                                        StringBuilder sbifi = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbifi.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbifi.Append("");
                                        sbifi.Append("var ").Append(myARxImageButton2IP.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myARxImageButton2IP.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbifi.Append("var ").Append(myARxImageButton2IP.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbifi.Append("var ").Append(myARxImageButton2IP.ClientID).Append("src='SimpleImport.aspx?WHO='+window.name+'").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("&IMP=").Append(myField.F_ControlSource);
                                        sbifi.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbifi.Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");

                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("Master.style.display='block';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append(".style.width='").Append(610).Append("px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append(".style.height='").Append(250).Append("px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(610).Append("/2)) + 'px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(250).Append("/2)) + 'px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("if.style.width='").Append(610).Append("px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("if.style.height='").Append(250).Append("px';");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append(".style.display='block'; ");
                                        sbifi.Append(myARxImageButton2IP.ClientID).Append("if.src = ").Append(myARxImageButton2IP.ClientID).Append("src;");
                                        myARxImageButton2IP.ARxOnClick = sbifi.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            ARxButton myARxButton1 = new ARxButton();
                                            myARxButton1.ID = "xif" + myField.F_FieldID.Trim();
                                            myARxButton1.Click += new EventHandler(this.Autopostback_event);
                                            myARxButton1.CausesValidation = false;
                                            phpup.Controls.Add(myARxButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myARxButton1.ClientID + "').click();}");
                                        }
                                        myARxImageButton2IP.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myARxImageButton2IP.ARxDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myARxImageButton2IP.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myARxImageButton2IP);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myARxImageButton2IP.ClientID;
                                        break;
                                    #endregion

                                }
                            }
                            // The control cell closes the row. The field table now holds the
                            // caption, the optional help icon and the control, or just the button.
                            myRow.Cells.Add(myCell);
                            myTable.Rows.Add(myRow);
                            //--------------------------------------------------------------------------- dodawanie do tablic
                            //zliczanie pól w poszczególnych panelach    
                            int jsCol = (myField.F_NoColumn == 0 ? 1 : myField.F_NoColumn) - 1;
                            // Rows and columns are 1-based in the configuration, with 0 treated as
                            // 1. So F_NoRow 0 or 1 gives index 0, and F_NoRow 3 gives index 2. A
                            // colspan of 0 counts as 1.
                            int jsRow = (myField.F_NoRow == 0 ? 1 : myField.F_NoRow) - 1;
                            int sColspan = myField.F_NoColspan == 0 ? 1 : myField.F_NoColspan;
                            // RF starts at the panel 0 table and is reassigned by the switch.
                            Table RF = myTable0;
                            switch (myField.F_PanelGroup)
                            {
                                #region Pnale
                                // Each case picks the panel table and counts the field only if it
                                // is visible. A panel holding only hidden fields keeps a zero
                                // counter, so its table is never added to the page.
                                case "0":
                                case "SYS_ToolbarPanel":
                                    RF = myTable0;
                                    if ((myField.F_Visible)) ctrl0 = ctrl0 + 1;
                                    break;
                                case "02":
                                    RF = myTable02;
                                    if ((myField.F_Visible)) ctrl02 = ctrl02 + 1;
                                    break;
                                case "A":
                                    RF = myTableA;
                                    if ((myField.F_Visible)) ctrlA = ctrlA + 1;
                                    break;
                                case "A1":
                                    RF = myTableA1;
                                    if ((myField.F_Visible)) ctrlA1 = ctrlA1 + 1;
                                    break;
                                case "A2":
                                    RF = myTableA2;
                                    if ((myField.F_Visible)) ctrlA2 = ctrlA2 + 1;
                                    break;
                                case "A3":
                                    RF = myTableA3;
                                    if ((myField.F_Visible)) ctrlA3 = ctrlA3 + 1;
                                    break;
                                case "B":
                                    RF = myTableB;
                                    if ((myField.F_Visible)) ctrlB = ctrlB + 1;
                                    break;
                                case "D":
                                    RF = myTableD;
                                    if ((myField.F_Visible)) ctrlD = ctrlD + 1;
                                    break;
                                case "D2":
                                    RF = myTableD2;
                                    if ((myField.F_Visible)) ctrlD2 = ctrlD2 + 1;
                                    break;
                                case "E":
                                    RF = myTableE;
                                    if ((myField.F_Visible)) ctrlE = ctrlE + 1;
                                    break;
                                case "E2":
                                    RF = myTableE2;
                                    if ((myField.F_Visible)) ctrlE2 = ctrlE2 + 1;
                                    break;
                                case "F":
                                    RF = myTableF;
                                    if ((myField.F_Visible)) ctrlF = ctrlF + 1;
                                    break;
                                case "Z":
                                    RF = myTableZ;
                                    if ((myField.F_Visible)) ctrlZ = ctrlZ + 1;
                                    break;
                                case "C2":
                                    RF = myTableC2;
                                    if ((myField.F_Visible)) ctrlC2 = ctrlC2 + 1;
                                    break;
                                // Every other group code, including 'C' itself, an empty or null
                                // string and unknown codes, goes to panel C.
                                default:
                                    RF = myTableC;
                                    if ((myField.F_Visible)) ctrlC = ctrlC + 1;
                                    break;
                                #endregion
                            }
                            // Placement errors, such as a row or column outside the panel grid,
                            // are caught per field. The message is appended to lblATitle, that
                            // field's control does not appear, and the loop goes on with the next
                            // field.
                            try
                            {
                                // Several fields may share a cell; their float:left tables sit
                                // side by side in the order the fields are placed.
                                RF.Rows[jsRow].Cells[jsCol].Controls.Add(myTable);
                                // A span is applied only when it widens the cell. The loop then
                                // removes the covered cells from the right end back toward the
                                // field and stops at the first cell that already holds a control.
                                // For example, column index 1 with span 3 removes index 3, then
                                // index 2; if index 3 is occupied, neither is removed.
                                if ((sColspan > 1 && sColspan > RF.Rows[jsRow].Cells[jsCol].ColumnSpan))
                                {
                                    RF.Rows[jsRow].Cells[jsCol].ColumnSpan = sColspan;
                                    for (int colspanIdx = sColspan - 1; colspanIdx > 0; colspanIdx --)
                                    {
                                        // Removing cells shifts the later cells of that row to the
                                        // left. A field placed afterwards whose column lay inside
                                        // or beyond the span then lands in a shifted cell or falls
                                        // outside the row, which is the case the error text below
                                        // describes.
                                        if (RF.Rows[jsRow].Cells[jsCol + colspanIdx].Controls.Count > 0) break; else RF.Rows[jsRow].Cells.Remove(RF.Rows[jsRow].Cells[jsCol + colspanIdx]);
                                    }
                                }
                            }
                            catch (Exception eS)
                            {
                                // Here debIndex equals the current fieldNo, so the message names
                                // the failing field with its row, column and span.
                                dtVS_FormFields ctrl = myObject.myConfigure.Fields[debIndex];
                                lblATitle.Text += "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm InsertInTable***<br />Pole : " + 
                                    ctrl.__FieldID + ", Row=" + ctrl.F_NoRow + ", Col=" + ctrl.F_NoColumn + ", ColSpan=" + ctrl.F_NoColspan + ", last=" + 
                                    debIndex + "<br />" + eS.Message + "<br />Prawdopodobnie NoColumn kontrolki " + ctrl.__FieldID + 
                                    " zawiera sie w NoColspan kontrolki po lewej stronie lub kontrolka po lewej ma NoColumn=0 lub NoRow=0" + "</span>";

                            }

                            //--------------------------------------------------------------------------- dodawanie do tablic
                            //rejestracja

                            #region Define
                            if ((!this.Page.IsPostBack))
                            {
                                // On first load only, each field flagged F_RegisterInJS adds a
                                // step to getParam that reads the element's value and appends
                                // '&name=value'. The name is F_JSVariable, or the control's
                                // ClientID when that is empty; e.g. F_JSVariable 'cust' with value
                                // '42' adds '&cust=42'.
                                if (myField.F_RegisterInJS)
                                {

                                    // The element id is '{this ClientID}_{field ClientID}'. The
                                    // null check covers fields whose wrapper table is hidden and
                                    // therefore never rendered.
                                    jsVarUpdate.Append(" ").Append("wb = document.getElementById('").Append(this.ClientID + "_" + myField.ClientID).Append("');");
                                    jsVarUpdate.Append("if(wb!=null) ");
                                    if (myField.F_JSVariable != "")
                                        jsVarUpdate.Append("s=s+'&" + myField.F_JSVariable + "='+wb.value;\n\n");
                                    else
                                        jsVarUpdate.Append("s=s+'&" + myField.ClientID + "='+wb.value;\n\n");
                                }

                                //metody eventów
                                if (myField.F_JSOnKeyUp != null && myField.F_JSOnKeyUp != "" && !this.IsPostBack)
                                {
                                    // Each non-empty event script becomes a function named
                                    // '{ClientID}_{field ClientID}_' plus a suffix: oku for key
                                    // up, obl for blur, ocl for click, ofo for focus, odcl for
                                    // double click. The configured code becomes the function body.
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_oku(){");
                                    XEditorJS.Append(myField.F_JSOnKeyUp).Append("}");
                                }

                                if (myField.F_JSOnBlur != null && myField.F_JSOnBlur != "" && !this.IsPostBack)
                                {
                                    // Blur function with the suffix _obl. Like the others, its
                                    // body may contain #FieldID# tokens that are rewritten at the
                                    // end.
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_obl(){");
                                    XEditorJS.Append(myField.F_JSOnBlur).Append("}");
                                }

                                if (myField.F_JSOnClick != null && myField.F_JSOnClick != "" && !this.IsPostBack)
                                {
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_ocl(){");
                                    XEditorJS.Append(myField.F_JSOnClick).Append("}");
                                }

                                if (myField.F_JSOnFocus != null && myField.F_JSOnFocus != "" && !this.IsPostBack)
                                {
                                    // Focus function with the suffix _ofo.
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_ofo(){");
                                    XEditorJS.Append(myField.F_JSOnFocus).Append("}");
                                }

                                if (myField.F_JSOnDblClick != null && myField.F_JSOnDblClick != "" && !this.IsPostBack)
                                {
                                    // Double-click function with the suffix _odcl.
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_odcl(){");
                                    XEditorJS.Append(myField.F_JSOnDblClick).Append("}");
                                }
                            }

                            // On forms that confirm changes, fields flagged F_JSRegControl
                            // register 'x.onkeyup={ClientID}_change' with ARxStyle. Here x is the
                            // global var that the final script declares for that field's element.
                            // This part runs on every request, not only the first.
                            if ((myField.F_JSRegControl) && myObject.myConfigure.Form.F_ConfirmChanges && (myStyle != null))
                            {
                                myStyle.AddControl(myField.ClientID + ".onkeyup=" + this.ClientID + "_change");
                            }
                            #endregion
                        }
                        #endregion

                        // Closes the getParam function opened before the loop.
                        if ((!this.Page.IsPostBack)) jsVarUpdate.Append("return s;\n}");

                        #region są kontrolki na panelu 0
                        // Panel 0 gets its own inner fieldset only when both '0' and '02' have
                        // section titles. When only '0' has a title, the outer fieldset literals
                        // li0_1 and li0_2 are used instead.
                        if (ctrl0 > 0)
                        {
                            Literal MyPanel = null;
                            // Prefixing with an empty string turns a null section into an empty
                            // string, so Length can be read directly. For example, Sections '0' =
                            // 'Header' with Sections '02' null gives no inner fieldset here.
                            if (("" + myObject.myConfigure.Sections["0"]).Length > 0 && ("" + myObject.myConfigure.Sections["02"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["0"].ToString() + "</legend>";
                                ph0.Controls.Add(MyPanel);
                            }
                            // The table is added between the optional opening and closing
                            // literals, so the fieldset surrounds it.
                            ph0.Controls.Add(myTable0);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                ph0.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu 0
                        // Panel 02 is wrapped whenever its own section has a title.
                        if (ctrl02 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["02"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["02"].ToString() + "</legend>";
                                ph02.Controls.Add(MyPanel);
                            }
                            ph02.Controls.Add(myTable02);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                ph02.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu 0
                        // The shared outer fieldset is used only when '0' has a title and '02'
                        // does not. For example, '0' = 'Header' and '02' = '' set li0_1 to a
                        // fieldset with legend Header and li0_2 to its closing tag.
                        if (ctrl0 + ctrl02 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["0"]).Length > 0 && ("" + myObject.myConfigure.Sections["02"]).Length == 0)
                            {
                                li0_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["0"].ToString() + "</legend>";
                                li0_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu A
                        // Panels A and A1 follow the same pairing as 0 and 02. A gets an inner
                        // fieldset only when both have titles, A1 whenever it has one, and liA_1
                        // and liA_2 wrap both when only A has a title.
                        if (ctrlA > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["A"]).Length > 0 && ("" + myObject.myConfigure.Sections["A1"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["A"].ToString() + "</legend>";
                                phA.Controls.Add(MyPanel);
                            }
                            phA.Controls.Add(myTableA);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phA.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion 

                        #region są kontrolki na panelu A1
                        // A1 is wrapped whenever section 'A1' has a title.
                        if (ctrlA1 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["A1"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["A1"].ToString() + "</legend>";
                                phA1.Controls.Add(MyPanel);
                            }
                            phA1.Controls.Add(myTableA1);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phA1.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu A + A1
                        // The outer literals for A are set only when A has a title and A1 does
                        // not.
                        if (ctrlA + ctrlA1 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["A"]).Length > 0 && ("" + myObject.myConfigure.Sections["A1"]).Length == 0)
                            {
                                liA_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A"].ToString() + "</legend>";
                                liA_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu A2
                        // A2 and A3 pair the same way. A2's inner fieldset has no right margin,
                        // unlike those of A and A3.
                        if (ctrlA2 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["A2"]).Length > 0 && ("" + myObject.myConfigure.Sections["A3"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A2"].ToString() + "</legend>";
                                phA2.Controls.Add(MyPanel);
                            }
                            phA2.Controls.Add(myTableA2);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phA2.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion  

                        #region są kontrolki na panelu A3
                        // A3 is wrapped whenever section 'A3' has a title.
                        if (ctrlA3 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["A3"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["A3"].ToString() + "</legend>";
                                phA3.Controls.Add(MyPanel);
                            }
                            phA3.Controls.Add(myTableA3);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phA3.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion 

                        #region są kontrolki na panelu A2 + A3
                        // When only A2 has a title, the outer literals wrap both panels. When
                        // neither A2 nor A3 has a visible field, the next statement hides tblA2
                        // altogether.
                        if (ctrlA2 + ctrlA3 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["A2"]).Length > 0 && ("" + myObject.myConfigure.Sections["A3"]).Length == 0)
                            {
                                liA2_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A2"].ToString() + "</legend>";
                                liA2_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion
                       
                        //jeżeli nie ma nic wyromepuj tabelę
                        if (ctrlA2 + ctrlA3 == 0) tblA2.Visible = false;

                        #region są kontrolki na panelu B
                        // Panel B stands alone: its fieldset depends only on section 'B', with an
                        // explicit null check besides the length test.
                        if (ctrlB > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["B"] != null && ("" + myObject.myConfigure.Sections["B"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["B"].ToString() + "</legend>";
                                phB.Controls.Add(MyPanel);
                            }
                            phB.Controls.Add(myTableB);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phB.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu C (i C2)
                        // C and C2 are the main panels, rendered into phMain and phMain2 under the
                        // same pairing rule; their inner fieldsets carry no margin style.
                        if (ctrlC > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["C"]).Length > 0 && ("" + myObject.myConfigure.Sections["C2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["C"].ToString() + "</legend>";
                                phMain.Controls.Add(MyPanel);
                            }
                            phMain.Controls.Add(myTableC);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phMain.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu C2
                        // C2 is wrapped whenever section 'C2' has a title.
                        if (ctrlC2 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["C2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["C2"].ToString() + "</legend>";
                                phMain2.Controls.Add(MyPanel);
                            }
                            phMain2.Controls.Add(myTableC2);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phMain2.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu C + C2
                        // liC_1 and liC_2 wrap both main panels when only C has a title.
                        if (ctrlC + ctrlC2 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["C"]).Length > 0 && ("" + myObject.myConfigure.Sections["C2"]).Length == 0)
                            {
                                liC_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["C"].ToString() + "</legend>";
                                liC_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion
                        
                        #region są kontrolki na panelu D
                        // D and D2 follow the same pairing rule, rendered into phD and phD2.
                        if (ctrlD > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["D"]).Length > 0 && ("" + myObject.myConfigure.Sections["D2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["D"].ToString() + "</legend>";
                                phD.Controls.Add(MyPanel);
                            }
                            phD.Controls.Add(myTableD);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phD.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu D2
                        // D2 is wrapped whenever section 'D2' has a title.
                        if (ctrlD2 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["D2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["D2"].ToString() + "</legend>";
                                phD2.Controls.Add(MyPanel);
                            }
                            phD2.Controls.Add(myTableD2);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phD2.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu D + D2
                        // liD_1 and liD_2 wrap both panels when only D has a title.
                        if (ctrlD + ctrlD2 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["D"]).Length > 0 && ("" + myObject.myConfigure.Sections["D2"]).Length == 0)
                            {
                                liD_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["D"].ToString() + "</legend>";
                                liD_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu E
                        // E and E2 follow the same pairing rule, rendered into phE and phE2.
                        if (ctrlE > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["E"]).Length > 0 && ("" + myObject.myConfigure.Sections["E2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["E"].ToString() + "</legend>";
                                phE.Controls.Add(MyPanel);
                            }
                            phE.Controls.Add(myTableE);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phE.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu E2
                        // E2 is wrapped whenever section 'E2' has a title.
                        if (ctrlE2 > 0)
                        {
                            Literal MyPanel = null;
                            if (("" + myObject.myConfigure.Sections["E2"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["E2"].ToString() + "</legend>";
                                phE2.Controls.Add(MyPanel);
                            }
                            phE2.Controls.Add(myTableE2);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phE2.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu E + E2
                        // liE_1 and liE_2 wrap both panels when only E has a title.
                        if (ctrlE + ctrlE2 > 0)
                        {
                            if (("" + myObject.myConfigure.Sections["E"]).Length > 0 && ("" + myObject.myConfigure.Sections["E2"]).Length == 0)
                            {
                                liE_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["E"].ToString() + "</legend>";
                                liE_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu F
                        // Panel F stands alone, like B, with its own null-checked section title.
                        if (ctrlF > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["F"] != null && ("" + myObject.myConfigure.Sections["F"]).Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["F"].ToString() + "</legend>";
                                phF.Controls.Add(MyPanel);
                            }
                            phF.Controls.Add(myTableF);
                            if (MyPanel != null)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "</fieldset>";
                                phF.Controls.Add(MyPanel);
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu Z
                        // Panel Z: lblZTitle takes F_ZTitle when it is non-empty, and a title in
                        // section 'Z' adds a fieldset.
                        if (ctrlZ > 0)
                        {
                            if (myObject.myConfigure.Form.F_ZTitle != "") lblZTitle.Text = myObject.myConfigure.Form.F_ZTitle;
                            Literal MyLitel = null;
                            if (myObject.myConfigure.Sections["Z"] != null && ("" + myObject.myConfigure.Sections["Z"]).Length > 0)
                            {
                                MyLitel = new Literal();
                                MyLitel.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["Z"].ToString() + "</legend>";
                                phZ.Controls.Add(MyLitel);
                            }
                            phZ.Controls.Add(myTableZ);
                            if (MyLitel != null)
                            {
                                MyLitel = new Literal();
                                MyLitel.Text = "</fieldset>";
                                phZ.Controls.Add(MyLitel);
                            }
                        } 
                        #endregion

                        #region modyfikowanie wysokości panelu edycji
                        // Only panels C, C2, D, D2, E and E2 count toward the scroll panel. With
                        // none of them holding a visible field, the scroll panel is hidden even
                        // when other panels hold fields.
                        int ctrlAll = ctrlC + ctrlC2 + ctrlD + ctrlD2 + ctrlE + ctrlE2;
                        if (ctrlAll > 0)
                        {
                            pnlScroll.Visible = true;

                            // A negative F_EditAreaHeight asks for a client-side fit. On window
                            // load the panel height becomes the viewport height minus the panel's
                            // top position minus 30, applied only when that exceeds 100. So 900 -
                            // 250 - 30 = 620 is applied, while 900 - 800 - 30 = 70 is not.
                            if (myObject.myConfigure.Form.F_EditAreaHeight < 0)
                            {

                                StringBuilder xsb = new StringBuilder(@"");
                                xsb.Append(@"<script language=""javascript"" type=""text/javascript"">");
                                xsb.Append("function " + (this.ClientID) + "simpleOnLoad() {\n");
                                xsb.Append("var i = findPosSimple(").Append(pnlScroll.ClientID).Append(")[1]; \n");
                                xsb.Append("if((document.documentElement.clientHeight - i - 30) > 100) \n");
                                xsb.Append("document.getElementById('" + (pnlScroll.ClientID) + "').style.height = document.documentElement.clientHeight - i - 30;\n");
                                xsb.Append("};\n");
                                xsb.Append("addEvent(window, 'load', " + (this.ClientID) + "simpleOnLoad);\n");
                                xsb.Append("</script>");
                                // This script is assigned to litJavaScriptPnlScrollHeight, and the
                                // final script block is later appended to the same literal with
                                // +=, so this assignment has to come first.
                                litJavaScriptPnlScrollHeight.Text = xsb.ToString();

                            }
                            else
                            {
                                // Zero or a positive value sets a fixed height in pixels.
                                pnlScroll.Height = new Unit(myObject.myConfigure.Form.F_EditAreaHeight);
                            }

                        }
                        else
                            pnlScroll.Visible = false;
                        #endregion

                        #region wsadzanie do JS na koniec 
                        // The assembled script is emitted only on the first request. On postbacks
                        // the controls are rebuilt, but no script is added here.
                        if ((!this.Page.IsPostBack))
                        {
                            bool haveEvent = false;
                            // Token replacement runs only when there is event script or form
                            // script to rewrite.
                            if (XEditorJS.Length > 0 || jsVarReg.Length > 0) haveEvent = true;
                            for (int fieldNo = 0; fieldNo < myObject.myConfigure.Fields.Length; fieldNo++)
                            {
                                dtVS_FormFields myField = myObject.myConfigure.Fields[fieldNo];
                                // '#FieldID#' becomes a lookup of the field's element. For
                                // example, '#NAME#' with this ClientID 'S1' and field ClientID
                                // 'txtNAME' becomes document.getElementById('S1_txtNAME').
                                if (haveEvent) XEditorJS.Replace("#" + myField.F_FieldID + "#", "document.getElementById('" + this.ClientID + "_" + myField.ClientID + "')");
                                if (haveEvent) jsVarReg.Replace("#" + myField.F_FieldID + "#", "document.getElementById('" + this.ClientID + "_" + myField.ClientID + "')");
                                // Fields flagged F_JSRegControl also get a var named after their
                                // ClientID that holds the element; the onkeyup registrations above
                                // refer to these variables.
                                if (myField.F_JSRegControl) jsVarReg.Append(" var ").Append(myField.ClientID).Append("=document.getElementById('").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("');");
                            }
                            // Final order of the script: getParam, then the form script with the
                            // vars, then the event functions, then the reload functions. The text
                            // is compressed with Shareds.JSCompress and appended to the literal
                            // inside a script tag.
                            jsVarUpdate.Append(jsVarReg.ToString());
                            jsVarUpdate.Append(XEditorJS.ToString());
                            jsVarUpdate.Append(jsGetParam.ToString());
                            litJavaScriptPnlScrollHeight.Text += @"<script language=""javascript"" type=""text/javascript"">" + Shareds.JSCompress(jsVarUpdate.ToString()) + "</script>";
                        }
                        #endregion

                    }
                }
                else
                {
                    // Shows the localized No_parameters message for the current user, followed by
                    // FormID.
                    lblADebug.Text = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.No_parameters) + " " + FormID;
                }
            }
            catch (Exception eS)
            {
                // Outer failure report: the field at debIndex with its row, column and span, then
                // the message and the stack trace with line breaks turned into <br />, all
                // appended to lblATitle.
                dtVS_FormFields ctrl = myObject.myConfigure.Fields[debIndex];
                lblATitle.Text += "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm***<br />Pole : " + 
                    ctrl.__FieldID + ", Row=" + ctrl.F_NoRow + ", Col=" + ctrl.F_NoColumn + ", ColSpan=" + ctrl.F_NoColspan + 
                    ", last=" + debIndex + "<br />" + eS.Message + "<br />" + eS.StackTrace.Replace(System.Environment.NewLine, "<br />") + "</span>";
            }
        }

    }
}
