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

namespace Bramero.Vision
{
    public partial class Simple2 : VisionBaseControl, ISimple, ICallbackEventHandler
    {
        
        
        /// <summary>
        /// Builds the whole form from myObject.myConfigure. Each field gets its own
        /// caption-and-control table, placed into the grid cell of its panel, and the client-side
        /// getParam, event and reload scripts are generated alongside. Any exception is reported
        /// into lblATitle rather than rethrown.
        /// </summary>
        private void CreateForm()
        {

            // myStyle may be null. Change tracking at the end of the field loop only registers
            // controls when it is not.
            GalroZaStyle myStyle = Support.getGalroZaStyle(this.Page);

            // jsVarUpdate collects the getParam function and, at the end, receives jsVarReg,
            // XEditorJS and jsGetParam appended in that order.
            System.Text.StringBuilder jsVarUpdate = new System.Text.StringBuilder();
            System.Text.StringBuilder jsGetParam = new System.Text.StringBuilder();
            System.Text.StringBuilder XEditorJS = new System.Text.StringBuilder();
            // jsVarReg starts with the form's own script (F_p2), so its length decides whether the
            // #FieldID# substitution pass runs.
            System.Text.StringBuilder jsVarReg = new System.Text.StringBuilder();

            // debIndex holds the index of the field being built, so both catch blocks can name the
            // field that failed.
            int debIndex = 0;
            try
            {
                // Without a form definition nothing is built and only the "no parameters" message
                // is shown.
                if (((myObject.myConfigure.Form != null)))
                {
                    jsVarReg.Append(myObject.myConfigure.Form.F_p2);
                    // Administrator links and the reset button appear only for lIsSA.
                    // Non-administrators get the check-list label hidden instead.
                    if (lIsSA)
                    {
                        lblAForm.Text = this.FormID + " [" + this.ClientID + "]";
                        lblAForm.Attributes.Add("onclick", "alert('Window Name = ' + window.name);");
                        // Ctrl+click opens the admin popup and cancels the postback. A plain click
                        // posts back normally.
                        btnAdminShow.OnClientClick = "javascript:if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "',1070,630); return false;} else return true;";
                        liDebug.Text = "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Parameters.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/parametry24.png\" style=\"border:none;\" title=\"Zapytanie obiektu\" /></a>";
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&',1070,630);\" ><img src=\"/Images/sys/Conf24.png\" style=\"border:none;\" title=\"Administracja obiektem\" /></a>";
                        if (myObject.myConfigure.InDebug)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Tracer.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/tracer24.png\" style=\"border:none;\" title=\"Tracer\" /></a>";
                        }
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ObjectMon.aspx?FID=" + (FormID) + "',800,630);\" ><img src=\"/Images/sys/monitor24.png\" style=\"border:none;\" title=\"Monitor obiektów\" /></a>";
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridConfigure.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/grupowe24.png\" style=\"border:none;\" title=\"Grupowa zmiana parametrów kontrolek\" /></a>";
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCoOpSiObject.CUSTOMER)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('FieldDesign2.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/kontrolki24.png\" style=\"border:none;\" title=\"Zarządzanie położeniem kontrolek\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCoOpSiObject.CUSTOMER)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridColumns.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/kolumny24.png\" style=\"border:none;\" title=\"Konfiguracja kolumn listy\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCoOpSiObject.CUSTOMER)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ErrorMon.aspx?FID=" + (FormID) + "',930,550);\" ><img src=\"/Images/sys/blad24.png\" style=\"border:none;\" title=\"Błędy sysyemu (" +
                            mySettings.Error_Count(this.Session) + ")\" /></a>";
                        }
                        // LANGID is taken from LoginUser only when one is logged in. Otherwise the
                        // parameter is sent empty.
                        liDebug.Text = liDebug.Text + "<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LangMsgsConfig.aspx?FID=" + (FormID) + "&LANGID=" + (this.LoginUser != null ? (this.LoginUser.LangID == null ? DBNull.Value : (object)this.LoginUser.LogIn) : "") + "&OBJTYPE=FORM',900,465);\" ><img src=\"/Images/sys/Language24.png\" style=\"border:none;\" title=\"Tłumaczenie komunikatów obiektu\" /></a>";
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Rights.aspx?FID=" + (FormID) + "',1000,630);\" ><img src=\"/Images/sys/Rights24.png\" style=\"border:none;\" title=\"Uprawnienia obiektu\" /></a>";
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            // The tab-rights link only makes sense on the tabbed host pages, so it
                            // is limited to those two script names.
                            if (this.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx" || this.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs3.aspx")
                            {
                                liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('RightsTab.aspx?FID=" + (FormID) + "&TGR=" + (TabGroup) + "',1000,630);\" ><img src=\"/Images/sys/tabrights24.png\" style=\"border:none;\" title=\"Zarządzanie uprawnieniami zakładek\" /></a>";
                            }
                        }
                        // Each '&' in the current URL becomes %26, so the whole URL arrives at
                        // LinkManager as the single Link parameter instead of being split into
                        // several.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LinkManager.aspx?Link=" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.ToString().Replace("&", "%26")) + "&FID=" + (FormID) + "',920,700);\" ><img src=\"/Images/sys/linki24.png\" style=\"border:none;\" title=\"Zarządzanie linkami\" /></a>";
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ReportConfigure.aspx?FID=" + (FormID) + "', 1050, 620);\" ><img src=\"/Images/sys/ReportConf24.png\" style=\"border:none;\" title=\"Zarządzanie raportami\" /></a>";
                       
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('AuditConfig.aspx?TAB=" + (myObject.myConfigure.Form.F_TableName) + "',550,445);\" ><img src=\"/Images/sys/audytconf24.png\" style=\"border:none;\" title=\"Konfiguracja audytu\" /></a>";
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text = liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Audit.aspx?TAB=" + (myObject.myConfigure.Form.F_TableName) + "',1000,705);\" ><img src=\"/Images/sys/audyt24.png\" style=\"border:none;\" title=\"Audyt\" /></a>";
                        }

                        // The mail subject is already URL-encoded (%20), while the body carries
                        // getURL() as returned.
                        liDebug.Text = liDebug.Text + "&nbsp<a href=\"mailto:" + getSuppEmail() + "?subject=Uwagi%20do%20formatki%20" + (FormID) + "&body=" + (getURL()) + "\"><img src=\"/Images/sys/uwagi24.png\" style=\"border:none;\" title=\"Wyślij uwagi do formatki\" /></a>";
                        this.btnReset.Visible = true;
                    }
                    else
                        lblACheckList.Visible = false;
                    //********************************************************************
                    //tytuł
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        // The title row is shown whenever a title exists. The label text is set
                        // only when the title is neither hidden nor dynamic.
                        trTitle.Visible = true;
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

                        // In a popup that does not allow editing, the form is read-only. The title
                        // is read, all action buttons and panels are hidden, and no fields are
                        // built.
                        doReadTitle();
                        this.btnAddNew.Visible = false;
                        this.btnDelete.Visible = false;
                        this.btnSave.Visible = false;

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
                            // getParam is still emitted, returning an empty string, because popup
                            // and button scripts call <ClientID>getParam() unconditionally.
                            jsVarUpdate.Append("function ").Append(this.ClientID).Append("getParam(){\n");
                            jsVarUpdate.Append("var s = '';\n");
                            jsVarUpdate.Append("var wb = null;\n");
                            jsVarUpdate.Append("return s;\n}");

                            // Registered once under the key "Controls". A second registration with
                            // the same type and key is ignored by ClientScriptManager.
                            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Controls", jsVarUpdate.ToString(), true);
                        }
                    }
                    else
                    {
                        // width and heigth are filled by getPopupSize for each popup textbox and
                        // reused across fields.
                        int width = 0;
                        int heigth = 0;

                        //metoda wypełniająca kontrolki JS
                        if ((!this.Page.IsPostBack))
                        {
                            // The function is only opened here. Field registrations append lines
                            // inside it, and the closing "return s;}" is added after the field
                            // loop under the same !IsPostBack test.
                            jsVarUpdate.Append("function ").Append(this.ClientID).Append("getParam(){\n");
                            jsVarUpdate.Append("var s = '';\n");
                            jsVarUpdate.Append("var wb = null;\n");
                        }

                        // Per-panel counters of visible fields. A panel whose counter stays 0 is
                        // never added to its placeholder, so hidden-only panels render nothing.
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
                        this.btnDelete.ValidationGroup = FormID;
                        this.btnAddNew.ValidationGroup = FormID;
                        // In timeline mode (F_ShowTLine) the standard buttons are always hidden,
                        // whatever the individual Show flags say.
                        if ((myObject.myConfigure.Form.F_ShowTLine))
                        {
                            this.btnSave.Visible = false;
                            this.btnAddNew.Visible = false;
                            this.btnDelete.Visible = false;
                        }
                        else
                        {
                            btnSave.Visible = myObject.myConfigure.Form.F_ShowSaveButton;
                            // An empty or null custom text keeps the button's default text.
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
                        myTable0.CellPadding = 0;
                        myTable0.CellSpacing = 0;
                        if (lDebug)
                            myTable0.CssClass = "GalroZaTDebug";
                        else
                            myTable0.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCount0; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCount0; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    // In debug mode each cell's tooltip is "panel:row:col",
                                    // 0-based. For example, the second row, third column of panel
                                    // A shows "A:1:2".
                                    myCell.ToolTip = "0:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTable0.Rows.Add(myRow);
                        }

                        Table myTable02 = new Table();
                        myTable02.CellPadding = 0;
                        myTable02.CellSpacing = 0;
                        if (lDebug)
                            myTable02.CssClass = "GalroZaTDebug";
                        else
                            myTable02.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCount02; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCount02; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "02:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTable02.Rows.Add(myRow);
                        }

                        Table myTableA = new Table();
                        myTableA.CellPadding = 0;
                        myTableA.CellSpacing = 0;
                        if (lDebug)
                            myTableA.CssClass = "GalroZaTDebug";
                        else
                            myTableA.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "A:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA.Rows.Add(myRow);
                        }

                        Table myTableA1 = new Table();
                        myTableA1.CellPadding = 0;
                        myTableA1.CellSpacing = 0;
                        if (lDebug)
                            myTableA1.CssClass = "GalroZaTDebug";
                        else
                            myTableA1.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA1; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA1; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "A1:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA1.Rows.Add(myRow);
                        }

                        Table myTableA2 = new Table();
                        myTableA2.CellPadding = 0;
                        myTableA2.CellSpacing = 0;
                        if (lDebug)
                            myTableA2.CssClass = "GalroZaTDebug";
                        else
                            myTableA2.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "A2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA2.Rows.Add(myRow);
                        }

                        Table myTableA3 = new Table();
                        myTableA3.CellPadding = 0;
                        myTableA3.CellSpacing = 0;
                        if (lDebug)
                            myTableA3.CssClass = "GalroZaTDebug";
                        else
                            myTableA3.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountA3; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountA3; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "A3:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableA3.Rows.Add(myRow);
                        }

                        Table myTableB = new Table();
                        myTableB.CellPadding = 0;
                        myTableB.CellSpacing = 0;
                        if (lDebug)
                            myTableB.CssClass = "GalroZaTDebug";
                        else
                            myTableB.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountB; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountB; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "B:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableB.Rows.Add(myRow);
                        }

                        Table myTableC = new Table();
                        myTableC.CellPadding = 0;
                        myTableC.CellSpacing = 0;
                        if (lDebug)
                            myTableC.CssClass = "GalroZaTDebug";
                        else
                            myTableC.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountC; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountC; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "C:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableC.Rows.Add(myRow);
                        }

                        Table myTableC2 = new Table();
                        myTableC2.CellPadding = 0;
                        myTableC2.CellSpacing = 0;
                        if (lDebug)
                            myTableC2.CssClass = "GalroZaTDebug";
                        else
                            myTableC2.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountC2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountC2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "C2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableC2.Rows.Add(myRow);
                        }

                        Table myTableD = new Table();
                        myTableD.CellPadding = 0;
                        myTableD.CellSpacing = 0;
                        if (lDebug)
                            myTableD.CssClass = "GalroZaTDebug";
                        else
                            myTableD.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountD; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountD; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "D:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableD.Rows.Add(myRow);
                        }

                        Table myTableD2 = new Table();
                        myTableD2.CellPadding = 0;
                        myTableD2.CellSpacing = 0;
                        if (lDebug)
                            myTableD2.CssClass = "GalroZaTDebug";
                        else
                            myTableD2.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountD2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountD2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "D2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableD2.Rows.Add(myRow);
                        }

                        Table myTableE = new Table();
                        myTableE.CellPadding = 0;
                        myTableE.CellSpacing = 0;
                        if (lDebug)
                            myTableE.CssClass = "GalroZaTDebug";
                        else
                            myTableE.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountE; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountE; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "E:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableE.Rows.Add(myRow);
                        }

                        Table myTableE2 = new Table();
                        myTableE2.CellPadding = 0;
                        myTableE2.CellSpacing = 0;
                        if (lDebug)
                            myTableE2.CssClass = "GalroZaTDebug";
                        else
                            myTableE2.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountE2; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountE2; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "E2:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableE2.Rows.Add(myRow);
                        }

                        Table myTableF = new Table();
                        myTableF.CellPadding = 0;
                        myTableF.CellSpacing = 0;
                        if (lDebug)
                            myTableF.CssClass = "GalroZaTDebug";
                        else
                            myTableF.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountF; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountF; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "F:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableF.Rows.Add(myRow);
                        }

                        Table myTableZ = new Table();
                        myTableZ.CellPadding = 0;
                        myTableZ.CellSpacing = 0;
                        if (lDebug)
                            myTableZ.CssClass = "GalroZaTDebug";
                        else
                            myTableZ.CssClass = "GalroZaT";
                        for (int row = 0; row < myObject.myConfigure.RowsCountZ; row++)
                        {
                            TableRow myRow = new TableRow();
                            for (int col = 0; col < myObject.myConfigure.ColumnCountZ; col++)
                            {
                                TableCell myCell = new TableCell();
                                if (lDebug)
                                {
                                    myCell.CssClass = "GalroZaTDebug";
                                    myCell.ToolTip = "Z:" + row.ToString() + ":" + col.ToString();
                                }
                                else
                                    myCell.CssClass = "GalroZaT";
                                myRow.Cells.Add(myCell);
                            }
                            myTableZ.Rows.Add(myRow);
                        }

                        #region generowanie kontrolek
                        // Fields are processed in array order. A field that sets a ColumnSpan
                        // removes cells from its row, so later fields in the same row depend on
                        // this order.
                        for (int fieldNo = 0; fieldNo < myObject.myConfigure.Fields.Length; fieldNo++)
                        {
                            dtVS_FormFields myField = myObject.myConfigure.Fields[fieldNo];
                            // Updated first so that any failure below is reported against this
                            // field.
                            debIndex = fieldNo;
                            Table myTable;
                            TableRow myRow;
                            TableCell myCell;

                            if (!myField.IsButton)
                            {
                                #region Define
                                RequiredFieldValidator myRFV = null;
                                // Each field is wrapped in its own float:left table with ID
                                // "tab"+FieldID, which holds the caption, the optional help marker
                                // and the control.
                                myTable = new Table(); myTable.ID = "tab" + myField.F_FieldID.Trim();
                                // F_Visible on the wrapper table hides caption and control
                                // together. Individual controls also get F_Visible below.
                                myTable.Visible = myField.F_Visible;   //dodane do ukrywania kontrolki
                                myTable.Attributes.Add("style", "float:left;");
                                myTable.CellPadding = mySettings.CellPadding;
                                myTable.CellSpacing = mySettings.CellSpacing;
                                if (lDebug)
                                    myTable.CssClass = "GalroZaT2Debug";
                                else
                                    myTable.CssClass = "GalroZaT2";
                                //*****************************************************
                                myRow = new TableRow();
                                myCell = new TableCell();
                                //*****************************************************
                                Label myLabel = new Label(); myLabel.ID = "hbl" + myField.F_FieldID.Trim();
                                myLabel.Text = myField.F_Caption;

                                #region myLabel.Attributes.Add(onclick...
                                // Label click script for administrators. Ctrl+Alt opens admin tab
                                // 3 for this field, Alt marks the label red and adds the field to
                                // the group-edit selection, and Ctrl opens admin with the pressed
                                // key code as the tab.
                                StringBuilder bLabel = new StringBuilder();
                                bLabel.Append("javascript:");
                                bLabel.Append(" if(event.ctrlKey && event.altKey)" + this.ClientID + "popUp('Admin.aspx?FID=").Append(FormID).Append("&FD=").Append(myField.F_FieldID).Append("&T=3',1070,630);");
                                bLabel.Append(" else if(event.altKey){");
                                bLabel.Append(" this.style.backgroundColor = 'red'; ");
                                bLabel.Append(" addCtrlToGroup('"); bLabel.Append(myField.F_FieldID).Append("');}");
                                bLabel.Append(" else if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=").Append(FormID).Append("&FD=").Append(myField.F_FieldID).Append("&T='+event.keyCode+'',1070,630);}");


                                // Administrators get the label tooltip with field metadata. The
                                // click handler is attached here only when translation mode is
                                // off, because translation mode attaches its own handler below.
                                if (lIsSA && myField.F_Visible)
                                {
                                    myLabel.ToolTip =
                                        "FieldID = " + myField.F_FieldID + "\nFieldName = @" + myField.F_FieldName + "\nCaption = " + myField.F_Caption + "\nDescription = " + myField.F_FieldDesc;

                                    if (!myObject.myConfigure.Form.F_ToTrans)
                                    {
                                        myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    }
                                }

                                if (lDebug && myField.F_Visible)
                                {
                                    //******************************************
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.BackgroundColor, "silver");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                    myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    myLabel.ToolTip = myField.F_FieldID + "\nPanel: " + myField.F_PanelGroup + ", Wiersz: " + myField.F_NoRow + ", Kolumna:" + myField.F_NoColumn;
                                    // In debug mode a zero caption width becomes 1, so the width
                                    // rule below keeps it at 1 and the silver debug label stays
                                    // clickable.
                                    if (myField.F_CaptionWidth == 0) myField.F_CaptionWidth = 1;
                                }
                                else if (myObject.myConfigure.Form.F_ToTrans)
                                {
                                    // bLabel always already holds the admin script at this point,
                                    // so the " else " branch is the one taken. The Trans popup
                                    // call then becomes the final else of the Ctrl/Alt chain and
                                    // runs on a plain click.
                                    if (bLabel.Length == 0) bLabel.Append("javascript:");
                                    else bLabel.Append(" else ");
                                    bLabel.Append(this.ClientID).Append("popUp2('Trans.aspx?FID=").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("',590,240);");
                                    //******************************************
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                    myLabel.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                    myLabel.Attributes.Add("onclick", bLabel.ToString());
                                    myLabel.ToolTip = "Tłumaczenie dla kontrolki " + myField.F_FieldID + ".";
                                }
                                #endregion
                                // Widths above 2 lose 2px of padding, and 12px more when the help
                                // marker cell is present. For example, 120 becomes 118, or 106
                                // with the help marker. Widths of 0 to 2 are used as they are.
                                if (myField.F_CaptionWidth > 2)
                                    myLabel.Width = myField.F_CaptionWidth - 2 - (myField.F_TooltipHelpOn ? 12 : 0);
                                else
                                    myLabel.Width = myField.F_CaptionWidth;

                                #region myCell.Attributes.Add("style"...
                                // A null F_CaptionAlign passes the != "" test and emits
                                // "text-align:;". Vertical alignment is checked for both null and
                                // empty.
                                myCell.Attributes.Add("style", "padding-right:5px;padding-left:5px;" +
                                    ((myField.F_CaptionAlign != "") ? "text-align:" + myField.F_CaptionAlign + ";" : "") +
                                    ((myField.F_CaptionVAlign != "") && (myField.F_CaptionVAlign != null) ? "vertical-align:" + myField.F_CaptionVAlign + ";" : ""));
                                #endregion
                                myCell.Controls.Add(myLabel);
                                myRow.Cells.Add(myCell);
                                #region HelpTooltip
                                // The help marker sits in its own 12px cell between the caption
                                // and the control, which matches the 12px taken from the caption
                                // width above.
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

                                // Each case gives the control an ID of a three-letter type prefix
                                // plus the trimmed FieldID. It then stores the control's ClientID
                                // back into Fields[fieldNo], and the script generation after the
                                // switch relies on that value.
                                switch (myField.F_ControlType_)
                                {

                                    #region labelb
                                    case dtVS_FormFields.eControlType.labelb:
                                        GalroZaLabel myGalroZaLabelB = new GalroZaLabel();
                                        myGalroZaLabelB.ID = "lbb" + myField.F_FieldID.Trim();
                                        myGalroZaLabelB.Width = myField.F_ControlWidth;
                                        myGalroZaLabelB.ToolTip = myField.F_Tooltip;
                                        myGalroZaLabelB.Text = "";
                                        myGalroZaLabelB.Visible = myField.F_Visible;
                                        if ((myField.F_CtrlStyle != null)) myGalroZaLabelB.Attributes.Add("style", myField.F_CtrlStyle);
                                        // Fields excluded from the WHERE clause hide both the
                                        // caption and the label.
                                        if (myField.F_ExFromWhere)
                                        {
                                            myLabel.Visible = false;
                                            myGalroZaLabelB.Visible = false;
                                        }
                                        myCell.Controls.Add(myGalroZaLabelB);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaLabelB.ClientID;

                                        break;
                                    #endregion
                                    #region labelt
                                    case dtVS_FormFields.eControlType.labelt:
                                        GalroZaTextBox myGalroZaLabelT = new GalroZaTextBox();
                                        myGalroZaLabelT.ID = "lbt" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaLabelT, myField);
                                        myGalroZaLabelT.GalroZaReadOnly = true;
                                        myCell.Controls.Add(myGalroZaLabelT);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaLabelT.ClientID;

                                        break;
                                    #endregion
                                    #region label
                                    case dtVS_FormFields.eControlType.labelc:
                                        GalroZaLabel myGalroZaLabel = new GalroZaLabel();
                                        myGalroZaLabel.ID = "lbc" + myField.F_FieldID.Trim();
                                        myGalroZaLabel.Width = myField.F_ControlWidth;
                                        myGalroZaLabel.ToolTip = myField.F_Tooltip;
                                        if ((myField.F_CtrlStyle != null)) myGalroZaLabel.Attributes.Add("style", myField.F_CtrlStyle);
                                        try
                                        {
                                            //jeżeli poprawny select
                                            string cSql = "SELECT (" + (myField.F_ControlSource != "" ? myField.F_ControlSource : "''") + ") as x";
                                            // Parameters are built from the SQL text so that
                                            // placeholders in the expression can be bound.
                                            SqlParameter[] myParam = CreateParameters(cSql, true, false, false, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "lbc" + myField.F_FieldID.Trim() + "_Load");
                                            myGalroZaLabel.Text = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                        }
                                        catch (Exception) { }
                                        myGalroZaLabel.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myGalroZaLabel);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaLabel.ClientID;
                                        break;
                                    #endregion
                                    #region textbox
                                    case dtVS_FormFields.eControlType.textbox:
                                        GalroZaTextBox myGalroZaTextBox = new GalroZaTextBox();
                                        myGalroZaTextBox.ID = "txt" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaTextBox, myField);
                                        myCell.Controls.Add(myGalroZaTextBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaTextBox.ClientID;
                                        break;
                                    #endregion
                                    #region numbertextbox
                                    case dtVS_FormFields.eControlType.numbertextbox:
                                        GalroZaNumericBox myGalroZaNumericTextBox = new GalroZaNumericBox();
                                        myGalroZaNumericTextBox.ID = "ntx" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaNumericTextBox, myField);
                                        myCell.Controls.Add(myGalroZaNumericTextBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaNumericTextBox.ClientID;
                                        break;
                                    #endregion
                                    #region datetimejq
                                    case dtVS_FormFields.eControlType.datetimejq:
                                        GalroZaDateTimeEdit myGalroZaDateTimeEdit = new GalroZaDateTimeEdit();
                                        myGalroZaDateTimeEdit.ID = "dtj" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaDateTimeEdit, myField);
                                        myCell.Controls.Add(myGalroZaDateTimeEdit);
                                        if (myField.F_ControlSource != null && myField.F_ControlSource != "")
                                            myGalroZaDateTimeEdit.GalroZaMaskType = (eMaskType)Enum.Parse(typeof(eMaskType), myField.F_ControlSource, true);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDateTimeEdit.ClientID;
                                        break;
                                    #endregion
                                    #region datejq
                                    case dtVS_FormFields.eControlType.datejq:
                                        GalroZaDateEdit myGalroZaDateEdit = new GalroZaDateEdit();
                                        myGalroZaDateEdit.ID = "dtx" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaDateEdit, myField);
                                        myCell.Controls.Add(myGalroZaDateEdit);
                                        if (myField.F_ControlSource != null && myField.F_ControlSource != "")
                                            myGalroZaDateEdit.GalroZaPopupPosition = (AjaxControlToolkit.CalendarPosition)Enum.Parse(typeof(AjaxControlToolkit.CalendarPosition), myField.F_ControlSource, true);

                                        if (myField.F_Autopostback)
                                        {
                                            // The date edit calls reload_<FieldID> on change. That
                                            // function clicks a hidden button added to phpup,
                                            // which posts back and raises Autopostback_event.
                                            myGalroZaDateEdit.GalroZaAutopostbackJS = "reload_" + myField.F_FieldID;

                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xdx" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.CausesValidation = false;
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myGalroZaButton1);

                                            // Appended with no newline before it, unlike the popup
                                            // textbox variant. The functions simply follow one
                                            // another in the script.
                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }

                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDateEdit.ClientID;
                                        break;
                                    #endregion
                                    #region datejqstd
                                    case dtVS_FormFields.eControlType.datejqstd:
                                        GalroZaDateEditStd myGalroZaDateEditStd = new GalroZaDateEditStd();
                                        myGalroZaDateEditStd.ID = "dts" + myField.F_FieldID.Trim();
                                        // View state is off, so the value must come from the
                                        // posted form or be set again on every request.
                                        myGalroZaDateEditStd.EnableViewState = false;

                                        myGalroZaDateEditStd.ReadOnly = myField.F_ReadOnly;
                                        myGalroZaDateEditStd.Width = myField.F_ControlWidth;
                                        myGalroZaDateEditStd.ToolTip = myField.F_Tooltip;
                                        // When a field is both required and read-only, the
                                        // read-only colour wins because it is assigned second.
                                        if (myField.F_Require) myGalroZaDateEditStd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        if (myField.F_ReadOnly) myGalroZaDateEditStd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        // A one-character F_TableName is used as the keyboard
                                        // access key. Longer values are ignored for this purpose.
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaDateEditStd.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaDateEditStd);
                                        // The validator is added only for required fields that are
                                        // editable.
                                        if (myField.F_Require & (!myField.F_ReadOnly))
                                        {
                                            myRFV = new RequiredFieldValidator();
                                            myRFV.Display = ValidatorDisplay.Dynamic;
                                            myRFV.ControlToValidate = myGalroZaDateEditStd.ClientID;
                                            myRFV.ErrorMessage = "Pole wymagane";
                                            // Fields on panel Z join the FormID+"Z" validation
                                            // group, matching the Z-panel buttons.
                                            myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                            // VALID_TYPE chooses how the error appears: Dynamic
                                            // text, Static text, or a hidden validator with an
                                            // AjaxControlToolkit callout. Any other value adds no
                                            // validator to the page.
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
                                                    // The callout targets myRFV.ID, which is not set in
                                                    // this case.
                                                    myRFVE.TargetControlID = myRFV.ID;
                                                    myRFVE.ID = myGalroZaDateEditStd.ID + "_crv";
                                                    myCell.Controls.Add(myRFVE);
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }

                                        myGalroZaDateEditStd.Visible = myField.F_Visible;
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDateEditStd.ClientID;
                                        break;
                                    #endregion
                                    #region dropdownlist
                                    case dtVS_FormFields.eControlType.dropdownlist:
                                        GalroZaDropDownList myGalroZaDropDownListX = new GalroZaDropDownList();
                                        myGalroZaDropDownListX.ID = "ddl" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaDropDownListX, myField);
                                        // The drop-down gets 4px more than the configured width.
                                        myGalroZaDropDownListX.Width = myField.F_ControlWidth + 4;
                                        // ControlSource is a SELECT whose result fills the list.
                                        // Without one the list starts empty.
                                        if (myField.F_ControlSource != "")
                                        {
                                            DataSet ds = new DataSet();
                                            try
                                            {

                                                SqlParameter[] myParam = CreateParameters(myField.F_ControlSource, false, false, false, true, true, true);
                                                if (myObject.myConfigure.InDebug)
                                                    myObject.Tracer.Add(myParam, myField.F_ControlSource, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, myField.F_ControlSource, ds, new string[] { "t" }, myParam);
                                                // DataSource is assigned but never bound. The items
                                                // are added by hand below, so they are not replaced.
                                                myGalroZaDropDownListX.DataSource = ds.Tables[0];
                                                myGalroZaDropDownListX.Items.Clear();
                                                // The first item has an empty value, so the
                                                // RequiredFieldValidator treats "no choice" as
                                                // missing.
                                                myGalroZaDropDownListX.Items.Add(new ListItem("< . . . >", ""));
                                                foreach (DataRow myDataRow in ds.Tables[0].Rows)
                                                {
                                                    ListItem myListItem = null;
                                                    // Column convention: column 0 is the value, column 1
                                                    // the text (otherwise column 0 is used as both), and
                                                    // an optional column 2 is an inline CSS style for
                                                    // the option.
                                                    if (myDataRow.ItemArray.Length > 1)
                                                        myListItem = new ListItem(myDataRow[1].ToString(), myDataRow[0].ToString());
                                                    else
                                                        myListItem = new ListItem(myDataRow[0].ToString(), myDataRow[0].ToString());
                                                    if (myDataRow.ItemArray.Length > 2 && myDataRow[2] != DBNull.Value && myDataRow[2] != null)
                                                        myListItem.Attributes.Add("style", myDataRow[2].ToString());
                                                    myGalroZaDropDownListX.Items.Add(myListItem);
                                                }
                                            }
                                            catch (Exception myException)
                                            {
                                                myObject.myError.Add(myException, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                            }
                                        }
                                        if (myField.F_Autopostback)
                                        {
                                            myGalroZaDropDownListX.AutoPostBack = true;
                                            myGalroZaDropDownListX.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        // Set after the autopostback wiring, so a selection change
                                        // never triggers validation.
                                        myGalroZaDropDownListX.CausesValidation = false;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaDropDownListX.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaDropDownListX);
                                        //dodaj wymagalnośc
                                        myRFV = new RequiredFieldValidator();
                                        myRFV.ID = myGalroZaDropDownListX.ID + "rv";
                                        myRFV.Display = ValidatorDisplay.Dynamic;
                                        myRFV.ControlToValidate = myGalroZaDropDownListX.ClientID;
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
                                                myRFVE.ID = myGalroZaDropDownListX.ID + "_crv";
                                                myCell.Controls.Add(myRFVE);
                                                break;
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDropDownListX.ClientID;
                                        break;
                                    #endregion
                                    #region dropdown
                                    case dtVS_FormFields.eControlType.dropdown:
                                        GalroZaDropDown myGalroZaDropDown = new GalroZaDropDown();
                                        myGalroZaDropDown.ID = "d2l" + myField.F_FieldID.Trim();
                                        myGalroZaDropDown.GalroZaReadOnly = myField.F_ReadOnly;
                                        myGalroZaDropDown.Width = myField.F_ControlWidth;
                                        myGalroZaDropDown.ToolTip = myField.F_Tooltip;
                                        myGalroZaDropDown.CssClass = "txt";
                                        // Same column convention as dropdownlist, but without the
                                        // style column.
                                        if (myField.F_ControlSource != "")
                                        {
                                            DataSet ds = new DataSet();
                                            try
                                            {
                                                SqlParameter[] myParam = CreateParameters(myField.F_ControlSource, false, false, false, true, true, true);
                                                if (myObject.myConfigure.InDebug)
                                                    myObject.Tracer.Add(myParam, myField.F_ControlSource, "ddl" + myField.F_FieldID.Trim() + "_ListLoad");
                                                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, myField.F_ControlSource, ds, new string[] { "t" }, myParam);
                                                myGalroZaDropDown.DataSource = ds.Tables[0];
                                                myGalroZaDropDown.Items.Clear();
                                                myGalroZaDropDown.Items.Add(new ListItem("< . . . >", ""));
                                                foreach (DataRow myDataRow in ds.Tables[0].Rows)
                                                {
                                                    if (myDataRow.ItemArray.Length > 1)
                                                        myGalroZaDropDown.Items.Add(new ListItem(myDataRow[1].ToString(), myDataRow[0].ToString()));
                                                    else
                                                        myGalroZaDropDown.Items.Add(new ListItem(myDataRow[0].ToString(), myDataRow[0].ToString()));

                                                }
                                            }
                                            catch (Exception myException)
                                            {
                                                myObject.myError.Add(myException, "d2l" + myField.F_FieldID.Trim() + "_ListLoad");
                                            }
                                        }

                                        // Required state and colours are handled by the control
                                        // itself. No RequiredFieldValidator is added for this
                                        // type.
                                        myGalroZaDropDown.GalroZaRequire = myField.F_Require;
                                        myGalroZaDropDown.GalroZaBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myGalroZaDropDown.GalroZaBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);

                                        if (myField.F_Autopostback)
                                        {
                                            myGalroZaDropDown.AutoPostBack = true;
                                            myGalroZaDropDown.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myGalroZaDropDown.Visible = myField.F_Visible;

                                        myGalroZaDropDown.CausesValidation = false;

                                        myCell.Controls.Add(myGalroZaDropDown);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDropDown.ClientID;
                                        break;
                                    #endregion
                                    #region ddldepend
                                    // A dependent list is built empty here. View state is kept on
                                    // so items filled later survive postbacks.
                                    case dtVS_FormFields.eControlType.ddldepend:
                                        GalroZaDropDownList myGalroZaDropDownDepend = new GalroZaDropDownList();

                                        myGalroZaDropDownDepend.ID = "ddd" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaDropDownDepend, myField);
                                        myGalroZaDropDownDepend.EnableViewState = true;
                                        myGalroZaDropDownDepend.Width = myField.F_ControlWidth + 4;
                                        myGalroZaDropDownDepend.CausesValidation = false;
                                        myCell.Controls.Add(myGalroZaDropDownDepend);
                                        //dodaj wymagalnośc
                                        myRFV = new RequiredFieldValidator();
                                        myRFV.ID = myGalroZaDropDownDepend.ID + "rv";
                                        myRFV.Display = ValidatorDisplay.Dynamic;
                                        myRFV.ControlToValidate = myGalroZaDropDownDepend.ClientID;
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
                                                myRFVE.ID = myGalroZaDropDownDepend.ID + "_crv";
                                                myCell.Controls.Add(myRFVE);
                                                break;
                                        }
                                        if (myField.F_Autopostback)
                                        {
                                            myGalroZaDropDownDepend.AutoPostBack = true;
                                            myGalroZaDropDownDepend.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDropDownDepend.ClientID;
                                        break;
                                    #endregion
                                    #region dropdlist
                                    // The same as dropdown, but with no ControlSource query. The
                                    // items are expected to be supplied elsewhere.
                                    case dtVS_FormFields.eControlType.dropdlist:
                                        GalroZaDropDown myGalroZaDropDlist = new GalroZaDropDown();
                                        myGalroZaDropDlist.ID = "d2d" + myField.F_FieldID.Trim();
                                        myGalroZaDropDlist.EnableViewState = true;
                                        myGalroZaDropDlist.GalroZaReadOnly = myField.F_ReadOnly;
                                        myGalroZaDropDlist.Width = myField.F_ControlWidth;
                                        myGalroZaDropDlist.ToolTip = myField.F_Tooltip;
                                        myGalroZaDropDlist.GalroZaBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myGalroZaDropDlist.GalroZaBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        myGalroZaDropDlist.GalroZaRequire = myField.F_Require;
                                        myGalroZaDropDlist.Visible = myField.F_Visible;

                                        myGalroZaDropDlist.CausesValidation = false;
                                        myCell.Controls.Add(myGalroZaDropDlist);
                                        if (myField.F_Autopostback)
                                        {
                                            myGalroZaDropDlist.AutoPostBack = true;
                                            myGalroZaDropDlist.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaDropDlist.ClientID;
                                        break;
                                    #endregion
                                    #region checkb
                                    case dtVS_FormFields.eControlType.checkb:
                                        GalroZaCheckBoxList myGalroZaCheckBox = new GalroZaCheckBoxList();
                                        myGalroZaCheckBox.ID = "chl" + myField.F_FieldID.Trim();
                                        myGalroZaCheckBox.EnableViewState = true;
                                        myGalroZaCheckBox.GalroZaReadOnly = myField.F_ReadOnly;
                                        myGalroZaCheckBox.GalroZaWidth = myField.F_ControlWidth;
                                        myGalroZaCheckBox.GalroZaHeight = myField.F_ControlHeight;
                                        myGalroZaCheckBox.ToolTip = myField.F_Tooltip;
                                        myGalroZaCheckBox.GalroZaBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                        myGalroZaCheckBox.GalroZaBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                        myGalroZaCheckBox.GalroZaRequire = myField.F_Require;
                                        myGalroZaCheckBox.Visible = myField.F_Visible;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaCheckBox.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaCheckBox);
                                        // Required and editable check lists get a Dynamic
                                        // validator regardless of VALID_TYPE.
                                        if (myField.F_Require && (!myField.F_ReadOnly))
                                        {
                                            myRFV = new RequiredFieldValidator();
                                            myRFV.Display = ValidatorDisplay.Dynamic;
                                            myRFV.ControlToValidate = myGalroZaCheckBox.ClientID;
                                            myRFV.ErrorMessage = "Pole wymagane";
                                            myRFV.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                            myCell.Controls.Add(myRFV);
                                        }
                                        if (myField.F_Autopostback)
                                        {
                                            myGalroZaCheckBox.AutoPostBack = true;
                                            myGalroZaCheckBox.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaCheckBox.ClientID;
                                        break;
                                    #endregion
                                    #region popuptextbox
                                    case dtVS_FormFields.eControlType.popuptextbox:
                                        GalroZaTextBoxPopup myGalroZaTextBoxPopup = new GalroZaTextBoxPopup();
                                        myGalroZaTextBoxPopup.ID = "pup" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaTextBoxPopup, myField);
                                        // Popup size is read from the ControlSource and reused in
                                        // the modal2 call.
                                        getPopupSize(myField.F_ControlSource, out heigth, out width);
                                        // ControlSource format: the text before the first ';' is
                                        // "target,lock". The target is passed as the first
                                        // argument and everything after the first ';' as the
                                        // second. For example, "125,1;ID=5" gives "125" and
                                        // "ID=5", and the field is locked.
                                        myGalroZaTextBoxPopup.GalroZaOnClick = this.ClientID + "modal2('" + myField.F_ControlSource.Split(';')[0].Split(',')[0] + "','" + (myField.F_ControlSource.Length > myField.F_ControlSource.Split(';')[0].Length ? myField.F_ControlSource.Substring(myField.F_ControlSource.Split(';')[0].Length + 1) : "") +
                                            "', '" + this.ClientID + "_" + myGalroZaTextBoxPopup.ClientID + "','" + FormID + "&T=" + this.ClientID + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "&FLD=" + myField.F_FieldID + "'," + width + "," + heigth + ");";
                                        //locked
                                        if (myField.F_ControlSource.Split(';')[0].Split(',').Length > 1)
                                            if (myField.F_ControlSource.Split(';')[0].Split(',')[1] == "1")
                                                myGalroZaTextBoxPopup.GalroZaLocked = true;

                                        // Autopostback uses the same hidden-button trick as the
                                        // date edit. The popup calls reload_<FieldID> after it
                                        // returns a value.
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xxx" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.CausesValidation = false;
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("\nfunction reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }

                                        myCell.Controls.Add(myGalroZaTextBoxPopup);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaTextBoxPopup.ClientID;
                                        break;
                                    #endregion
                                    #region popuptextbox2
                                    case dtVS_FormFields.eControlType.popuptextbox2:
                                        GalroZaTextBoxPopup myGalroZaTextBoxPopup2 = new GalroZaTextBoxPopup();
                                        myGalroZaTextBoxPopup2.ID = "pu2" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaTextBoxPopup2, myField);
                                        // Same lock rule as popuptextbox.
                                        if (myField.F_ControlSource.Split(';')[0].Split(',').Length > 1)
                                            if (myField.F_ControlSource.Split(';')[0].Split(',')[1] == "1")
                                                myGalroZaTextBoxPopup2.GalroZaLocked = true;
                                        getPopupSize(myField.F_ControlSource, out heigth, out width);

                                        StringBuilder myOnClick2 = new StringBuilder();
                                        // The generated click handler shows this control's shared
                                        // popup div (<ClientID>dpu2), iframe (ifr) and mask
                                        // (dpu2Master). JS variable names are prefixed with the
                                        // textbox ClientID so several popups on a page do not
                                        // collide.
                                        myOnClick2.Append("var ").Append(myGalroZaTextBoxPopup2.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2');");
                                        myOnClick2.Append("var ").Append(myGalroZaTextBoxPopup2.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        myOnClick2.Append("var ").Append(myGalroZaTextBoxPopup2.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");

                                        myOnClick2.Append("var ").Append(myGalroZaTextBoxPopup2.ClientID).Append("src='popup3.aspx?KTO=").Append(FormID).Append("&FID=").Append(myField.F_ControlSource.Split(';')[0].Split(',')[0]);
                                        myOnClick2.Append("&FLD=").Append(myField.F_FieldID).Append("&co=").Append(this.ClientID).Append("_").Append(myGalroZaTextBoxPopup2.ClientID);
                                        // ret carries everything after the first ';' of
                                        // ControlSource, or an empty string when there is no ';'.
                                        myOnClick2.Append("&T=").Append(this.ClientID).Append("&ret=").Append(myField.F_ControlSource.Length > myField.F_ControlSource.Split(';')[0].Length ? myField.F_ControlSource.Substring(myField.F_ControlSource.Split(';')[0].Length + 1) : "");
                                        // wnp passes the window name plus the parameter string
                                        // built by getParam(), so the popup sees the current field
                                        // values.
                                        myOnClick2.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "").Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");

                                        // The mask covers the whole page size, not just the
                                        // viewport, so scrolled content is also blocked.
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");

                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("Master.style.display='block';");

                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append(".style.width='").Append(width).Append("px';");
                                        // The outer div is 22px taller than the iframe, which
                                        // leaves room for the header strip.
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append(".style.height='").Append(heigth + 22).Append("px';");
                                        // Centres the popup in the visible area. For example, with
                                        // a 1000px viewport, no scroll and width 600, left = 500 -
                                        // 300 = 200px.
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(width).Append("/2)) + 'px';");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(heigth).Append("/2)) + 'px';");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("if.style.width='").Append(width).Append("px';");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("if.style.height='").Append(heigth).Append("px';");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append(".style.display='block'; ");
                                        // showWB is called on the iframe's current document before
                                        // its src is replaced. The new URL is assigned last.
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("if.contentWindow.showWB();");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("if.contentWindow.name=window.name;");
                                        myOnClick2.Append(myGalroZaTextBoxPopup2.ClientID).Append("if.src = ").Append(myGalroZaTextBoxPopup2.ClientID).Append("src;");
                                        myGalroZaTextBoxPopup2.GalroZaOnClick = myOnClick2.ToString();

                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xx2" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.CausesValidation = false;
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }

                                        myCell.Controls.Add(myGalroZaTextBoxPopup2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaTextBoxPopup2.ClientID;
                                        break;
                                    #endregion
                                    #region multitextbox
                                    case dtVS_FormFields.eControlType.multitextbox:
                                        GalroZaTextMulti myGalroZaTextMulti = new GalroZaTextMulti();
                                        myGalroZaTextMulti.ID = "mtx" + myField.F_FieldID.Trim();
                                        // A ControlSource of "1" turns wrapping off. Any other
                                        // value keeps it on.
                                        myGalroZaTextMulti.Wrap = myField.F_ControlSource == "1" ? false : true;
                                        setControl(myGalroZaTextMulti, myField);
                                        // A height of 0 means the default of 50.
                                        myGalroZaTextMulti.GalroZaHeight = myField.F_ControlHeight == 0 ? 50 : myField.F_ControlHeight;
                                        myCell.Controls.Add(myGalroZaTextMulti);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaTextMulti.ClientID;
                                        break;
                                    #endregion
                                    #region checkbox
                                    case dtVS_FormFields.eControlType.checkbox:
                                        GalroZaCheckBox myGalroZaCheckBoxX = new GalroZaCheckBox();
                                        myGalroZaCheckBoxX.ID = "chk" + myField.F_FieldID.Trim();
                                        myGalroZaCheckBoxX.GalroZaReadOnly = myField.F_ReadOnly;
                                        myGalroZaCheckBoxX.Text = myField.F_Caption;
                                        // The caption moves into the checkbox text, so the
                                        // separate label is emptied to avoid showing it twice.
                                        myLabel.Text = "";
                                        myGalroZaCheckBoxX.GalroZaWidth = myField.F_ControlWidth;
                                        if (myField.F_Autopostback)
                                        {
                                            // Superseded by CausesValidation=false below, so the
                                            // checkbox never validates.
                                            myGalroZaCheckBoxX.CausesValidation = myField.F_Require;
                                            myGalroZaCheckBoxX.AutoPostBack = true;
                                            myGalroZaCheckBoxX.CheckedChanged += new EventHandler(this.Autopostback_event);
                                        }
                                        myGalroZaCheckBoxX.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myGalroZaCheckBoxX.GalroZaTooltip = myField.F_Tooltip;
                                        myGalroZaCheckBoxX.Visible = myField.F_Visible;
                                        myGalroZaCheckBoxX.CausesValidation = false;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaCheckBoxX.AccessKey = myField.F_TableName;
                                        if (myField.F_CaptionAlign == "left" || myField.F_CaptionAlign == "right") myGalroZaCheckBoxX.GalroZaAlign = (GalroZaControlTextAlign)Enum.Parse(typeof(GalroZaControlTextAlign), myField.F_CaptionAlign, true);
                                        myCell.Controls.Add(myGalroZaCheckBoxX);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaCheckBoxX.ClientID;
                                        break;
                                    #endregion
                                    #region htmlfull + htmlsimplified (edytor html, kontrola json FCK)
                                    case dtVS_FormFields.eControlType.htmlfull:
                                        FredCK.FCKeditorV2.FCKeditor myFCKeditor = new FredCK.FCKeditorV2.FCKeditor();
                                        myFCKeditor.EnableViewState = true;
                                        myFCKeditor.ID = "wrd" + myField.F_FieldID.Trim();
                                        myFCKeditor.BasePath = "~/";
                                        myFCKeditor.Width = myField.F_ControlWidth;
                                        myFCKeditor.Height = myField.F_ControlHeight;
                                        myFCKeditor.Visible = myField.F_Visible;
                                        // ControlSource names the FCKeditor toolbar set. Empty
                                        // means "Default".
                                        myFCKeditor.ToolbarSet = myField.F_ControlSource != "" ? myField.F_ControlSource : "Default";
                                        myCell.Controls.Add(myFCKeditor);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myFCKeditor.ClientID;

                                        // Before each submit, the editor content is copied into
                                        // its linked field. Without this the posted value would be
                                        // stale. The key is unique per field.
                                        ScriptManager.RegisterOnSubmitStatement(this, myFCKeditor.GetType(), "editor" + myField.F_FieldID.Trim(), "FCKUpdateLinkedField('" + this.ClientID + "_" + myFCKeditor.ClientID + "');");

                                        break;
                                    #endregion
                                    #region fileb
                                    case dtVS_FormFields.eControlType.fileb:
                                        GalroZaFile myGalroZaFile = new GalroZaFile();
                                        myGalroZaFile.ID = "fib" + myField.F_FieldID.Trim();
                                        myGalroZaFile.PopupPage = "GetFile.aspx?O=E";
                                        myGalroZaFile.GetFilePage = "GetFile.aspx?O=G";
                                        // For file controls, ControlSource is an SQL expression
                                        // that yields the storage path. A failure is logged, and
                                        // the path is left unset.
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fib" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myGalroZaFile.GalroZaFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fib" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myGalroZaFile.Visible = myField.F_Visible;
                                        myGalroZaFile.GalroZaWidth = myField.F_ControlWidth;
                                        myCell.Controls.Add(myGalroZaFile);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaFile.ClientID;
                                        break;
                                    #endregion
                                    #region fileb2
                                    case dtVS_FormFields.eControlType.fileb2:
                                        GalroZaFile2 myGalroZaFile2 = new GalroZaFile2();
                                        myGalroZaFile2.ID = "fi2" + myField.F_FieldID.Trim();
                                        myGalroZaFile2.PopupPage = "FileMan.aspx?O=E";
                                        myGalroZaFile2.GetFilePage = "FileMan.aspx?O=G";
                                        // Temporary files use the report path from the settings.
                                        myGalroZaFile2.GalroZaTMPFilePath = mySettings.RPTPath;
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fi2" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myGalroZaFile2.GalroZaFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fi2" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myGalroZaFile2.Visible = myField.F_Visible;
                                        myGalroZaFile2.GalroZaWidth = myField.F_ControlWidth;
                                        myGalroZaFile2.GalroZaReadOnly = myField.F_ReadOnly;
                                        myCell.Controls.Add(myGalroZaFile2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaFile2.ClientID;
                                        break;
                                    #endregion
                                    #region fileb3
                                    case dtVS_FormFields.eControlType.fileb3:
                                        GalroZaFile3 myGalroZaFile3 = new GalroZaFile3();
                                        myGalroZaFile3.ID = "fi3" + myField.F_FieldID.Trim();
                                        myGalroZaFile3.PopupPage = "FileMan.aspx?O=E";
                                        myGalroZaFile3.GetFilePage = "FileMan.aspx?O=G";
                                        myGalroZaFile3.GalroZaTMPFilePath = mySettings.RPTPath;
                                        if (myField.F_ControlSource != "")
                                        {
                                            string cSql = "SELECT (" + myField.F_ControlSource + ") X";
                                            SqlParameter[] myParam = CreateParameters(cSql, false, false, true, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(myParam, cSql, "fi3" + myField.F_FieldID.Trim() + "_PathGen");
                                            try
                                            {
                                                myGalroZaFile3.GalroZaFilePath = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, cSql, myParam).ToString();
                                            }
                                            catch (Exception myEx)
                                            {
                                                myObject.myError.Add(myEx, "fi3" + myField.F_FieldID.Trim() + "_PathGen");
                                            }
                                        }
                                        myGalroZaFile3.Visible = myField.F_Visible;
                                        myGalroZaFile3.GalroZaWidth = myField.F_ControlWidth;
                                        myGalroZaFile3.GalroZaReadOnly = myField.F_ReadOnly;
                                        myCell.Controls.Add(myGalroZaFile3);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaFile3.ClientID;
                                        break;
                                    #endregion
                                    #region hidden
                                    case dtVS_FormFields.eControlType.hidden:
                                        GalroZaHiddenField myGalroZaHiddenField = new GalroZaHiddenField();
                                        myGalroZaHiddenField.ID = "htx" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaHiddenField, myField);
                                        // Hidden fields never show a caption. The hidden control
                                        // itself stays in the page so its value is posted.
                                        myLabel.Visible = false; myGalroZaHiddenField.Visible = true;
                                        myCell.Controls.Add(myGalroZaHiddenField);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaHiddenField.ClientID;
                                        break;
                                    #endregion
                                    #region maskedit
                                    case dtVS_FormFields.eControlType.maskedit:
                                        GalroZaMaskBox myGalroZaMaskBox = new GalroZaMaskBox();
                                        myGalroZaMaskBox.ID = "tme" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaMaskBox, myField);
                                        myCell.Controls.Add(myGalroZaMaskBox);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaMaskBox.ClientID;
                                        break;
                                    #endregion
                                    #region htmlsimple
                                    case dtVS_FormFields.eControlType.htmlsimple:
                                        GalroZaHTMLEditor myGalroZaHTMLEditor = new GalroZaHTMLEditor();
                                        myGalroZaHTMLEditor.ID = "htm" + myField.F_FieldID.Trim();
                                        setControl(myGalroZaHTMLEditor, myField);
                                        myCell.Controls.Add(myGalroZaHTMLEditor);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaHTMLEditor.ClientID;
                                        break;
                                    #endregion
                                    #region repeater
                                    case dtVS_FormFields.eControlType.repeater:
                                        GalroZaRepeater myGalroZaRepeater = new GalroZaRepeater();
                                        myGalroZaRepeater.ID = "rpr" + myField.F_FieldID.Trim();
                                        myGalroZaRepeater.GalroZaWidth = myField.F_ControlWidth;
                                        myGalroZaRepeater.GalroZaTooltip = myField.F_Tooltip;
                                        myGalroZaRepeater.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myGalroZaRepeater);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaRepeater.ClientID;
                                        break;
                                    #endregion
                                    #region chart ver 1
                                    case dtVS_FormFields.eControlType.chart:
                                        OpenFlashChart.OpenFlashChartControl myGalroZaChart = new OpenFlashChart.OpenFlashChartControl();
                                        myGalroZaChart.ID = "cha" + myField.F_FieldID.Trim();
                                        myGalroZaChart.EnableViewState = false;
                                        myGalroZaChart.EnableCache = true;

                                        myGalroZaChart.LoadingMsg = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.Watting_3 /*Loading*/) + " ";
                                        // Width and height of 0 mean 100% of the container.
                                        if (myField.F_ControlWidth == 0) myGalroZaChart.Width = "100%";
                                        else myGalroZaChart.Width = (myField.F_ControlWidth).ToString() + "px";
                                        myGalroZaChart.Height = myField.F_ControlHeight != 0 ? (myField.F_ControlHeight).ToString() + "px" : "100%";
                                        //dla developerów
                                        if (myObject.myConfigure.InDebug)

                                            myLabel.Text = myLabel.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('chd.aspx?FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&D=1',800,630);\" >JSON</a>";

                                        myGalroZaChart.Visible = myField.F_Visible;
                                        myCell.Controls.Add(myGalroZaChart);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaChart.ClientID;
                                        break;

                                    #endregion
                                    #region colorpicker
                                    case dtVS_FormFields.eControlType.colorpicker:
                                        GalroZaColorPicker myGalroZaColorPicker = new GalroZaColorPicker();
                                        myGalroZaColorPicker.ID = "cor" + myField.F_FieldID.Trim();
                                        myLabel.Visible = true;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaColorPicker.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaColorPicker);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaColorPicker.ClientID;
                                        break;
                                    #endregion

                                }

                            }
                            else //wersja dla button
                            {
                                #region Define
                                myTable = new Table(); myTable.ID = "tab" + myField.F_FieldID.Trim();
                                myTable.Visible = myField.F_Visible;   //dodane do ukrywania kontrolki
                                myTable.Attributes.Add("style", "float:left;");
                                myTable.CellPadding = mySettings.CellPadding;
                                myTable.CellSpacing = mySettings.CellSpacing;
                                if (lDebug)
                                    myTable.CssClass = "GalroZaT2Debug";
                                else
                                    myTable.CssClass = "GalroZaT2";
                                //*****************************************************
                                myRow = new TableRow();
                                myCell = new TableCell();
                                #endregion
                                #region create tooltiphint

                                // For administrators the tooltip starts with field metadata,
                                // followed by a blank line.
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
                                // With jQuery tips, the caption, prefix and tooltip are joined and
                                // every newline becomes '|', which that tip format uses as a line
                                // break. Without the prefix the plain tooltip is used.
                                if (Configure.JQUERY_TIP & hintTextPrefix != "")
                                    myTextHint = (myField.F_Caption + "|" + hintTextPrefix + myField.F_Tooltip).Replace(System.Environment.NewLine, "|");
                                else
                                    myTextHint = hintTextPrefix + myField.F_Tooltip;

                                #endregion
                                //*****************************************************
                                switch (myField.F_ControlType_)
                                {
                                    #region button
                                    case dtVS_FormFields.eControlType.button:
                                        GalroZaButton myGalroZaButton = new GalroZaButton();
                                        myGalroZaButton.ID = "btn" + myField.F_FieldID.Trim();
                                        // One-click blocking stops a second submit while the first
                                        // is still processing.
                                        myGalroZaButton.GalroZaOneClick = true;
                                        myGalroZaButton.Text = myField.F_Caption;
                                        myGalroZaButton.Width = myField.F_ControlWidth;
                                        myGalroZaButton.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButton.Visible = myField.F_Visible;
                                        myGalroZaButton.GalroZaOneClick = true;  //dodanie blokowania zakończenia przetwarzania
                                        myGalroZaButton.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        // F_Require on a button means "validate before posting"
                                        // within its group, not "this field is required".
                                        myGalroZaButton.CausesValidation = myField.F_Require;
                                        myGalroZaButton.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaButton.ToolTip = myTextHint;
                                        myGalroZaButton.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButton.AccessKey = myField.F_TableName;
                                        // Edit-on-grid buttons do not post back. They open the
                                        // shared confirm panel as a modal, so no Click handler is
                                        // attached.
                                        if (myField.F_EditOnGrid)
                                        {
                                            myGalroZaButton.GalroZaOneClick = false;
                                            myGalroZaButton.GalroZaNoClick = true;
                                            AjaxControlToolkit.ModalPopupExtender myMPEX = new AjaxControlToolkit.ModalPopupExtender();
                                            myMPEX.ID = myGalroZaButton.ID + "_mex";
                                            myMPEX.TargetControlID = myGalroZaButton.ID;
                                            myMPEX.PopupControlID = pnlConfirm.ID;
                                            myMPEX.BackgroundCssClass = "modalBackground";
                                            myMPEX.PopupDragHandleControlID = pnlConfirmHeader.ID;
                                            myMPEX.CancelControlID = btnConfirmCancel.ID;
                                            myMPEX.DropShadow = true;
                                            myCell.Controls.Add(myMPEX);
                                        }
                                        else
                                            myGalroZaButton.Click += new System.EventHandler(this.btn_Click);
                                        myCell.Controls.Add(myGalroZaButton);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButton.ClientID;
                                        break;
                                    #endregion
                                    #region buttonh
                                    case dtVS_FormFields.eControlType.buttonh:
                                        GalroZaButtonHTML myGalroZaButtonH = new GalroZaButtonHTML();
                                        myGalroZaButtonH.ID = "bth" + myField.F_FieldID.Trim();
                                        myGalroZaButtonH.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonH.Width = myField.F_ControlWidth;
                                        myGalroZaButtonH.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonH.Visible = myField.F_Visible;
                                        myGalroZaButtonH.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonH.AccessKey = myField.F_TableName;

                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaButtonH.GalroZaOnClick = "if (confirm('" + myField.F_ValidateErrMessage + "')) { window.open('" + myField.F_ControlSource + "'); return true;}";
                                        else
                                            myGalroZaButtonH.GalroZaOnClick = "window.open('" + myField.F_ControlSource + "');";

                                        myGalroZaButtonH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonH.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        myCell.Controls.Add(myGalroZaButtonH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonH.ClientID;
                                        break;
                                    #endregion
                                    #region buttonr
                                    case dtVS_FormFields.eControlType.buttonr:
                                        GalroZaButtonHTML myGalroZaButtonR = new GalroZaButtonHTML();
                                        myGalroZaButtonR.ID = "btr" + myField.F_FieldID.Trim();
                                        myGalroZaButtonR.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonR.Width = myField.F_ControlWidth;
                                        myGalroZaButtonR.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonR.Visible = myField.F_Visible;
                                        myGalroZaButtonR.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaButtonR.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);}";
                                        else
                                            myGalroZaButtonR.GalroZaOnClick = (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FID=" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);";
                                        myGalroZaButtonR.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonR.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonR.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonR);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonR.ClientID;
                                        break;
                                    #endregion
                                    #region buttonsh
                                    case dtVS_FormFields.eControlType.buttonsh:
                                        GalroZaButtonHTML myGalroZaButtonSH = new GalroZaButtonHTML();
                                        myGalroZaButtonSH.ID = "btf" + myField.F_FieldID.Trim();
                                        myGalroZaButtonSH.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonSH.Width = myField.F_ControlWidth;
                                        myGalroZaButtonSH.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonSH.Visible = myField.F_Visible;
                                        myGalroZaButtonSH.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;

                                        int iHeight, iWidth;
                                        // The popup size is stored per target form and per user.
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        // The QSC option is Base64-encoded so that it can travel
                                        // as a single query value. It is appended directly after
                                        // FLD with no '&' of its own.
                                        String myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode( myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaButtonSH.GalroZaOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ")};";
                                        else
                                            myGalroZaButtonSH.GalroZaOnClick = "javascript:" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ");";
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xtf" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.CausesValidation = false;
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaButtonSH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonSH.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonSH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonSH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonSH.ClientID;
                                        break;
                                    #endregion
                                    #region buttonlh
                                    case dtVS_FormFields.eControlType.buttonlh:
                                        GalroZaButtonHTML myGalroZaButtonLH = new GalroZaButtonHTML();
                                        myGalroZaButtonLH.ID = "btl" + myField.F_FieldID.Trim();
                                        myGalroZaButtonLH.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonLH.Width = myField.F_ControlWidth;
                                        myGalroZaButtonLH.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonLH.Visible = myField.F_Visible;
                                        myGalroZaButtonLH.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaButtonLH.GalroZaOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ")};";
                                        else
                                            myGalroZaButtonLH.GalroZaOnClick = "javascript:" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + myQSC + "'," + iWidth.ToString() + "," + iHeight.ToString() + ");";
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xtl" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.CausesValidation = false;
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaButtonLH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonLH.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonLH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonLH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonLH.ClientID;
                                        break;
                                    #endregion
                                    #region buttoni
                                    case dtVS_FormFields.eControlType.buttoni:
                                        GalroZaButtonHTML myGalroZaButtonI = new GalroZaButtonHTML();
                                        myGalroZaButtonI.ID = "bti" + myField.F_FieldID.Trim();
                                        myGalroZaButtonI.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonI.Width = myField.F_ControlWidth;
                                        myGalroZaButtonI.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonI.Visible = myField.F_Visible;
                                        myGalroZaButtonI.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaButtonI.GalroZaOnClick = "javascript:if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ")};";
                                        else
                                            myGalroZaButtonI.GalroZaOnClick = "javascript:" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");";
                                        myGalroZaButtonI.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonI.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonI.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonI);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonI.ClientID;
                                        break;
                                    #endregion
                                    #region commandbutton
                                    case dtVS_FormFields.eControlType.commandbutton:
                                        GalroZaButton myGalroZaButtonC = new GalroZaButton();
                                        myGalroZaButtonC.ID = "btc" + myField.F_FieldID.Trim();
                                        myGalroZaButtonC.GalroZaOneClick = true;
                                        myGalroZaButtonC.Text = myField.F_Caption;
                                        myGalroZaButtonC.Width = myField.F_ControlWidth;
                                        myGalroZaButtonC.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonC.Visible = myField.F_Visible;
                                        myGalroZaButtonC.CausesValidation = myField.F_Require;
                                        myGalroZaButtonC.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaButtonC.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        myGalroZaButtonC.Click += new System.EventHandler(this.btn_Click);
                                        myGalroZaButtonC.ToolTip = myTextHint;
                                        myGalroZaButtonC.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myGalroZaButtonC.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonC.ClientID;
                                        break;
                                    #endregion
                                    #region commandbutton
                                    case dtVS_FormFields.eControlType.cbgrids:
                                        GalroZaButton myGalroZaButtonCG = new GalroZaButton();
                                        myGalroZaButtonCG.ID = "btm" + myField.F_FieldID.Trim();
                                        myGalroZaButtonCG.GalroZaOneClick = true;
                                        myGalroZaButtonCG.Text = myField.F_Caption;
                                        myGalroZaButtonCG.Width = myField.F_ControlWidth;
                                        myGalroZaButtonCG.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonCG.Visible = myField.F_Visible;
                                        myGalroZaButtonCG.CausesValidation = myField.F_Require;
                                        myGalroZaButtonCG.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaButtonCG.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        // Before posting, collects the checked rows of myGrid2
                                        // into its hidden _Data field, so the server side receives
                                        // the selection.
                                        myGalroZaButtonCG.GalroZaOnClick = "getAllChecked('" + myGrid2.ClientID + "_Data')";
                                        myGalroZaButtonCG.Click += new System.EventHandler(this.btn_Click);
                                        myGalroZaButtonCG.ToolTip = myTextHint;
                                        myGalroZaButtonCG.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myGalroZaButtonCG.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonCG.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonCG);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonCG.ClientID;
                                        break;
                                    #endregion
                                    #region buttoni
                                    case dtVS_FormFields.eControlType.buttonf:
                                        GalroZaButtonHTML myGalroZaButtonF = new GalroZaButtonHTML();
                                        myGalroZaButtonF.ID = "bff" + myField.F_FieldID.Trim();
                                        myGalroZaButtonF.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonF.Width = myField.F_ControlWidth;
                                        myGalroZaButtonF.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonF.Visible = myField.F_Visible;
                                        myGalroZaButtonF.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;

                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        // Returning false when the confirm is declined stops the
                                        // rest of the handler, so no popup opens.
                                        StringBuilder sbf = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbf.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbf.Append("");
                                        sbf.Append("var ").Append(myGalroZaButtonF.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); ");
                                        sbf.Append("var ").Append(myGalroZaButtonF.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbf.Append("var ").Append(myGalroZaButtonF.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbf.Append("var ").Append(myGalroZaButtonF.ClientID).Append("src='SimplePopup2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbf.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        // getParam() output and the QSC string are appended after
                                        // wnp.
                                        sbf.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbf.Append(myGalroZaButtonF.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("Master.style.display='block';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append(".style.display='block'; ");
                                        sbf.Append(myGalroZaButtonF.ClientID).Append("if.src = ").Append(myGalroZaButtonF.ClientID).Append("src;");
                                        myGalroZaButtonF.GalroZaOnClick = sbf.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaButtonF.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonF.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonF.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonF);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonF.ClientID;
                                        break;
                                    #endregion
                                    #region buttonl
                                    case dtVS_FormFields.eControlType.buttonl:
                                        GalroZaButtonHTML myGalroZaButtonL = new GalroZaButtonHTML();
                                        myGalroZaButtonL.ID = "bfl" + myField.F_FieldID.Trim();
                                        myGalroZaButtonL.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonL.Width = myField.F_ControlWidth;
                                        myGalroZaButtonL.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonL.Visible = myField.F_Visible;
                                        myGalroZaButtonL.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbl = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbl.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbl.Append("");
                                        sbl.Append("var ").Append(myGalroZaButtonL.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); ");
                                        sbl.Append("var ").Append(myGalroZaButtonL.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbl.Append("var ").Append(myGalroZaButtonL.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbl.Append("var ").Append(myGalroZaButtonL.ClientID).Append("src='SimplePopupCal2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbl.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbl.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbl.Append(myGalroZaButtonL.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("Master.style.display='block';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append(".style.display='block'; ");
                                        sbl.Append(myGalroZaButtonL.ClientID).Append("if.src = ").Append(myGalroZaButtonL.ClientID).Append("src;");
                                        myGalroZaButtonL.GalroZaOnClick = sbl.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaButtonL.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaButtonL.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonL.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonL);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonL.ClientID;
                                        break;
                                    #endregion
                                    #region buttonip
                                    case dtVS_FormFields.eControlType.buttonip:
                                        GalroZaButtonHTML myGalroZaButtonI2 = new GalroZaButtonHTML();
                                        myGalroZaButtonI2.ID = "bfi" + myField.F_FieldID.Trim();
                                        myGalroZaButtonI2.GalroZaText = myField.F_Caption;
                                        myGalroZaButtonI2.Width = myField.F_ControlWidth;
                                        myGalroZaButtonI2.Enabled = !myField.F_ReadOnly;
                                        myGalroZaButtonI2.Visible = myField.F_Visible;
                                        myGalroZaButtonI2.GalroZaStyle = myField.F_CtrlStyle == null ? "" : myField.F_CtrlStyle;
                                        StringBuilder sbi2 = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbi2.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbi2.Append("");
                                        sbi2.Append("var ").Append(myGalroZaButtonI2.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myGalroZaButtonI2.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbi2.Append("var ").Append(myGalroZaButtonI2.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbi2.Append("var ").Append(myGalroZaButtonI2.ClientID).Append("src='SimpleImport.aspx?WHO='+window.name+'").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("&IMP=").Append(myField.F_ControlSource);
                                        sbi2.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbi2.Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("Master.style.display='block';");
                                        // The import popup has a fixed 610x250 size. Unlike the
                                        // other iframe popups, the outer div is the same height as
                                        // the iframe here.
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append(".style.width='").Append(610).Append("px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append(".style.height='").Append(250).Append("px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(610).Append("/2)) + 'px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(250).Append("/2)) + 'px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("if.style.width='").Append(610).Append("px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("if.style.height='").Append(250).Append("px';");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append(".style.display='block'; ");
                                        sbi2.Append(myGalroZaButtonI2.ClientID).Append("if.src = ").Append(myGalroZaButtonI2.ClientID).Append("src;");
                                        myGalroZaButtonI2.GalroZaOnClick = sbi2.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xbf" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaButtonI2.ToolTip = myTextHint;
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaButtonI2.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaButtonI2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaButtonI2.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton
                                    case dtVS_FormFields.eControlType.imagebutton:
                                        GalroZaImageButton myGalroZaImageButton = new GalroZaImageButton();
                                        myGalroZaImageButton.ID = "imn" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton.GalroZaOneClick = true;
                                        // For image buttons the caption holds the image source.
                                        myGalroZaImageButton.GalroZaSrc = myField.F_Caption;
                                        // Image buttons take a width only when it is positive, so
                                        // 0 keeps the image's natural size.
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton.Visible = myField.F_Visible;
                                        myGalroZaImageButton.CausesValidation = myField.F_Require;
                                        myGalroZaImageButton.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaImageButton.ToolTip = myTextHint;
                                        myGalroZaImageButton.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myGalroZaImageButton.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton.AccessKey = myField.F_TableName;
                                        if (myField.F_EditOnGrid)
                                        {
                                            myGalroZaImageButton.GalroZaOneClick = false;
                                            myGalroZaImageButton.GalroZaNoClick = true;
                                            AjaxControlToolkit.ModalPopupExtender myMPEX = new AjaxControlToolkit.ModalPopupExtender();
                                            myMPEX.ID = myGalroZaImageButton.ID + "_iex";
                                            myMPEX.TargetControlID = myGalroZaImageButton.ID;
                                            myMPEX.PopupControlID = pnlConfirm.ID;
                                            myMPEX.BackgroundCssClass = "modalBackground";
                                            myMPEX.PopupDragHandleControlID = pnlConfirmHeader.ID;
                                            myMPEX.CancelControlID = btnConfirmCancel.ID;
                                            myMPEX.DropShadow = true;
                                            myCell.Controls.Add(myMPEX);
                                        }
                                        else
                                            myGalroZaImageButton.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myCell.Controls.Add(myGalroZaImageButton);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonh
                                    case dtVS_FormFields.eControlType.imagebuttonh:
                                        GalroZaImageButtonHTML myGalroZaImageButtonH = new GalroZaImageButtonHTML();
                                        myGalroZaImageButtonH.ID = "imh" + myField.F_FieldID.Trim();
                                        myGalroZaImageButtonH.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButtonH.Width = myField.F_ControlWidth;
                                        myGalroZaImageButtonH.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButtonH.Visible = myField.F_Visible;
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaImageButtonH.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){window.open('" + (myField.F_ControlSource) + "');}";
                                        else
                                            myGalroZaImageButtonH.GalroZaOnClick = "window.open('" + (myField.F_ControlSource) + "');";
                                        myGalroZaImageButtonH.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButtonH.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButtonH.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButtonH);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButtonH.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2
                                    case dtVS_FormFields.eControlType.imagebutton2:
                                        GalroZaImageButtonHTML myGalroZaImageButton2 = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton2.ID = "imr" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton2.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton2.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton2.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton2.Visible = myField.F_Visible;

                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaImageButton2.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);}";
                                        else
                                            myGalroZaImageButton2.GalroZaOnClick = (this.ClientID) + "popUp('SimpleReport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "',650,400);";
                                        myGalroZaImageButton2.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton2.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton2.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton2);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton2.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonsh
                                    case dtVS_FormFields.eControlType.imagebuttonsh:
                                        GalroZaImageButtonHTML myGalroZaImageButton4 = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton4.ID = "imf" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton4.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton4.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton4.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton4.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaImageButton4.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");}";
                                        else
                                            myGalroZaImageButton4.GalroZaOnClick = (this.ClientID) + "popUp('SimplePopup.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");";
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xmf" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaImageButton4.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton4.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton4.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton4);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton4.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonlh
                                    case dtVS_FormFields.eControlType.imagebuttonlh:
                                        GalroZaImageButtonHTML myGalroZaImageButton5 = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton5.ID = "iml" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton5.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton5.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton5.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton5.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaImageButton5.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");}";
                                        else
                                            myGalroZaImageButton5.GalroZaOnClick = (this.ClientID) + "popUp('SimpleCalendar.aspx?WHO=" + (myObject._FormID) + "&FID=" + (myField.Options_GetFormID()) + "&FLD=" + (myField.F_FieldID) + (myQSC) + "&A=" + (myField.F_Autopostback ? myField.F_FieldID : "") + "'," + (iWidth) + "," + (iHeight) + ");";
                                        myGalroZaImageButton5.ToolTip = myTextHint;
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xml" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        if (lIsSA)
                                            myGalroZaImageButton5.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton5.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton5);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton5.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonip
                                    case dtVS_FormFields.eControlType.imagebuttonip:
                                        GalroZaImageButtonHTML myGalroZaImageButton6 = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton6.ID = "imi" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton6.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton6.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton6.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton6.Visible = myField.F_Visible;

                                        if (myField.F_ValidateErrMessage != "")
                                            myGalroZaImageButton6.GalroZaOnClick = "if(confirm('" + (myField.F_ValidateErrMessage) + "')){" + (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (myObject._FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");}";
                                        else
                                            myGalroZaImageButton6.GalroZaOnClick = (this.ClientID) + "popUp('SimpleImport.aspx?WHO='+window.name+'" + (FormID) + "&FLD=" + (myField.F_FieldID) + "&IMP=" + (myField.F_ControlSource) + "'," + 610 + "," + 250 + ");";
                                        myGalroZaImageButton6.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton6.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton6.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton6);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton6.ClientID;
                                        break;
                                    #endregion
                                    #region imagecommandbutton
                                    case dtVS_FormFields.eControlType.imagecommandbutton:
                                        GalroZaImageButton myGalroZaImageButtonC = new GalroZaImageButton();
                                        myGalroZaImageButtonC.ID = "imc" + myField.F_FieldID.Trim();
                                        myGalroZaImageButtonC.GalroZaOneClick = true;
                                        myGalroZaImageButtonC.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButtonC.Width = myField.F_ControlWidth;
                                        myGalroZaImageButtonC.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButtonC.Visible = myField.F_Visible;
                                        myGalroZaImageButtonC.CausesValidation = myField.F_Require;
                                        myGalroZaImageButtonC.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaImageButtonC.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myGalroZaImageButtonC.ToolTip = myTextHint;
                                        myGalroZaImageButtonC.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myGalroZaImageButtonC.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButtonC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButtonC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButtonC.ClientID;
                                        break;
                                    #endregion
                                    #region imagecommandgrids
                                    case dtVS_FormFields.eControlType.imagecbgrids:
                                        GalroZaImageButton myGalroZaImageButtonCG = new GalroZaImageButton();
                                        myGalroZaImageButtonCG.ID = "imm" + myField.F_FieldID.Trim();
                                        myGalroZaImageButtonCG.GalroZaOneClick = true;
                                        myGalroZaImageButtonCG.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButtonCG.Width = myField.F_ControlWidth;
                                        myGalroZaImageButtonCG.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButtonCG.Visible = myField.F_Visible;
                                        myGalroZaImageButtonCG.CausesValidation = myField.F_Require;
                                        myGalroZaImageButtonCG.GalroZaConfirmMessage = myField.F_ValidateErrMessage;
                                        myGalroZaImageButtonCG.GalroZaOnClick = "getAllChecked('" + myGrid2.ClientID + "_Data')";
                                        myGalroZaImageButtonCG.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
                                        myGalroZaImageButtonCG.ToolTip = myTextHint;
                                        myGalroZaImageButtonCG.ValidationGroup = FormID + (myField.F_PanelGroup == "Z" ? "Z" : "");
                                        if (lIsSA)
                                            myGalroZaImageButtonCG.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButtonCG.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButtonCG);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButtonCG.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2C
                                    case dtVS_FormFields.eControlType.imagebutton2C:
                                        GalroZaImageButtonHTML myGalroZaImageButton2C = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton2C.ID = "iff" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton2C.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton2C.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton2C.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton2C.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbff = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbff.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbff.Append("");
                                        sbff.Append("var ").Append(myGalroZaImageButton2C.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myGalroZaImageButton2C.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbff.Append("var ").Append(myGalroZaImageButton2C.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbff.Append("var ").Append(myGalroZaImageButton2C.ClientID).Append("src='SimplePopup2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbff.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbff.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("Master.style.display='block';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append(".style.display='block'; ");
                                        sbff.Append(myGalroZaImageButton2C.ClientID).Append("if.src = ").Append(myGalroZaImageButton2C.ClientID).Append("src;");
                                        myGalroZaImageButton2C.GalroZaOnClick = sbff.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xif" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaImageButton2C.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton2C.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton2C.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton2C);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton2C.ClientID;
                                        break;
                                    #endregion
                                    #region imagebuttonlC
                                    case dtVS_FormFields.eControlType.imagebuttonlC:
                                        GalroZaImageButtonHTML myGalroZaImageButton2LC = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton2LC.ID = "ifl" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton2LC.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton2LC.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton2LC.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton2LC.Visible = myField.F_Visible;
                                        Common.getFormSize(myField.Options_GetFormID(), LoginUser.UserID, out iHeight, out iWidth);
                                        myQSC = myField.Options_QSC != "" ? "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(myField.Options_QSC) : "";
                                        StringBuilder sbifl = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbifl.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbifl.Append("");
                                        sbifl.Append("var ").Append(myGalroZaImageButton2LC.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myGalroZaImageButton2LC.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbifl.Append("var ").Append(myGalroZaImageButton2LC.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbifl.Append("var ").Append(myGalroZaImageButton2LC.ClientID).Append("src='SimplePopupCal2.aspx?WHO=").Append(myObject._FormID).Append("&FID=").Append(myField.Options_GetFormID()).Append("&FLD=").Append(myField.F_FieldID);
                                        sbifl.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbifl.Append("&wnp='+window.name+").Append(this.ClientID).Append("getParam()+'").Append(myQSC).Append("';");

                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("Master.style.display='block';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append(".style.width='").Append(iWidth).Append("px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append(".style.height='").Append(iHeight + 22).Append("px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(iWidth).Append("/2)) + 'px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(iHeight).Append("/2)) + 'px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("if.style.width='").Append(iWidth).Append("px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("if.style.height='").Append(iHeight).Append("px';");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append(".style.display='block'; ");
                                        sbifl.Append(myGalroZaImageButton2LC.ClientID).Append("if.src = ").Append(myGalroZaImageButton2LC.ClientID).Append("src;");
                                        myGalroZaImageButton2LC.GalroZaOnClick = sbifl.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xil" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaImageButton2LC.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton2LC.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton2LC.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton2LC);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton2LC.ClientID;
                                        break;
                                    #endregion
                                    #region imagebutton2IP
                                    case dtVS_FormFields.eControlType.imagebuttonIP:
                                        GalroZaImageButtonHTML myGalroZaImageButton2IP = new GalroZaImageButtonHTML();
                                        myGalroZaImageButton2IP.ID = "ifi" + myField.F_FieldID.Trim();
                                        myGalroZaImageButton2IP.GalroZaSrc = myField.F_Caption;
                                        if (myField.F_ControlWidth > 0) myGalroZaImageButton2IP.Width = myField.F_ControlWidth;
                                        myGalroZaImageButton2IP.Enabled = !myField.F_ReadOnly;
                                        myGalroZaImageButton2IP.Visible = myField.F_Visible;
                                        StringBuilder sbifi = new StringBuilder();
                                        if (myField.F_ValidateErrMessage != "")
                                            sbifi.Append("if(!confirm('").Append(myField.F_ValidateErrMessage).Append("'))return false;");
                                        else
                                            sbifi.Append("");
                                        sbifi.Append("var ").Append(myGalroZaImageButton2IP.ClientID).Append(" = document.getElementById('").Append(this.ClientID).Append("dpu2'); var ").Append(myGalroZaImageButton2IP.ClientID).Append("if = document.getElementById('").Append(this.ClientID).Append("ifr'); ");
                                        sbifi.Append("var ").Append(myGalroZaImageButton2IP.ClientID).Append("Master = document.getElementById('").Append(this.ClientID).Append("dpu2Master'); ");
                                        sbifi.Append("var ").Append(myGalroZaImageButton2IP.ClientID).Append("src='SimpleImport.aspx?WHO='+window.name+'").Append(FormID).Append("&FLD=").Append(myField.F_FieldID).Append("&IMP=").Append(myField.F_ControlSource);
                                        sbifi.Append("&A=").Append(myField.F_Autopostback ? myField.F_FieldID : "");
                                        sbifi.Append("&wnp='+window.name + ").Append(this.ClientID).Append("getParam();");

                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("Master.style.width = getPageSize()[0] + 'px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("Master.style.height = getPageSize()[1] + 'px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("Master.style.display='block';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append(".style.width='").Append(610).Append("px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append(".style.height='").Append(250).Append("px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append(".style.left=Math.round(((document.documentElement.clientWidth/2) + getScrollXY()[0])-(").Append(610).Append("/2)) + 'px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append(".style.top=Math.round(((document.documentElement.clientHeight/2) + getScrollXY()[1])-(").Append(250).Append("/2)) + 'px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("if.style.width='").Append(610).Append("px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("if.style.height='").Append(250).Append("px';");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("if.contentWindow.name=window.name;");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append(".style.display='block'; ");
                                        sbifi.Append(myGalroZaImageButton2IP.ClientID).Append("if.src = ").Append(myGalroZaImageButton2IP.ClientID).Append("src;");
                                        myGalroZaImageButton2IP.GalroZaOnClick = sbifi.ToString();
                                        if (myField.F_Autopostback)
                                        {
                                            GalroZaButton myGalroZaButton1 = new GalroZaButton();
                                            myGalroZaButton1.ID = "xif" + myField.F_FieldID.Trim();
                                            myGalroZaButton1.Click += new EventHandler(this.Autopostback_event);
                                            myGalroZaButton1.CausesValidation = false;
                                            phpup.Controls.Add(myGalroZaButton1);

                                            jsGetParam.Append("function reload_").Append(myField.F_FieldID).Append("(){ document.getElementById('" + myGalroZaButton1.ClientID + "').click();}");
                                        }
                                        myGalroZaImageButton2IP.ToolTip = myTextHint;
                                        if (lIsSA)
                                            myGalroZaImageButton2IP.GalroZaDebugScr = "if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + (FormID) + "&FD=" + (myField.F_FieldID) + "',1070,630); return false;}";
                                        if (myField.F_TableName != null && myField.F_TableName.Length == 1) myGalroZaImageButton2IP.AccessKey = myField.F_TableName;
                                        myCell.Controls.Add(myGalroZaImageButton2IP);
                                        myObject.myConfigure.Fields[fieldNo].ClientID = myGalroZaImageButton2IP.ClientID;
                                        break;
                                    #endregion

                                }
                            }
                            // Every branch has filled myCell. A control type with no matching case
                            // leaves the cell empty, but the wrapper table is still placed.
                            myRow.Cells.Add(myCell);
                            myTable.Rows.Add(myRow);
                            //--------------------------------------------------------------------------- dodawanie do tablic
                            //zliczanie pól w poszczególnych panelach    
                            int jsCol = (myField.F_NoColumn == 0 ? 1 : myField.F_NoColumn) - 1;
                            int jsRow = (myField.F_NoRow == 0 ? 1 : myField.F_NoRow) - 1;
                            int sColspan = myField.F_NoColspan == 0 ? 1 : myField.F_NoColspan;
                            Table RF = myTable0;
                            // Unknown or empty panel codes fall into panel C.
                            switch (myField.F_PanelGroup)
                            {
                                #region Pnale
                                case "0":
                                    RF = myTable0;
                                    // Only visible fields count. A panel holding just hidden
                                    // fields is not rendered.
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
                                default:
                                    RF = myTableC;
                                    if ((myField.F_Visible)) ctrlC = ctrlC + 1;
                                    break;
                                #endregion
                            }
                            try
                            {
                                // Throws when the row or column lies outside the panel grid, or
                                // points to a cell removed by an earlier colspan. The catch
                                // reports it and the build continues with the next field.
                                RF.Rows[jsRow].Cells[jsCol].Controls.Add(myTable);
                                // The span only grows. A smaller span on a later field in the same
                                // cell keeps the larger one.
                                if ((sColspan > 1 && sColspan > RF.Rows[jsRow].Cells[jsCol].ColumnSpan))
                                {
                                    RF.Rows[jsRow].Cells[jsCol].ColumnSpan = sColspan;
                                    // Walking from the far end removes the spanned-over cells
                                    // without shifting the ones still to check, and stops at the
                                    // first cell that already has content. For example, span 3 at
                                    // index 1 removes index 3, then index 2. Later cells in the
                                    // row shift left by the number removed.
                                    for (int colspanIdx = sColspan - 1; colspanIdx > 0; colspanIdx --)
                                    {
                                        if (RF.Rows[jsRow].Cells[jsCol + colspanIdx].Controls.Count > 0) break; else RF.Rows[jsRow].Cells.Remove(RF.Rows[jsRow].Cells[jsCol + colspanIdx]);
                                    }
                                }
                            }
                            catch (Exception eS)
                            {
                                dtVS_FormFields ctrl = myObject.myConfigure.Fields[debIndex];
                                // Reported inline, so one misplaced field does not stop the rest
                                // of the form.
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
                                // Each registered field adds "&name=value" to getParam's string,
                                // using F_JSVariable as the name or the ClientID when none is set.
                                // A missing element is skipped by the null check.
                                if (myField.F_RegisterInJS)
                                {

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
                                    // Event scripts become functions named
                                    // <ClientID>_<fieldClientID>_oku/_obl/_ocl/_ofo/_odcl. The
                                    // controls are expected to call them by these names.
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_oku(){");
                                    XEditorJS.Append(myField.F_JSOnKeyUp).Append("}");
                                }

                                if (myField.F_JSOnBlur != null && myField.F_JSOnBlur != "" && !this.IsPostBack)
                                {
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
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_ofo(){");
                                    XEditorJS.Append(myField.F_JSOnFocus).Append("}");
                                }

                                if (myField.F_JSOnDblClick != null && myField.F_JSOnDblClick != "" && !this.IsPostBack)
                                {
                                    XEditorJS.Append(" function ").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("_odcl(){");
                                    XEditorJS.Append(myField.F_JSOnDblClick).Append("}");
                                }
                            }

                            // With change confirmation on, tracked controls call <ClientID>_change
                            // on key-up.
                            if ((myField.F_JSRegControl) && myObject.myConfigure.Form.F_ConfirmChanges && (myStyle != null))
                            {
                                myStyle.AddControl(myField.ClientID + ".onkeyup=" + this.ClientID + "_change");
                            }
                            #endregion
                        }
                        #endregion

                        // Closes the getParam function opened before the loop under the same
                        // condition, so the brace count always matches.
                        if ((!this.Page.IsPostBack)) jsVarUpdate.Append("return s;\n}");

                        #region są kontrolki na panelu 0
                        if (ctrl0 > 0)
                        {
                            Literal MyPanel = null;
                            // The fieldset goes around panel 0 alone only when panel 02 also has a
                            // title. When only 0 has a title, li0_1/li0_2 below wrap both panels
                            // in one fieldset. Without a title there is no frame at all.
                            if (myObject.myConfigure.Sections["0"].ToString().Length > 0 && myObject.myConfigure.Sections["02"].ToString().Length > 0)
                            {
                                MyPanel = new Literal();
                                MyPanel.Text = "<fieldset style=\"margin-right:14px;\"><legend>" + myObject.myConfigure.Sections["0"].ToString() + "</legend>";
                                ph0.Controls.Add(MyPanel);
                            }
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
                        if (ctrl02 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["02"].ToString().Length > 0)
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
                        if (ctrl0 + ctrl02 > 0)
                        {
                            // This is the single shared frame used when only the first panel of
                            // the pair has a title.
                            if (myObject.myConfigure.Sections["0"].ToString().Length > 0 && myObject.myConfigure.Sections["02"].ToString().Length == 0)
                            {
                                li0_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["0"].ToString() + "</legend>";
                                li0_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu A
                        if (ctrlA > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["A"].ToString().Length > 0 && myObject.myConfigure.Sections["A1"].ToString().Length > 0)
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
                        if (ctrlA1 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["A1"].ToString().Length > 0)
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
                        if (ctrlA + ctrlA1 > 0)
                        {
                            if (myObject.myConfigure.Sections["A"].ToString().Length > 0 && myObject.myConfigure.Sections["A1"].ToString().Length == 0)
                            {
                                liA_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A"].ToString() + "</legend>";
                                liA_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu A2
                        if (ctrlA2 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["A2"].ToString().Length > 0 && myObject.myConfigure.Sections["A3"].ToString().Length > 0)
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
                        if (ctrlA3 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["A3"].ToString().Length > 0)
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
                        if (ctrlA2 + ctrlA3 > 0)
                        {
                            if (myObject.myConfigure.Sections["A2"].ToString().Length > 0 && myObject.myConfigure.Sections["A3"].ToString().Length == 0)
                            {
                                liA2_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A2"].ToString() + "</legend>";
                                liA2_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion
                       
                        //jeżeli nie ma nic wyromepuj tabelę
                        if (ctrlA2 + ctrlA3 == 0) tblA2.Visible = false;

                        #region są kontrolki na panelu B
                        if (ctrlB > 0)
                        {
                            Literal MyPanel = null;
                            // Panels B, F and Z check for a missing section entry before reading
                            // its title.
                            if (myObject.myConfigure.Sections["B"] != null && myObject.myConfigure.Sections["B"].ToString().Length > 0)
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
                        if (ctrlC > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["C"].ToString().Length > 0 && myObject.myConfigure.Sections["C2"].ToString().Length > 0)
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
                        if (ctrlC2 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["C2"].ToString().Length > 0)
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
                        if (ctrlC + ctrlC2 > 0)
                        {
                            if (myObject.myConfigure.Sections["C"].ToString().Length > 0 && myObject.myConfigure.Sections["C2"].ToString().Length == 0)
                            {
                                liC_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["C"].ToString() + "</legend>";
                                liC_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion
                        
                        #region są kontrolki na panelu D
                        if (ctrlD > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["D"].ToString().Length > 0 && myObject.myConfigure.Sections["D2"].ToString().Length > 0)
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
                        if (ctrlD2 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["D2"].ToString().Length > 0)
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
                        if (ctrlD + ctrlD2 > 0)
                        {
                            if (myObject.myConfigure.Sections["D"].ToString().Length > 0 && myObject.myConfigure.Sections["D2"].ToString().Length == 0)
                            {
                                liD_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["D"].ToString() + "</legend>";
                                liD_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu E
                        if (ctrlE > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["E"].ToString().Length > 0 && myObject.myConfigure.Sections["E2"].ToString().Length > 0)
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
                        if (ctrlE2 > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["E2"].ToString().Length > 0)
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
                        if (ctrlE + ctrlE2 > 0)
                        {
                            if (myObject.myConfigure.Sections["E"].ToString().Length > 0 && myObject.myConfigure.Sections["E2"].ToString().Length == 0)
                            {
                                liE_1.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["E"].ToString() + "</legend>";
                                liE_2.Text = "</fieldset>";
                            }
                        } 
                        #endregion

                        #region są kontrolki na panelu F
                        if (ctrlF > 0)
                        {
                            Literal MyPanel = null;
                            if (myObject.myConfigure.Sections["F"] != null && myObject.myConfigure.Sections["F"].ToString().Length > 0)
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
                        if (ctrlZ > 0)
                        {
                            // A non-empty F_ZTitle replaces the Z-panel heading.
                            if (myObject.myConfigure.Form.F_ZTitle != "") lblZTitle.Text = myObject.myConfigure.Form.F_ZTitle;
                            Literal MyLitel = null;
                            if (myObject.myConfigure.Sections["Z"] != null && myObject.myConfigure.Sections["Z"].ToString().Length > 0)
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
                        // The scroll area is shown only when panels C to E have visible fields.
                        // Panels 0, A, B, F and Z lie outside it.
                        int ctrlAll = ctrlC + ctrlC2 + ctrlD + ctrlD2 + ctrlE + ctrlE2;
                        if (ctrlAll > 0)
                        {
                            pnlScroll.Visible = true;

                            // A negative configured height means "fit to window". A script sizes
                            // the panel at load time instead of using a fixed height.
                            if (myObject.myConfigure.Form.F_EditAreaHeight < 0)
                            {

                                StringBuilder xsb = new StringBuilder(@"");
                                xsb.Append(@"<script language=""javascript"" type=""text/javascript"">");
                                xsb.Append("function " + (this.ClientID) + "simpleOnLoad() {\n");
                                xsb.Append("var i = findPosSimple(").Append(pnlScroll.ClientID).Append(")[1]; \n");
                                // Fills the window below the panel's top, minus 30px. For example,
                                // with an 800px viewport and the panel at 200, the height becomes
                                // 570. A result of 100 or less leaves the height unchanged.
                                xsb.Append("if((document.documentElement.clientHeight - i - 30) > 100) \n");
                                xsb.Append("document.getElementById('" + (pnlScroll.ClientID) + "').style.height = document.documentElement.clientHeight - i - 30;\n");
                                xsb.Append("};\n");
                                xsb.Append("addEvent(window, 'load', " + (this.ClientID) + "simpleOnLoad);\n");
                                xsb.Append("</script>");
                                litJavaScriptPnlScrollHeight.Text = xsb.ToString();

                            }
                            else
                            {
                                pnlScroll.Height = new Unit(myObject.myConfigure.Form.F_EditAreaHeight);
                            }

                        }
                        else
                            pnlScroll.Visible = false;
                        #endregion

                        #region wsadzanie do JS na koniec 
                        if ((!this.Page.IsPostBack))
                        {
                            bool haveEvent = false;
                            // Substitution runs only if there is any event or form script in which
                            // to replace tokens.
                            if (XEditorJS.Length > 0 || jsVarReg.Length > 0) haveEvent = true;
                            for (int fieldNo = 0; fieldNo < myObject.myConfigure.Fields.Length; fieldNo++)
                            {
                                dtVS_FormFields myField = myObject.myConfigure.Fields[fieldNo];
                                // #FieldID# tokens in the scripts become getElementById lookups of
                                // the rendered control. This must come after the loop, because the
                                // ClientIDs are assigned only while the controls are created.
                                if (haveEvent) XEditorJS.Replace("#" + myField.F_FieldID + "#", "document.getElementById('" + this.ClientID + "_" + myField.ClientID + "')");
                                // Each field registered with F_JSRegControl becomes a global JS
                                // variable named after its ClientID.
                                if (myField.F_JSRegControl) jsVarReg.Append(" var ").Append(myField.ClientID).Append("=document.getElementById('").Append(this.ClientID).Append("_").Append(myField.ClientID).Append("');");
                            }
                            jsVarUpdate.Append(jsVarReg.ToString());
                            jsVarUpdate.Append(XEditorJS.ToString());
                            jsVarUpdate.Append(jsGetParam.ToString());
                            // Appended with +=, so the scroll-height script written earlier is
                            // kept. The combined script is compressed before output.
                            litJavaScriptPnlScrollHeight.Text += @"<script language=""javascript"" type=""text/javascript"">" + Shareds.JSCompress(jsVarUpdate.ToString()) + "</script>";
                        }
                        #endregion

                    }
                }
                else
                {
                    // Shown when the form definition is missing.
                    lblADebug.Text = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.No_parameters) + " " + FormID;
                }
            }
            catch (Exception eS)
            {
                // Reports the last field that was started, with its position and the stack trace.
                // The page still renders whatever was built before the failure.
                dtVS_FormFields ctrl = myObject.myConfigure.Fields[debIndex];
                lblATitle.Text += "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm***<br />Pole : " + 
                    ctrl.__FieldID + ", Row=" + ctrl.F_NoRow + ", Col=" + ctrl.F_NoColumn + ", ColSpan=" + ctrl.F_NoColspan + 
                    ", last=" + debIndex + "<br />" + eS.Message + "<br />" + eS.StackTrace.Replace(System.Environment.NewLine, "<br />") + "</span>";
            }
        }

    }
}
