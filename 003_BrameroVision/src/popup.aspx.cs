/*
 * Serves a lookup popup that lists rows from a form's configured grid query, as a grid or a
 * parent/child tree, and sends the picked row's values back into input fields of the window that
 * opened it. Page_Load applies access, cache and layout settings, then on first load writes the
 * client `selectc()` script and calls doLoadComos and GetData; the search button calls GetData
 * again. Per-form state lives in a session-cached `Lib.myObject` keyed by FormID. Reading FormID
 * also fills the `returns` mapping, which both the script and the grid key fields depend on.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;


namespace Bramero.Vision
{
    public partial class popup : VisionBasePage
    {
        /// <summary>
        /// Holds the target/source mapping that follows the first `;` in the FID query value. The
        /// FormID getter sets it as a side effect, so it stays "" until FormID has been read during
        /// the request.
        /// </summary>
        private string returns = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // These three headers make browsers and proxies refetch the popup on every open
            // instead of showing a cached list; Expires -1 marks the response as already expired.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;
            // The menu access check runs only on the first GET, and only when the popup-rights
            // setting is on. The FormID is passed both as the form id and inside a `FID=<id>&%`
            // pattern.
            if (!IsPostBack && mySettings.CheckPopupRight)
            {
                if (!Bramero.Base.Data.dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, "", this.FormID, "FID=" + this.FormID + "&%"))
                {
                    Response.Redirect("AccessDenied.aspx");
                }
            }
            // An application-wide reset flag: the first request that sees it clears its own
            // session and then resets the flag, so sessions that come later keep their state.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                Application["RESET"] = null;
            }
            string URL;
            // Debug mode adds links that open the Parameters and Tracer pages for this FormID in
            // new windows. The links are built from the request's host and application path.
            if (myObject.myConfigure.InDebug)
            {
                URL = "http://" + Request.Url.Authority + (Request.ApplicationPath == "/" ? "" : Request.ApplicationPath);
                liDebug.Text = "<a href=\"javascript:void(0);\" onclick=\"window.open('" + URL + "/Parameters.aspx?FID=" + HttpUtility.UrlEncode(FormID) + "','','top=300 left=300 width=550 height=400,scrollbars=yes,menubar=no,resizable=yes');\" >Parametry</a>";
                liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"window.open('" + URL + "/Tracer.aspx?FID=" + HttpUtility.UrlEncode(FormID) + "','','top=300 left=300 width=500 height=500,scrollbars=yes,menubar=no,resizable=yes');\" >Tracer</a><br />";
            }
            // Clears the errors left from earlier requests, so that the message shown at the end
            // of Page_Load covers only this request.
            myObject.myError.Clear();

            trFilter.Visible = myObject.myConfigure.Form.F_ShowGrid;
            trGrid.Visible = myObject.myConfigure.Form.F_ShowGrid;
            ARxGrid1.Visible = myObject.myConfigure.Form.F_ShowGrid;
            if (ARxGrid1.Visible)
            {
                // Width and height are applied only when they are positive; zero or a negative
                // value leaves the control's own size.
                if (myObject.myConfigure.Form.F_GridWidth > 0)
                    ARxGrid1.Width = myObject.myConfigure.Form.F_GridWidth;
                if (myObject.myConfigure.Form.F_GridHeight > 0)
                    ARxGrid1.Height = myObject.myConfigure.Form.F_GridHeight;
                ARxGrid1.ARxHeaderHeight = myObject.myConfigure.Form.F_GridHeaderHeight;
            }

            trTree.Visible = myObject.myConfigure.Form.F_ShowTree;
            ARxTree1.Visible = myObject.myConfigure.Form.F_ShowTree;
            if (ARxTree1.Visible)
            {
                // The tree reuses the grid's configured width and height and scrolls automatically
                // when its content overflows.
                ARxTree1.ARxScrollBars = ScrollBars.Auto;
                if (myObject.myConfigure.Form.F_GridWidth > 0)
                    ARxTree1.ARxWidth = myObject.myConfigure.Form.F_GridWidth;
                if (myObject.myConfigure.Form.F_GridHeight > 0)
                    ARxTree1.ARxHeight = myObject.myConfigure.Form.F_GridHeight;
            }
            // The script is written only on the first load. By this point `returns` is already
            // filled, because the myObject accesses above have read FormID.
            if (!Page.IsPostBack)
            {
                this.liScript.Text = "    <script type=\"text/javascript\" language=\"javascript\">\r\n";
                this.liScript.Text += "   function selectc()\r\n";
                this.liScript.Text += "   {\r\n";
                this.liScript.Text += "     if (SelectedValue==null)\r\n";
                this.liScript.Text += "     {\r\n";
                this.liScript.Text += "          alert('Nie wybrano żadnej wartości!');\r\n";
                this.liScript.Text += "          return;\r\n";
                this.liScript.Text += "       }\r\n";
                // Single-target case: the opener element whose id comes from the `co` query value
                // receives the `Selecteds` member named by the form's F_PopupReturn column.
                if (returns == "")
                {
                    this.liScript.Text += "       opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request["co"].ToString()) + "').value=Selecteds." + Returned() + ";\r\n";
                }
                else
                {
                    // Multi-target case. For example, `NAME<-CUST_NAME` becomes `NAME<CUST_NAME`;
                    // the opener element for NAME is set to Selecteds["CUST_NAME"]. Empty items,
                    // such as the one after a trailing `;`, are skipped.
                    foreach (string itm in returns.Split(';'))
                    {
                        URL = itm.Replace("<-", "<");
                        // The opener's element id prefix depends on the application type. The rest
                        // of the id is looked up from the parent form (KTO) and the left-hand
                        // name. Other application types emit no assignment.
                        if (mySettings.APP_TYPE == mySettings.eAppType.MASTER)
                        {
                            if (URL != "")
                                this.liScript.Text += "       opener.document.getElementById('ctl00_ContentPlaceHolder1_Simple1_" + HttpUtility.JavaScriptStringEncode(mySettings.GetClientIDFromObjects(ParentFormID, URL.Split('<')[0], Session)) + "').value=Selecteds[" + HttpUtility.JavaScriptStringEncode(URL.Split('<')[1], true) + "];\r\n";
                        }
                        else if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
                        {
                            if (URL != "")
                                this.liScript.Text += "       opener.document.getElementById('Simple1_" + HttpUtility.JavaScriptStringEncode(mySettings.GetClientIDFromObjects(ParentFormID, URL.Split('<')[0], Session)) + "').value=Selecteds[" + HttpUtility.JavaScriptStringEncode(URL.Split('<')[1], true) + "];\r\n";
                        }
                    }
                }
                // After copying the values, the script clears the selection and closes the popup.
                this.liScript.Text += "        Selecteds=null;\r\n";
                this.liScript.Text += "        window.close();\r\n";
                this.liScript.Text += "    }\r\n";
                this.liScript.Text += "  </script>";
                // The filter list must be filled before GetData reads it. On first load its
                // selected value is the empty "no filter" entry, so the first query runs without a
                // filter.
                doLoadComos();
                GetData();
            }
            // The error label is filled only when a form id was given and the request logged an
            // error.
            if (this.FormID != "" && myObject.myError.IsError)
            {
                lblError.Text = myObject.myError.Message;
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
        /// <summary>
        /// Rebuilds the filter-field list. It starts with an empty-valued "no filter" item,
        /// followed by each grid column that allows filtering, keyed by its field id.
        /// </summary>
        void doLoadComos()
        {
            ddlFilterField.Items.Clear();
            ddlFilterField.Items.Add(new ListItem("--Brak filtra--", ""));
            foreach (dtVS_FormFields Field in myObject.myConfigure.GridColumns)
            {
                if (Field.F_AllowFilter)
                {
                    ddlFilterField.Items.Add(new ListItem(Field.F_Caption, Field.F_FieldID));
                }
            }
        }
        /// <summary>
        /// Lazily creates one `Lib.myObject` per FormID and keeps it in the session under that id,
        /// so later requests for the same form reuse its configuration, errors and tracer. It also
        /// stamps the object with the current user and group.
        /// </summary>
        public Lib.myObject myObject
        {
            get
            {
                if (Session[FormID] == null)
                {

                    Lib.myObject myO = new Lib.myObject(new Lib.Configure(FormID, LoginUser.LangID));
                    // In SLAVE mode, the logged-in user is rebuilt from the UID query value before
                    // the user and group ids are copied onto the new object.
                    if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
                        LoginUser = new myUser(UserID(myO), "", HttpContext.Current.ApplicationInstance);
                    myO.UserID = LoginUser.UserID;
                    myO.GroupID = LoginUser.GroupID;
                    Session[FormID] = myO;
                    return myO;
                }
                else
                    return (Lib.myObject)Session[FormID];
            }
            set
            {
                Session[FormID] = value;
            }
        }

        /// <summary>
        /// Returns the UID query value. It returns "" when the value is absent or when the
        /// configuration has no Form.
        /// </summary>
        string UserID(Lib.myObject o)
        {
            if (o.myConfigure.Form == null)
                return "";

            if (Request.QueryString["UID"] != null)
            {
                return Request.QueryString["UID"].ToString();
            }
            return "";

        }
        /// <summary>
        /// Takes the part of the FID query value before the first `;`. For example,
        /// `F1;NAME&lt;-CUST_NAME;` gives "F1" and sets `returns` to `NAME&lt;-CUST_NAME;`. A
        /// missing FID gives "".
        /// </summary>
        public string FormID
        {
            get
            {
                string id = "";
                if (Request.QueryString["FID"] != null)
                {
                    string StrFID = Request.QueryString["FID"].ToString();
                    id = StrFID.Split(';')[0];
                    if (StrFID.Length > id.Length)
                        returns = StrFID.Replace(id + ";", "");
                }
                return id;
            }
        }
        /// <summary>
        /// Reads the KTO query value, which is used to resolve the opener's control ids. It returns
        /// "" when the value is absent.
        /// </summary>
        public string ParentFormID
        {
            get
            {
                string id = "";
                if (Request.QueryString["KTO"] != null)
                {
                    id = Request.QueryString["KTO"].ToString();
                }
                return id;
            }
        }
        /// <summary>
        /// Builds and runs the grid query, optionally narrowed by the filter controls. It then
        /// fills the grid, the tree, or both from the first result table.
        /// </summary>
        void GetData()
        {

            string strParam = "", iparam = "";
            System.Data.SqlClient.SqlParameter p = null;
            // A filter applies only when a real field is chosen. The "no filter" item has an empty
            // value, so strParam stays "" and no @PARAM is sent.
            if (ddlFilterField.SelectedValue != null && ddlFilterField.SelectedValue.ToString() != "")
            {
                dtVS_FormFields field = myObject.getField(ddlFilterField.SelectedValue.ToString());
                p = new System.Data.SqlClient.SqlParameter();
                p.ParameterName = "@PARAM";
                // Filter types map as follows: 0 means equal, 1 starts with, 2 contains, 3 does
                // not contain, 4 ends with, 5 greater than and 6 less than. The LIKE variants add
                // the `%` wildcards to the value, and the column name is written into the SQL
                // text.
                switch (int.Parse(ddlFilterType.SelectedValue.ToString()))
                {
                    case 0:
                        // Date columns are compared as text via SQL Server's CONVERT style 121,
                        // cut to 10 characters (yyyy-mm-dd). For example, a value of 2020-05 under
                        // type 1 matches every day in that month.
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) = @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        else
                        {
                            strParam = field.F_FieldName + " = @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        break;
                    case 1:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) LIKE @PARAM ";
                            iparam = tbFilterValue.Text + "%";
                        }
                        else
                        {
                            strParam = field.F_FieldName + " like @PARAM ";
                            iparam = tbFilterValue.Text + "%";
                        }
                        break;
                    case 2:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) LIKE @PARAM ";
                            iparam = "%" + tbFilterValue.Text + "%";
                        }
                        else
                        {
                            strParam = field.F_FieldName + " like @PARAM ";
                            iparam = "%" + tbFilterValue.Text + "%";

                        }
                        break;
                    case 3:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) NOT LIKE @PARAM ";
                            iparam = "%" + tbFilterValue.Text + "%";
                        }
                        else
                        {
                            strParam = field.F_FieldName + " not like @PARAM ";
                            iparam = "%" + tbFilterValue.Text + "%";
                        }
                        break;
                    case 4:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) LIKE @PARAM ";
                            iparam = "%" + tbFilterValue.Text;
                        }
                        else
                        {
                            strParam = field.F_FieldName + " like @PARAM ";
                            iparam = "%" + tbFilterValue.Text;
                        }
                        break;
                    case 5:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) > @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        else
                        {
                            strParam = field.F_FieldName + " > @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        break;
                    case 6:
                        if (getField(field.F_FieldName).F_ControlType_ == dtVS_FormFields.eControlType.Date)
                        {
                            strParam = "CONVERT(NVARCHAR(10)," + field.F_FieldName + ",121) < @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        else
                        {
                            strParam = field.F_FieldName + " < @PARAM ";
                            iparam = tbFilterValue.Text;
                        }
                        break;
                    // An unknown filter type leaves strParam empty, so the query runs as if there
                    // were no filter.
                    default: strParam = String.Empty;
                        break;
                }
                // The user's text reaches SQL only as the value of @PARAM, never inside the SQL
                // text.
                p.Value = iparam;


            }
            string SQL = myObject.SQLSelectGrid;
            if (strParam != "")
            {
                // The filter is spliced in at the first `WHERE 1=1` marker, matched regardless of
                // case and spacing. For example, `... where 1=1` with type 2 on NAME gives `...
                // WHERE 1 = 1 AND NAME like @PARAM `. A query without the marker stays unfiltered.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[wW][hH][eE][rR][eE]\s{1,}[1]\s{0,}[=]\s{0,}[1]");
                SQL = regex.Replace(SQL, "WHERE 1 = 1 AND " + strParam);
            }
            // Finds tokens such as `#OBJ.FIELD#` or `#OBJ.FIELD.NEW#` and replaces each one, as
            // text in the SQL, with the value that GetValueFromObjects returns for it.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"[#][_a-zA-Z^\s]{1,}\.[_a-zA-Z]{1,}([#]{1}|\.NEW#)");
            System.Text.RegularExpressions.MatchCollection mc = r.Matches(SQL);
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                SQL = SQL.Replace(m.Value, mySettings.GetValueFromObjects(m.Value, Session, wName));
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            // The two branches differ only in whether @PARAM is sent. Both always pass @_UserID
            // and @_GroupID, and both fill a table named "t".
            if (strParam != "")
            {
                System.Data.SqlClient.SqlParameter[] Params = { p, new System.Data.SqlClient.SqlParameter("@_UserID", LoginUser.UserID), new System.Data.SqlClient.SqlParameter("@_GroupID", LoginUser.GroupID) };
                if (myObject.myConfigure.InDebug) myObject.Tracer.Add(Params, SQL, "GetData");
                try
                {
                    Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, SQL, ds, new string[] { "t" }, Params);
                }
                catch (Exception ex)
                {
                    // A failed query is logged to the form's error list, and the dataset stays
                    // empty.
                    myObject.myError.Add(ex, "GetData");
                }
            }
            else
            {
                System.Data.SqlClient.SqlParameter[] Params = { new System.Data.SqlClient.SqlParameter("@_UserID", LoginUser.UserID), new System.Data.SqlClient.SqlParameter("@_GroupID", LoginUser.GroupID) };
                if (myObject.myConfigure.InDebug) myObject.Tracer.Add(Params, SQL, "GetData2");
                try
                {
                    Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, SQL, ds, new string[] { "t" }, Params);
                }
                catch (Exception ex)
                {
                    myObject.myError.Add(ex, "GetData2");
                }
            }
            // With no tables, after a failed fill, the grid and tree are left as they were.
            if (ds.Tables.Count > 0)
            {
                if (ARxGrid1.Visible)
                {
                    // Columns and data source are reset first, so a rebind after a search does not
                    // repeat columns.
                    ARxGrid1.ClearColumn();
                    ARxGrid1.DataSource = null;
                    ARxGrid1.DataSource = ds.Tables[0];
                    // The key fields are the form's PK list, then each return column followed by
                    // `;`. With the multi-target mapping, these are the right-hand source names,
                    // which are what the script reads from Selecteds.
                    ARxGrid1.KeyField = myObject.PKLists;
                    if (returns == "")
                        ARxGrid1.KeyField += myObject.myConfigure.Form.F_PopupReturn + ";";
                    else
                    {
                        foreach (string itm in returns.Split(';'))
                        {
                            string URL = itm.Replace("<-", "<");
                            if (URL != "")
                                ARxGrid1.KeyField += URL.Split('<')[1] + ";";
                        }
                    }
                    if (myObject.myConfigure.GridColumns.Length > 0)
                    {
                        foreach (dtVS_FormFields Col in myObject.myConfigure.GridColumns)
                        {
                            Bramero.Base.Controls.ARxGridColumn col = new Bramero.Base.Controls.ARxGridColumn();
                            col.FieldName = Col.F_FieldName;
                            // The header uses the grid caption when one is set, otherwise
                            // F_Caption. The width uses the grid width when it is positive,
                            // otherwise the caption width.
                            col.HeaderText = Col.F_GridColCaption != null && Col.F_GridColCaption != "" ? Col.F_GridColCaption : Col.F_Caption;
                            col.HeaderWidth = Col.F_GridColWidth > 0 ? Col.F_GridColWidth : Col.F_CaptionWidth;
                            col.ColumnIndex = Col.F_GridColIndex;
                            ARxGrid1.AddColumn(col);
                        }
                    }
                }
                if (ARxTree1.Visible)
                {
                    doLoadChilds(null, ds);
                }
            }
        }
        public dtVS_FormFields getField(string FieldID)
        {

            foreach (dtVS_FormFields Field in myObject.myConfigure.Fields)
            {
                if (Field.F_FieldID == FieldID)
                {

                    return Field;

                }
            }
            return null;

        }
        /// <summary>
        /// Builds the tree depth-first from the first table. A null node means the roots, which are
        /// rows whose parent column IS NULL. Rows whose parent chain never reaches a null parent
        /// are never shown.
        /// </summary>
        void doLoadChilds(Bramero.Base.Controls.ARxTreeNode n, DataSet d)
        {
            DataRow[] Rs;
            if (n == null)
                Rs = d.Tables[0].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " IS NULL");
            else
                Rs = d.Tables[0].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = " + n.Value.ToString());
            foreach (DataRow R in Rs)
            {
                Bramero.Base.Controls.ARxTreeNode node = new Bramero.Base.Controls.ARxTreeNode();

                node.Value = R[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                node.Text = R[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();

                // Each node's children are loaded before it is attached, and every node is
                // expanded, so the whole tree renders open.
                doLoadChilds(node, d);
                if (n == null)
                {
                    ARxTree1.Nodes.Add(node);
                }
                else
                {
                    n.ChildNodes.Add(node);
                }
                node.Expand();
            }

        }

        /// <summary>
        /// Each search waits two seconds on the request thread, then requeries with the current
        /// filter values.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            System.Threading.Thread.Sleep(2000);
            GetData();
        }
        /// <summary>
        /// Gives the return column used in the single-target script.
        /// </summary>
        public string Returned()
        {
            return myObject.myConfigure.Form.F_PopupReturn;
        }

        #region MyDataSource
        /// <summary>
        /// Repeater row template that renders one cell per grid column. Only the constructor that
        /// takes a `myObject` gives the binding handler the configuration it reads.
        /// </summary>
        public class myDataRow : ITemplate
        {
            private Lib.myObject myO;
            public myDataRow()
            {
            }
            public myDataRow(Lib.myObject o)
            {
                myO = o;
            }

            public void InstantiateIn(System.Web.UI.Control container)
            {
                TableRow tr = new TableRow();
                tr.DataBinding += new EventHandler(tr_DataBinding);
                container.Controls.Add(tr);
            }

            private void tr_DataBinding(object sender, EventArgs e)
            {
                TableRow tr = (TableRow)sender;
                // The row's server ID is set to its ClientID and copied into a `name` attribute,
                // so client script can address each row.
                tr.ID = tr.ClientID;
                tr.Attributes.Add("name", tr.ID);
                RepeaterItem container = (RepeaterItem)tr.NamingContainer;
                // A click handler is added only when a return column is configured. It calls
                // SetSelected and stores that column's value, JavaScript-encoded, in
                // `selectedCode`.
                if (myO.myConfigure.Form.F_PopupReturn != null && myO.myConfigure.Form.F_PopupReturn != "")
                    tr.Attributes.Add("onclick", "javascript:SetSelected(this);selectedCode='" + HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(container.DataItem, myO.myConfigure.Form.F_PopupReturn))) + "';");
                foreach (dtVS_FormFields Col in myO.myConfigure.GridColumns)
                {
                    TableCell td = new TableCell();


                    // Each cell holds a div fixed to the column width and 15px high with overflow
                    // hidden, so long values are clipped. The value is HTML-encoded.
                    td.Width = Col.F_GridColWidth > 0 ? Col.F_GridColWidth : Col.F_CaptionWidth;
                    System.Text.StringBuilder w = new System.Text.StringBuilder();
                    w.Append("<div style=\"width:");
                    w.Append(td.Width.Value.ToString());
                    w.Append("px; height:15px; overflow:hidden;\" >");
                    w.Append(HttpUtility.HtmlEncode(Convert.ToString(DataBinder.Eval(container.DataItem, Col.F_FieldName))));
                    w.Append("</div>");



                    Literal l1 = new Literal();
                    l1.Text = w.ToString();
                    td.Controls.Add(l1);
                    tr.Cells.Add(td);
                }
            }
        }

        /// <summary>
        /// Header template for the same repeater. It emits one white header cell per grid column,
        /// using the same width rule as the rows.
        /// </summary>
        public class myDataHeader : ITemplate
        {
            private Lib.myObject myO;
            public myDataHeader()
            {
            }
            public myDataHeader(Lib.myObject o)
            {
                myO = o;
            }

            public void InstantiateIn(System.Web.UI.Control container)
            {
                TableHeaderRow tr = new TableHeaderRow();
                tr.DataBinding += new EventHandler(th_DataBinding);
                container.Controls.Add(tr);
            }

            private void th_DataBinding(object sender, EventArgs e)
            {
                // The header row is built with the same fixed-size div layout as the data rows,
                // and it shows F_Caption.
                TableRow tr = (TableHeaderRow)sender;

                RepeaterItem container = (RepeaterItem)tr.NamingContainer;
                foreach (dtVS_FormFields Col in myO.myConfigure.GridColumns)
                {
                    TableHeaderCell th = new TableHeaderCell();
                    th.Width = Col.F_GridColWidth > 0 ? Col.F_GridColWidth : Col.F_CaptionWidth;
                    th.BackColor = System.Drawing.Color.White;
                    System.Text.StringBuilder w = new System.Text.StringBuilder();
                    w.Append("<div style=\"width:");
                    w.Append(th.Width.Value.ToString());
                    w.Append("px; height:15px; overflow:hidden;\" >");
                    w.Append(Col.F_Caption);
                    w.Append("</div>");
                    Literal l1 = new Literal();
                    l1.Text = w.ToString();
                    th.Controls.Add(l1);
                    tr.Cells.Add(th);
                }
            }
        }

        #endregion
    }
}
