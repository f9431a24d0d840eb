/*
 * Renders a data table as an HTML grid whose state is kept in view state. DataBind takes the rows
 * from a DataTable, DataView or DataSet, sorts and filters them through a DataView, and cuts out a
 * page when all rows were given. It then records each row's key in Keys and finds the selected row
 * again by its key. Render writes the bar, the header, the optional quick filter row, the rows
 * with editors or formatted cells, a lookup script and a pager. Each clickable part posts back an
 * argument such as sel$3 or sort$Name, which RaisePostBackEvent splits on '$' to update view state
 * and raise the matching event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>
    /// Carries the zero-based page index that the user clicked in the pager to the PageChanged
    /// handlers.
    /// </summary>
    public class PageEventArg : EventArgs
    {
        public PageEventArg(int newPage) { NewPage = newPage; }
        public int NewPage { get; private set; }
    }

    public delegate void PageChangedHandler(object sender, PageEventArg e);

    /// <summary>An editor of an editable grid cell, handed to the page to set up.</summary>
    public class GridCtrlEventArg : EventArgs
    {
        public string FieldName { get; set; }
        public IARxControl control { get; set; }
    }

    /// <summary>
    /// Raised once for each editor that CreateEditors makes, before the editor's value is assigned,
    /// so a handler can set it up by FieldName.
    /// </summary>
    public delegate void EditControlConfigure(object sender, GridCtrlEventArg e);

    /// <summary>A column of the grids: the field shown, its header and width (-1 hides it), format, alignment, and what the user may do with it.</summary>
    [Serializable]
    public class ARxGridColumn
    {
        public string FieldName { get; set; }
        public bool UnboundColumn { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowEdit { get; set; }
        /// <summary>The edited value is read from the post, not from the data.</summary>
        public bool NoCache { get; set; }
        public string HeaderText { get; set; }
        public int HeaderWidth { get; set; }
        public string DataFormatString { get; set; }
        public int ColumnIndex { get; set; }
        public HorizontalAlign Align { get; set; }
        public string Tooltip { get; set; }
        public string FieldType { get; set; }
    }

    /// <summary>The form grid: rows of the bound table with paging, sorting, row selection (by key), a quick filter row,
    /// multi-selection (the posted field ClientID_m) and editable cells. Each user action posts back and raises its event.</summary>
    public class ARxGridGV : GridView
    {
        /// <summary>
        /// The rows shown since the last DataBind, empty before it. These are not kept across
        /// postbacks, which is why OnPreRender binds again when a DataSource is present.
        /// </summary>
        private DataRowView[] rows = new DataRowView[0];
        /// <summary>
        /// Set by DataBind, so OnPreRender does not bind a second time in the same request.
        /// </summary>
        private bool bound;
        /// <summary>
        /// The editors of the current rows, keyed by the control ID e&lt;row&gt;_&lt;column&gt;.
        /// Render looks each cell up here before it falls back to the formatted value.
        /// </summary>
        private readonly Dictionary<string, ARxTextBox> editors = new Dictionary<string, ARxTextBox>();
        /// <summary>
        /// The quick filter texts for this request; null until quickFilters is first read or set.
        /// </summary>
        private string[] filters;

        /// <summary>
        /// Each of these is raised from RaisePostBackEvent after the matching view state entry has
        /// been updated, except Click, which goes through OnClick.
        /// </summary>
        public event EventHandler Click, QuickFilterClick, ShowQuickFilterClick, SortChange, RowNumChange;
        public event PageChangedHandler PageChanged;
        public event EditControlConfigure ConfigureEditor;

        /// <summary>The multi-selection field holds each key part base64-encoded (ARxGridGV2: plain).</summary>
        protected virtual bool EncodedKeys { get { return true; } }

        public ARxGridGV()
        {
            // AutoSelectFirstRow is a plain property, not view state, so it starts as true on
            // every request.
            AutoSelectFirstRow = true;
        }

        /// <summary>
        /// Reads a view state entry through ARxCore.Get with a default. Each property below uses
        /// its own short key, so a new property needs a key that no other property uses.
        /// </summary>
        private T VS<T>(string key, T def) { return ARxCore.Get(ViewState, key, def); }

        /// <summary>
        /// The zero-based page. It only takes effect at the next DataBind.
        /// </summary>
        public int ARxPageIndex { get { return VS("PI", 0); } set { ViewState["PI"] = value; } }
        public int ARxPageSize { get { return VS("PS", 50); } set { ViewState["PS"] = value; } }
        public bool ARxAllowPaging { get { return VS("AP", false); } set { ViewState["AP"] = value; } }
        /// <summary>
        /// -1 means no row is selected. DataBind sets this from ARxSelectedKeyValue, and a "sel"
        /// postback sets it from the clicked index.
        /// </summary>
        public int ARxSelectedIndex { get { return VS("SI", -1); } set { ViewState["SI"] = value; } }
        /// <summary>The selected row's key: its KeyField values, each followed by ';'.</summary>
        public string ARxSelectedKeyValue { get { return VS("SK", ""); } set { ViewState["SK"] = value ?? ""; } }
        public string ARxSortExpression { get { return VS("SE", ""); } set { ViewState["SE"] = value ?? ""; } }
        public SortDirection ARxSortDirection { get { return VS("SD", SortDirection.Ascending); } set { ViewState["SD"] = value; } }
        public bool ARxShowQuickFilter { get { return VS("QF", false); } set { ViewState["QF"] = value; } }
        public bool ARxMultiSelect { get { return VS("MS", false); } set { ViewState["MS"] = value; } }
        public int ARxRowNum { get { return VS("RN", 0); } set { ViewState["RN"] = value; } }
        /// <summary>The keys of the rows shown, in order.</summary>
        public string[] Keys { get { return VS("K", new string[0]); } private set { ViewState["K"] = value; } }

        public bool ARxAllowEdit { get { return VS("AE", false); } set { ViewState["AE"] = value; } }
        public bool ARxAlowQuickFilter { get { return VS("AQ", false); } set { ViewState["AQ"] = value; } }
        public string ARxCustomizePage { get { return VS("CP", (string)null); } set { ViewState["CP"] = value; } }
        public string ARxExportPage { get { return VS("EP", (string)null); } set { ViewState["EP"] = value; } }
        public int ARxHeaderHeight { get { return VS("HH", 0); } set { ViewState["HH"] = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }
        /// <summary>The record count line; {0} is the count.</summary>
        public string ARxRecordCountPrompt { get { return VS("RP", (string)null); } set { ViewState["RP"] = value; } }
        public bool ARxRemoveHTMLTag { get { return VS("RH", false); } set { ViewState["RH"] = value; } }
        /// <summary>All the rows of the query; the data bound may hold one page only.</summary>
        public int ARxTotalRows { get { return VS("TR", 0); } set { ViewState["TR"] = value; } }
        /// <summary>
        /// Not kept in view state, so a value other than true must be set on each request.
        /// </summary>
        public bool AutoSelectFirstRow { get; set; }
        /// <summary>
        /// When true, Render ignores the posted multi-selection, so every check box renders
        /// unchecked and the hidden field starts empty.
        /// </summary>
        public bool ClearMultiselect { get; set; }
        /// <summary>Header click script; {0} is the column's field.</summary>
        public string DebugHeaderJS { get { return VS("DH", (string)null); } set { ViewState["DH"] = value; } }
        /// <summary>The key fields, each followed by ';'.</summary>
        public string KeyField { get { return VS("KF", (string)null); } set { ViewState["KF"] = value; } }
        public string RowOnDblClick { get { return VS("RD", (string)null); } set { ViewState["RD"] = value; } }
        /// <summary>A page opened when a row is double-clicked.</summary>
        public string RowOnDblClickCB { get { return VS("RC", (string)null); } set { ViewState["RC"] = value; } }

        /// <summary>The quick filter texts, one a column (as posted, else as set).</summary>
        public string[] quickFilters
        {
            // The posted qf fields are read only when qf0 was posted, which means the filter row
            // was rendered in the previous response; otherwise the result is an empty array unless
            // a value was set. The array has one entry per entry of ColumnsGV, and a missing field
            // becomes "".
            get
            {
                if (filters == null)
                {
                    List<string> f = new List<string>();
                    if (Context != null && Context.Request.Form[UniqueID + "$qf0"] != null)
                        for (int j = 0; j < ColumnsGV.Length; j++) f.Add(Context.Request.Form[UniqueID + "$qf" + j] ?? "");
                    filters = f.ToArray();
                }
                return filters;
            }
            // Setting null stores an empty array, so the posted texts are not read for the rest of
            // the request.
            set { filters = value ?? new string[0]; }
        }

        /// <summary>
        /// Exposes the stored key in its encoded form through EncodeKey; the setter stores the
        /// DecodeKey result.
        /// </summary>
        public string SelectedKeyValue
        {
            get { return EncodeKey(ARxSelectedKeyValue); }
            set { ARxSelectedKeyValue = DecodeKey(value); }
        }

        /// <summary>
        /// The column list lives in view state itself, so it survives postbacks, and the getter
        /// creates it on first use; this is why ARxGridColumn is marked Serializable.
        /// </summary>
        private List<ARxGridColumn> columns { get { if (ViewState["C"] == null) ViewState["C"] = new List<ARxGridColumn>(); return (List<ARxGridColumn>)ViewState["C"]; } }

        /// <summary>
        /// Returns a copy, so changes to the array do not change the grid's columns; use AddColumn
        /// or ClearColumns instead.
        /// </summary>
        public ARxGridColumn[] ColumnsGV { get { return columns.ToArray(); } }

        public void AddColumn(ARxGridColumn c)
        {
            columns.Add(c);
            // Keeps the columns in ColumnIndex order after each add. The quick filter field names
            // and the editor IDs use the position in this sorted list, not ColumnIndex itself.
            columns.Sort((a, b) => a.ColumnIndex.CompareTo(b.ColumnIndex));
        }

        public void ClearColumns()
        {
            columns.Clear();
        }

        public string EncodeKey(string key)
        {
            // Each ';'-separated part is encoded on its own and empty parts stay empty, so the
            // trailing separator survives: 'A;B;' becomes b(A);b(B);.
            return string.IsNullOrEmpty(key) ? "" : string.Join(";", Array.ConvertAll(key.Split(';'), p => p == "" ? "" : Shareds.Base64Encode(p)));
        }

        /// <summary>Decodes one encoded key, or a ';' list of encoded parts.</summary>
        public string DecodeKey(string key)
        {
            // An empty or null key gives "". Empty parts are dropped, so the result has no
            // trailing ';'.
            if (string.IsNullOrEmpty(key)) return "";
            List<string> parts = new List<string>();
            foreach (string p in key.Split(';'))
                if (p != "") parts.Add(Shareds.Base64Decode(p));
            return string.Join(";", parts.ToArray());
        }

        /// <summary>The posted value of the editor in row i, column j (null when none was posted).</summary>
        public object GetValue(int i, int j)
        {
            // Reads the field named UniqueID$e<i>_<j>, for example grid1$e2_3, which matches the
            // IDs that CreateEditors gives inside this grid's naming scope.
            return Context == null ? null : Context.Request.Form[UniqueID + "$e" + i + "_" + j];
        }

        public void OnClick(EventArgs e)
        {
            // A null argument is passed on to the handlers as EventArgs.Empty.
            if (Click != null) Click(this, e ?? EventArgs.Empty);
        }

        /// <summary>
        /// Left empty so GridView builds no child controls of its own; the only children are the
        /// editors that CreateEditors adds.
        /// </summary>
        protected override void CreateChildControls()
        {
        }

        /// <summary>Takes the rows of the DataSource (DataTable, DataView or DataSet): sorted, and cut to the page when all rows were given.</summary>
        public new void DataBind()
        {
            // This method hides GridView.DataBind instead of overriding it, so only DataBinding is
            // raised and none of GridView's own row building runs.
            OnDataBinding(EventArgs.Empty);
            bound = true;
            // A DataView that is passed in is used as it is, so its Sort and RowFilter are
            // overwritten. A DataSet contributes only its first table, and any other source gives
            // no rows.
            DataView view = DataSource as DataView;
            if (view == null && DataSource is DataTable) view = new DataView((DataTable)DataSource);
            if (view == null && DataSource is DataSet && ((DataSet)DataSource).Tables.Count > 0) view = new DataView(((DataSet)DataSource).Tables[0]);
            List<DataRowView> list = new List<DataRowView>();
            if (view != null)
            {
                // The column name is bracketed so names with spaces work. An unknown sort column
                // leaves the existing Sort of a DataView that was passed in.
                if (ARxSortExpression != "" && view.Table.Columns.Contains(ARxSortExpression))
                    view.Sort = "[" + ARxSortExpression + "]" + (ARxSortDirection == SortDirection.Descending ? " DESC" : "");
                // The quick filter row keeps the rows whose column holds the text typed under it.
                string rf = "";
                string[] qf = ARxShowQuickFilter ? quickFilters : new string[0];
                // Example: typing O'Neil under the Name column adds Convert([Name],
                // 'System.String') LIKE '%O''Neil%'. Quotes are doubled, and *, %, [ and ] are
                // wrapped in brackets so they match literally. The filters of several columns are
                // joined by AND.
                for (int j = 0; j < qf.Length && j < ColumnsGV.Length; j++)
                    if (qf[j] != "" && view.Table.Columns.Contains(ColumnsGV[j].FieldName ?? ""))
                        rf += (rf == "" ? "" : " AND ") + "Convert([" + ColumnsGV[j].FieldName + "], 'System.String') LIKE '%" + Regex.Replace(qf[j].Replace("'", "''"), @"[\*%\[\]]", "[$0]") + "%'";
                // An empty string clears any RowFilter that a DataView passed in already had.
                view.RowFilter = rf;
                int first = 0, count = view.Count;
                // Paging happens only when the view holds more than one page and at least
                // ARxTotalRows rows, meaning all rows were given. Example: 120 rows, page size 50,
                // page 2 gives first 100 and count 20; page 5 clamps first to 119 and shows 1 row.
                if (ARxAllowPaging && view.Count > ARxPageSize && ARxTotalRows <= view.Count)
                {
                    first = Math.Min(ARxPageIndex * ARxPageSize, Math.Max(0, view.Count - 1));
                    count = Math.Min(ARxPageSize, view.Count - first);
                }
                for (int i = first; i < first + count; i++) list.Add(view[i]);
                // ARxTotalRows is only ever raised here, so a larger count that the caller set for
                // a single page of data is kept.
                if (ARxTotalRows < view.Count) ARxTotalRows = view.Count;
            }
            rows = list.ToArray();
            string[] keys = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++) keys[i] = KeyOf(rows[i]);
            Keys = keys;
            // The selection follows the key, not the position, so it survives sorting, filtering
            // and paging. A key that is no longer among the rows leaves the index at -1 and keeps
            // the key itself.
            int sel = ARxSelectedKeyValue == "" ? -1 : Array.IndexOf(keys, ARxSelectedKeyValue);
            // Row 0 is picked only when no key was selected at all, not when the selected key has
            // dropped out of the rows.
            if (sel < 0 && ARxSelectedKeyValue == "" && AutoSelectFirstRow && keys.Length > 0) sel = 0;
            ARxSelectedIndex = sel;
            if (sel >= 0) ARxSelectedKeyValue = keys[sel];
            // The editors are rebuilt for the new rows on every bind.
            CreateEditors();
        }

        /// <summary>
        /// Example: KeyField 'Id;Ver;' and a row holding 5 and 2 give '5;2;'. Fields missing from
        /// the table are skipped, and the invariant culture keeps number and date keys the same
        /// across cultures.
        /// </summary>
        private string KeyOf(DataRowView r)
        {
            string k = "";
            foreach (string f in (KeyField ?? "").Split(';'))
                if (f != "" && r.Row.Table.Columns.Contains(f)) k += Convert.ToString(r[f], CultureInfo.InvariantCulture) + ";";
            return k;
        }

        private void CreateEditors()
        {
            // Removes all children, so any control added to the grid by other code is dropped at
            // each bind.
            Controls.Clear();
            editors.Clear();
            if (!ARxAllowEdit) return;
            ARxGridColumn[] cols = ColumnsGV;
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < cols.Length; j++)
                {
                    // Columns with a negative HeaderWidth are hidden and get no editor, so
                    // GetValue returns null for them.
                    if (!cols[j].AllowEdit || cols[j].HeaderWidth < 0) continue;
                    ARxTextBox t = new ARxTextBox();
                    // The ID e<row>_<column> links the editor to GetValue and to the lookup that
                    // Render performs.
                    t.ID = "e" + i + "_" + j;
                    Controls.Add(t);
                    // The handler runs before the value is assigned, so it can change the editor's
                    // setup without losing the data value.
                    if (ConfigureEditor != null) ConfigureEditor(this, new GridCtrlEventArg { FieldName = cols[j].FieldName, control = t });
                    // NoCache columns take the posted text from the same row and column position,
                    // so those positions must match the page that was posted.
                    t.ARxValue = cols[j].NoCache ? GetValue(i, j) : Cell(rows[i], cols[j]);
                    editors[t.ID] = t;
                }
        }

        private static object Cell(DataRowView r, ARxGridColumn c)
        {
            // Gives null when the column's field is not in the table, which Format turns into an
            // empty cell.
            return r.Row.Table.Columns.Contains(c.FieldName ?? "") ? r[c.FieldName] : null;
        }

        protected override void RaisePostBackEvent(string eventArgument)
        {
            // Arguments have the form 'name$number' or 'sort$field'. The value n stays 0 when the
            // second part is missing or is not a number.
            string[] a = eventArgument.Split('$');
            int n;
            int.TryParse(a.Length > 1 ? a[1] : "", out n);
            switch (a[0])
            {
                case "sel":
                    string[] keys = Keys;
                    // An index outside the keys of the last bind is ignored, and Click is not
                    // raised.
                    if (n < 0 || n >= keys.Length) return;
                    ARxSelectedIndex = n;
                    ARxSelectedKeyValue = keys[n];
                    OnClick(EventArgs.Empty);
                    break;
                case "sort":
                    string f = a.Length > 1 ? a[1] : "";
                    // Clicking the column that is already sorted ascending switches it to
                    // descending. Any other click, on a new column or on a descending one, sorts
                    // ascending.
                    ARxSortDirection = f == ARxSortExpression && ARxSortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
                    ARxSortExpression = f;
                    if (SortChange != null) SortChange(this, EventArgs.Empty);
                    break;
                case "page":
                    // The selection is cleared, so the next DataBind can auto-select row 0 of the
                    // new page.
                    ARxPageIndex = n;
                    ARxSelectedIndex = -1;
                    ARxSelectedKeyValue = "";
                    if (PageChanged != null) PageChanged(this, new PageEventArg(n));
                    break;
                case "qf":
                    // Toggles the filter row. Its texts are not cleared and are read again from
                    // the post when the row is shown.
                    ARxShowQuickFilter = !ARxShowQuickFilter;
                    if (ShowQuickFilterClick != null) ShowQuickFilterClick(this, EventArgs.Empty);
                    break;
                case "filter":
                    // The texts themselves arrive through quickFilters from the posted qf fields
                    // at the next DataBind.
                    if (QuickFilterClick != null) QuickFilterClick(this, EventArgs.Empty);
                    break;
                case "rows":
                    ARxRowNum = n;
                    if (RowNumChange != null) RowNumChange(this, EventArgs.Empty);
                    break;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // A postback sets the DataSource again without binding it: the rows shown come from it.
            if (!bound && DataSource != null) DataBind();
            // Registers this control for postback and makes sure the page's postback script is
            // emitted, even when no part of the grid is clickable.
            if (Page != null) Page.ClientScript.GetPostBackEventReference(this, "");
        }

        private string PostBack(string arg)
        {
            return Page == null ? "" : Page.ClientScript.GetPostBackEventReference(this, arg);
        }

        private string MultiValue(string key)
        {
            // For ARxGridGV2 the key is used unchanged.
            if (!EncodedKeys) return key;
            string v = "";
            // Unlike EncodeKey, empty parts are dropped and every part, including the last, ends
            // with ';': 'A;B;' gives b(A);b(B);.
            foreach (string p in key.Split(';'))
                if (p != "") v += Shareds.Base64Encode(p) + ";";
            return v;
        }

        protected override void Render(HtmlTextWriter w)
        {
            ARxStyle style = Support.Support.getARxStyle(this);
            ARxGridColumn[] cols = ColumnsGV;
            string[] keys = Keys;
            // The multi-selection the user last posted; it is used to restore the checked boxes.
            string posted = ClearMultiselect || Context == null ? "" : Context.Request.Form[ClientID + "_m"] ?? "";

            w.Write("<div id=\"" + ClientID + "\" class=\"ARxGrid\" style=\"overflow:auto;" + (Width.IsEmpty ? "" : "width:" + Width + ";") + (Height.IsEmpty ? "" : "height:" + Height + ";") + "\">");
            w.Write("<div class=\"ARxGridBar\">");
            if (!string.IsNullOrEmpty(ARxRecordCountPrompt)) w.Write(HttpUtility.HtmlEncode(string.Format(ARxRecordCountPrompt, ARxTotalRows)) + " ");
            if (ARxAlowQuickFilter) w.Write("<a href=\"#\" onclick=\"" + PostBack("qf") + ";return false;\">[filtr]</a> ");
            if (!string.IsNullOrEmpty(ARxExportPage)) w.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(ARxExportPage) + "\" target=\"_blank\">[Excel]</a> ");
            if (!string.IsNullOrEmpty(ARxCustomizePage)) w.Write("<a href=\"#\" onclick=\"window.open('" + HttpUtility.JavaScriptStringEncode(ARxCustomizePage) + "');return false;\">[...]</a>");
            w.Write("</div>");
            // The hidden field holds the values of all checked boxes joined together. The check
            // box script rebuilds it on every click.
            if (ARxMultiSelect) w.Write("<input type=\"hidden\" id=\"" + ClientID + "_m\" name=\"" + ClientID + "_m\" value=\"" + HttpUtility.HtmlAttributeEncode(posted) + "\" />");
            w.Write("<table cellspacing=\"0\" style=\"border-collapse:collapse;border:1px solid " + style.BorderColor + ";width:100%\"><tr style=\"background:" + style.GradientUnselectedEnd + (ARxHeaderHeight > 1 ? ";height:" + ARxHeaderHeight + "px" : "") + "\">");
            if (ARxMultiSelect) w.Write("<th></th>");
            foreach (ARxGridColumn c in cols)
            {
                // Hidden columns get no header cell.
                if (c.HeaderWidth < 0) continue;
                w.Write("<th" + (c.HeaderWidth > 0 ? " style=\"width:" + c.HeaderWidth + "px\"" : "") +
                    (string.IsNullOrEmpty(DebugHeaderJS) ? "" : " onclick=\"" + HttpUtility.HtmlAttributeEncode(DebugHeaderJS.Replace("{0}", c.FieldName)) + "\"") + ">");
                string text = HttpUtility.HtmlEncode(c.HeaderText ?? c.FieldName);
                // A sortable header posts back sort$<field>. The active column shows ▲ for
                // ascending and ▼ for descending.
                if (c.AllowSorting)
                    w.Write("<a href=\"#\" onclick=\"" + HttpUtility.HtmlAttributeEncode(PostBack("sort$" + c.FieldName)) + ";return false;\">" + text +
                        (c.FieldName == ARxSortExpression ? (ARxSortDirection == SortDirection.Ascending ? " &#9650;" : " &#9660;") : "") + "</a>");
                else w.Write(text);
                w.Write("</th>");
            }
            w.Write("</tr>");
            if (ARxShowQuickFilter)
            {
                string[] qf = quickFilters;
                w.Write("<tr>" + (ARxMultiSelect ? "<td></td>" : ""));
                for (int j = 0; j < cols.Length; j++)
                {
                    // Every column gets a qf field, even a hidden or unfilterable one, so the
                    // posted qf0..qfN stay aligned with the column positions and qf0 always exists
                    // for the check in quickFilters.
                    if (cols[j].HeaderWidth < 0) { w.Write("<input type=\"hidden\" name=\"" + UniqueID + "$qf" + j + "\" value=\"\" />"); continue; }
                    w.Write("<td>" + (cols[j].AllowFilter
                        ? "<input type=\"text\" name=\"" + UniqueID + "$qf" + j + "\" style=\"width:95%\" value=\"" + HttpUtility.HtmlAttributeEncode(j < qf.Length ? qf[j] : "") +
                          "\" onkeydown=\"if(event.keyCode==13){" + HttpUtility.HtmlAttributeEncode(PostBack("filter")) + ";return false;}\" />"
                        : "<input type=\"hidden\" name=\"" + UniqueID + "$qf" + j + "\" value=\"\" />") + "</td>");
                }
                w.Write("</tr>");
            }
            for (int i = 0; i < rows.Length; i++)
            {
                // The selected row takes the selected color; the others alternate by even or odd
                // position.
                string bg = i == ARxSelectedIndex ? style.BackgroundRowSelected : (i % 2 == 0 ? style.BackgroundRow : style.BackgroundRowAlternating);
                string dbl = RowOnDblClick ?? "";
                // The page in RowOnDblClickCB is opened after the RowOnDblClick script.
                if (!string.IsNullOrEmpty(RowOnDblClickCB)) dbl += ";window.location.href='" + HttpUtility.JavaScriptStringEncode(RowOnDblClickCB) + "';";
                string row = "{";
                // Builds a JSON object of every table column of the row, not only the shown ones.
                // Values are base64-encoded when EncodedKeys is true, and JavaScriptStringEncode
                // with true adds the quotes.
                foreach (DataColumn dc in rows[i].Row.Table.Columns)
                {
                    string v = Convert.ToString(rows[i][dc.ColumnName], CultureInfo.InvariantCulture);
                    row += HttpUtility.JavaScriptStringEncode(dc.ColumnName, true) + ":" + HttpUtility.JavaScriptStringEncode(EncodedKeys ? Shareds.Base64Encode(v) : v, true) + ",";
                }
                // The click handler stores the row in <ClientID>Row before posting back, so the
                // parse function below can read it.
                w.Write("<tr class=\"" + (i == ARxSelectedIndex ? "ARxGridSelected" : "ARxGridRow") + "\" style=\"cursor:pointer;background:" + bg + "\" data-key=\"" +
                    HttpUtility.HtmlAttributeEncode(keys[i]) + "\" data-row=\"" + HttpUtility.HtmlAttributeEncode(row.TrimEnd(',') + "}") + "\" onclick=\"" + ClientID + "Row=this;" +
                    HttpUtility.HtmlAttributeEncode(PostBack("sel$" + i)) + "\"" + (dbl == "" ? "" : " ondblclick=\"" + HttpUtility.HtmlAttributeEncode(dbl) + "\"") + ">");
                if (ARxMultiSelect)
                {
                    // A box is checked when its encoded key occurs in the posted field.
                    // event.cancelBubble stops a click on the box from also selecting the row.
                    string mv = MultiValue(keys[i]);
                    w.Write("<td onclick=\"event.cancelBubble=true;\"><input type=\"checkbox\" value=\"" + HttpUtility.HtmlAttributeEncode(mv) + "\"" +
                        (mv != "" && posted.Contains(mv) ? " checked=\"checked\"" : "") + " onclick=\"var m='',b=this.parentNode.parentNode.parentNode.querySelectorAll('input[type=checkbox]');for(var k=0;k<b.length;k++)if(b[k].checked)m+=b[k].value;document.getElementById('" +
                        ClientID + "_m').value=m;\" /></td>");
                }
                for (int j = 0; j < cols.Length; j++)
                {
                    if (cols[j].HeaderWidth < 0) continue;
                    w.Write("<td" + (cols[j].Align == HorizontalAlign.NotSet ? "" : " style=\"text-align:" + cols[j].Align.ToString().ToLower() + "\"") + ">");
                    ARxTextBox ed;
                    // An editable cell renders its editor; any other cell shows the formatted,
                    // HTML-encoded value.
                    if (editors.TryGetValue("e" + i + "_" + j, out ed)) ed.RenderControl(w);
                    else w.Write(HttpUtility.HtmlEncode(Format(Cell(rows[i], cols[j]), cols[j])));
                    w.Write("</td>");
                }
                w.Write("</tr>");
            }
            w.Write("</table>");
            // For the lookup pages: <ClientID>parse() sets <ClientID>SelectedValue (the key) and <ClientID>Selecteds (the fields,
            // base64-encoded as the multi-selection keys are) from the row clicked last, else the selected one.
            w.Write("<script type=\"text/javascript\">window.Base64=window.Base64||{decode:function(s){return decodeURIComponent(escape(atob(s)));}};var " +
                ClientID + "SelectedValue=null," + ClientID + "Selecteds=null," + ClientID + "Row=null;function " + ClientID + "parse(){var r=" + ClientID +
                "Row||document.querySelector('#" + ClientID + " tr.ARxGridSelected');" + ClientID + "Selecteds=r?JSON.parse(r.getAttribute('data-row')):null;" +
                ClientID + "SelectedValue=r?r.getAttribute('data-key'):null;}</script>");
            // Example: 120 total rows with page size 50 give (120 + 49) / 50 = 3 pages. No pager
            // is written for a single page or when paging is off.
            int total = ARxTotalRows > 0 ? ARxTotalRows : rows.Length;
            int pages = ARxAllowPaging && ARxPageSize > 0 ? (total + ARxPageSize - 1) / ARxPageSize : 1;
            if (pages > 1)
            {
                w.Write("<div class=\"ARxGridPager\">");
                for (int p = 0; p < pages; p++)
                    w.Write(p == ARxPageIndex ? "<b>" + (p + 1) + "</b> " : "<a href=\"#\" onclick=\"" + HttpUtility.HtmlAttributeEncode(PostBack("page$" + p)) + ";return false;\">" + (p + 1) + "</a> ");
                w.Write("</div>");
            }
            w.Write("</div>");
        }

        private string Format(object v, ARxGridColumn c)
        {
            if (v == null || v == DBNull.Value) return "";
            // A format without '{0' is wrapped, so 'N2' becomes {0:N2}, while a full pattern such
            // as 'Total {0:N2}' is used as it is. Both use the current culture.
            string s = string.IsNullOrEmpty(c.DataFormatString) ? Convert.ToString(v) : string.Format(c.DataFormatString.Contains("{0") ? c.DataFormatString : "{0:" + c.DataFormatString + "}", v);
            return ARxRemoveHTMLTag ? Shareds.RemoveHtmlTags(s) : s;
        }
    }

    /// <summary>The grid of the newer forms: its multi-selection field holds the keys as they are.</summary>
    public class ARxGridGV2 : ARxGridGV
    {
        /// <summary>
        /// With false, both the check box values and the data-row JSON carry the values as they
        /// are.
        /// </summary>
        protected override bool EncodedKeys { get { return false; } }
    }
}

namespace Bramero.Base.Controls
{
    /// <summary>The simple list grid of the popups.</summary>
    public class ARxGrid : ARxGridGV
    {
        /// <summary>
        /// Does the same as ClearColumns.
        /// </summary>
        public void ClearColumn()
        {
            ClearColumns();
        }
    }
}
