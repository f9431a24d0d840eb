/*
 * Code-behind of an import page: the user uploads a file, and each import item configured for the
 * import id in the IMP query parameter runs SQL against its contents. Page_Load picks the Excel
 * reader engine from a system setting on every request and, on first load only, fills in the
 * header, the sample-file link and the admin configuration button. btnImport_Click saves the
 * upload through uploadFile, checks the extension for each item and calls ImportData. ImportData
 * turns TXT/CSV lines, XML tables or an Excel sheet into rows of parameters. For each item it
 * sends a pre-query, one main query per row and a commit query through sendData. The fields sc,
 * st, IsBreak, ImportedRows and ErrRows are shared by ImportData and sendData during one click,
 * and F_ErrEvent chooses what a failure does: stop the item, roll back the item's single
 * transaction, or log the failure in tabErr while the import goes on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using Excel;

using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;

namespace Bramero.Vision
{
    /// <summary>
    /// Klasa obsługująca stronę importu.
    /// Moduł: VISION
    /// </summary>
    public partial class SimpleImport : VisionBasePage
    {
        /// <summary>
        /// Full path of the saved upload, set by btnImport_Click from uploadFile's result; it stays
        /// empty when nothing was saved.
        /// </summary>
        string FilePath = "";
        string DirPath = "";
        /// <summary>
        /// Chooses the reader ImportData uses for .xls/.xlsx sheets: JET40 reads through the OLE DB
        /// Jet provider, and Excel reads through ExcelDataReader. Page_Load overwrites this default
        /// on every request, before the click handler runs.
        /// </summary>
        enum eXLSEngine { JET40, Excel };
        eXLSEngine EngineXLS = eXLSEngine.Excel;
        /// <summary>
        /// Connection and transaction opened by ImportData only for items with F_ErrEvent 1.
        /// sendData runs each statement of such an item on st, and ImportData commits and closes
        /// them at the end.
        /// </summary>
        SqlConnection sc;
        SqlTransaction st;
        /// <summary>
        /// Set on a stopping failure by sendData or ImportData. Every later statement of the same
        /// item is skipped while it is true, and ImportData clears it at its end so the next item
        /// starts fresh.
        /// </summary>
        bool IsBreak;
        /// <summary>
        /// Counters of main-query rows that succeeded or failed. Only btnImport_Click resets them,
        /// so they add up across all items of one click, and the final messages show those running
        /// totals.
        /// </summary>
        int ImportedRows,ErrRows;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The setting value "FREE", which is also the default when the setting is unset,
            // selects ExcelDataReader; any other value selects the Jet 4.0 OLE DB provider.
            string strEng = dtSYSettings.GetValue("IMPORT_EXCEL_ENGINE", "FREE");
            switch (strEng)
            {
                case "FREE":
                    EngineXLS = eXLSEngine.Excel;
                    break;
                default:
                    EngineXLS = eXLSEngine.JET40;
                    break;
            }

            // Page setup runs only on first load. The engine choice above runs on postbacks too,
            // because the import itself runs in a postback.
            if (!IsPostBack)
            {

                // Only members of the admin group see the button that opens the configuration
                // dialog for this import.
                if (base.LoginUser.GroupID == mySettings.AdminGroupID)
                {
                    // IMP is URL-encoded for the query string and then JavaScript-encoded, because
                    // the URL sits inside a quoted string in the onclick script.
                    btnImportConfig.ARxOnClick = "modal('ImportConfigure.aspx?IMP=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["IMP"].ToString())) + "', 950, 650);";
                    trImportConfig.Visible = true;
                }


                

                

                ARxLookAndFeel rl = new ARxLookAndFeel();
                rl.ARxStyle = mySettings.SCHEMA;

                tab.BgColor = rl.StyleShema.BackgroundColorWorkArea;
                tab.BorderColor = rl.StyleShema.BorderColor;

                // Informacje na temat importu
                dtVS_Imports imp = dtVS_Imports.DB_GetByID(Request.QueryString["IMP"].ToString());
                // When no import record exists for IMP, the name, the description and the sample
                // link are left empty.
                if (imp != null)
                {
                    // Dane na temat definicji importu
                    dtSYFiles dbItem = dtSYFiles.DB_GetByID2(imp.F_FileID);
                    if (dbItem != null)
                    {
                        var lbl = "";


                        HtmlAnchor a = new HtmlAnchor();
                        // With a file id, the sample link opens GetFile.aspx for the stored file;
                        // without one, it only shows an alert with the label text.
                        if (imp.F_FileID != null && imp.F_FileID != "")
                        {
                            lbl = dbItem.F_FileName;
                            a.Attributes.Add("onclick", "javascript:window.open('GetFile.aspx?O=G&P=&ID=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(imp.F_FileID)) + "', " +
                                    "'','top=300 left=300 width=650 height=400,scrollbars=yes,menubar=no,resizable=yes');");
                        }
                        else
                        {
                            lbl = "Brak pliku";
                            a.Attributes.Add("onclick", "javascript:alert('" + lbl + "');");
                        }
                        
                        // A void href keeps the anchor from navigating, so only its onclick script
                        // runs.
                        a.HRef = "javascript:void(0);";
                        a.InnerText = lbl;
                        tdSample.Controls.Add(a);
                    }

                    lblImportName.Text = imp.F_Name;
                    tdUserDesc.InnerHtml = "<b>Opis importu:</b> " + imp.F_UserDescription;
                }

                


            }
        }

        /// <summary>
        /// Returns the WHO query parameter, or an empty string when it is absent. It is used as the
        /// Session key of the form object passed to Common.AllParam, whose result becomes extra SQL
        /// parameters.
        /// </summary>
        private string CurrentFormID
        {
            get
            {
                if (Request.QueryString["WHO"] != null)
                    return Request.QueryString["WHO"].ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// Resets the per-click state, saves the upload and runs, in order, each import item
        /// returned by DB_GetByImportIDToUse. An xls item accepts .xls or .xlsx, xml accepts .xml,
        /// txt accepts .txt or .csv, and * accepts any extension. The first item whose extension
        /// does not match stops the loop, but items that ran before it keep their effect.
        /// </summary>
        protected void btnImport_Click(object sender, EventArgs e)
        {
            //Dane pocz¹tkowe
            ImportedRows = 0;
            ErrRows = 0;
            IsBreak = false;
            FilePath = "";
            DirPath = "";


            // fi.FileName is empty when the user picked no file.
            if (fi.FileName == "")
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wskaż plik na dysku.";
            }
            else
            {
                FilePath = uploadFile(); 
                // uploadFile returns an empty string when it saved nothing or failed, and in that
                // case it has already set the error message.
                if (FilePath != "")
                {
                    dtVS_ImportItems[] items = dtVS_ImportItems.DB_GetByImportIDToUse(Request.QueryString["IMP"].ToString());

                    // The extension is the text after the last dot: a saved path ending in
                    // data.v2.xlsx gives xlsx. A path without any dot gives the whole path, which
                    // then fails every typed check.
                    string ext = FilePath.Substring(FilePath.LastIndexOf(".") +1 );

                    bool IsWrongExt = false;
                    foreach (dtVS_ImportItems it in items)
                    {
                        // The type is lower-cased here. An item whose type matches none of the
                        // cases is skipped without any message.
                        switch (it.F_FileType.ToLower())
                        {
                            case "xls":
                                //Walidacja rozszerzenia
                                if (ext.ToLower() != "xls" && ext.ToLower() != "xlsx")
                                {
                                    lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                    lblInfo.Text = "Błędne rozszerzenie pliku. Powinno być .xls lub .xlsx";
                                    IsWrongExt = true;
                                }
                                else
                                    ImportData(it, FilePath);

                                break;
                            case "xml":
                                //Walidacja rozszerzenia
                                if (ext.ToLower() != "xml")
                                {
                                    lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                    lblInfo.Text = "Błędne rozszerzenie pliku. Powinno być .xml";
                                    IsWrongExt = true;
                                }
                                else
                                    ImportData(it, FilePath);
                                break;
                            case "txt":
                                //Walidacja rozszerzenia
                                if (ext.ToLower() != "txt" && ext.ToLower() != "csv")
                                {
                                    lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                    lblInfo.Text = "Błędne rozszerzenie pliku. Powinno być .txt lub .csv";
                                    IsWrongExt = true;
                                }
                                else
                                    ImportData(it, FilePath);
                                break;
                            case "*":
                                ImportData(it, FilePath);
                                break;
                        }
                        // A wrong extension leaves earlier items imported and skips the remaining
                        // ones.
                        if (IsWrongExt)
                            break;
                    }
                }

            }
        }

        #region Algorytmy jednego zadania

        /// <summary>
        /// Runs one import item against the saved file. It builds a parameter array per row and
        /// sends the pre-query, the main query for each row and then the commit query through
        /// sendData, and finally reports the outcome in lblInfo. The item's F_ErrEvent controls
        /// failure handling in sendData; with value 1, the whole item runs in one transaction that
        /// is committed here only if no statement failed.
        /// </summary>
        private void ImportData(dtVS_ImportItems d, string vFilePath)
        {
            //#################################################################
            //# Informacja na temat konkrentego importu w systemie
            //#################################################################

            if (d.F_ErrEvent == 1)
            {
                // Mode 1 only: the connection stays open for the whole item so that every
                // statement joins st.
                sc = new SqlConnection(Configure.ConnectionStringMSSQL);
                sc.Open();
                st = sc.BeginTransaction();
            }

            SqlParameter[] sp;
            DataSet ds = new DataSet();

            FileStream fs;

            // Matching here is case-sensitive: TXT and * share the text path, XML and XLS have
            // their own paths, and any other value imports nothing but still reaches the status
            // messages at the end.
            switch (d.F_FileType)
            {
                #region TXT
                case "TXT": 
                case "*":
                    // The whole file is read at once with Encoding.Default.
                    Encoding enc1 = Encoding.Default;
                    string text = System.IO.File.ReadAllText(vFilePath, enc1);

                    // Lines are split only on CRLF, so a file with bare LF line ends becomes a
                    // single line. A trailing CRLF yields an empty last element that counts in
                    // Length but is skipped by the Trim check below.
                    string[] wiersze = text.Split(new string[] {"\r\n"},StringSplitOptions.None);



                    // Among escaped separators, only \t is turned into a tab. Any other value
                    // starting with a backslash leaves sep empty, and String.Split given only an
                    // empty separator string splits on white space.
                    string sep = "";
                    if (d.F_Separator.StartsWith("\\"))
                    {
                        if (d.F_Separator == "\\t")
                        {
                            sep = "\t";
                        }
                    }
                    else
                    {
                        sep = d.F_Separator;
                    }



                    //najpierw import zapytania pocz¹tkowego

                    if (d.F_PreQuery != null && d.F_PreQuery.Trim() != "" && !IsBreak)
                    {
                        // The pre-query array holds only the four special parameters plus the form
                        // parameters. @_Current is 0, and lRow -1 marks this statement as the
                        // pre-query in error messages.
                        sp = new SqlParameter[4];
                        // The row count excludes skipped leading lines: 10 lines with F_StartRow 3
                        // give 10 - 2 = 8. F_StartRow 0 and F_StartRow 1 both start at the first
                        // line.
                        addSpecialParams(ref sp, wiersze.Length - (d.F_StartRow==0?0:(d.F_StartRow - 1)), 0,
                            vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                        addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                            LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, 
                            LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                        sendData(d.F_PreQuery, sp, -1, d.F_ErrEvent);
                    }


                    // i is the 0-based line index, so F_StartRow 3 starts at index 2, the third
                    // line.
                    for (int i = (d.F_StartRow==0?0:(d.F_StartRow -1)); i < wiersze.Length; i++)
                    {
                        // Blank or whitespace-only lines are skipped and send nothing.
                        if (wiersze[i].Trim().Length > 0 && !IsBreak)
                        {
                            string[] s = wiersze[i].Split(new string[] {sep}, StringSplitOptions.None);
                            //zast¹pienie ¿¹danych elementów
                            sp = new SqlParameter[s.Length + 4];
                            // Fields map to @param1, @param2 and so on, in order: "a;b;c" with
                            // separator ; gives @param1=a, @param2=b and @param3=c. The last four
                            // slots are left for addSpecialParams.
                            for (int j = 0; j < s.Length; j++)
                            {
                                SqlParameter p = new SqlParameter("@param" + (j + 1).ToString(), s[j]);
                                sp[j] = p;
                            }
                            // @_Current and lRow are the 1-based line number in the file, not
                            // counted from the start row, so error messages point to the actual
                            // line.
                            addSpecialParams(ref sp, wiersze.Length - (d.F_StartRow==0?0:(d.F_StartRow - 1)), i+1,
                                vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                            addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE,
                                LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                            sendData(d.F_Query, sp, i + 1, d.F_ErrEvent);
                        }
                    }

                    //Teraz zapytanie koñcowe
                    if (d.F_CommitQuery.Trim() != "" && !IsBreak)
                    {
                        // The commit query gets @_Current 0 and lRow 0, which setError and addErr
                        // report as the end query.
                        sp = new SqlParameter[4];
                        addSpecialParams(ref sp, wiersze.Length - (d.F_StartRow==0?0:(d.F_StartRow - 1)), 0,
                            vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                        addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE,
                                LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                        sendData(d.F_CommitQuery,sp, 0, d.F_ErrEvent);
                    }

                    break;
 	            #endregion TXT
                #region XML
                case "XML":
                    #region Import danych
                    ds = new DataSet();
			        fs = new FileStream(vFilePath,FileMode.Open);

                    // ReadXml infers tables from the element structure. Each resulting table is
                    // imported separately with its own pre-query, rows and commit query.
                    ds.ReadXml(fs);

                    //najpierw import zapytania pocz¹tkowego
                    for (int table = 0; table < ds.Tables.Count; table++)
                    {
                        // For XML, the pre-query and the commit query run once per table, not once
                        // per file.
                        if (d.F_PreQuery != null && d.F_PreQuery.Trim() != "" && !IsBreak)
                        {
                            sp = new SqlParameter[4];
                            addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), 0,
                                vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                            addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, 
                                LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                            sendData(d.F_PreQuery, sp, -1, d.F_ErrEvent);
                        }


                        for (int i = (d.F_StartRow==0?0:(d.F_StartRow-1)); i < ds.Tables[table].Rows.Count; i++)
                        {
                            if (!IsBreak)
                            {
                                sp = new SqlParameter[ds.Tables[table].Columns.Count + 4];
                                for (int j = 0; j < ds.Tables[table].Columns.Count; j++)
                                {
                                    // Values are taken by column position from the table's default
                                    // view, in the column order ReadXml inferred.
                                    SqlParameter p = new SqlParameter("@param" + (j + 1).ToString(), ds.Tables[table].DefaultView[i][j]);
                                    sp[j] = p;
                                }
                                addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), i+1,
                                    vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                                addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                    LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, 
                                    LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                                sendData(d.F_Query, sp, i + 1, d.F_ErrEvent);
                            }
                        }
                        if (d.F_CommitQuery.Trim() != "" && !IsBreak)
                        {
                            sp = new SqlParameter[4];
                            addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), 0,
                                vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                            addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, 
                                LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                            sendData(d.F_CommitQuery, sp, 0, d.F_ErrEvent);
                        }
                    }
                    fs.Close();
                    fs.Dispose();
                    #endregion
                    break;
                #endregion XML
                #region XLS
                case "XLS":
                    #region Import JET 4
                    ds = new DataSet();

                    // Both engines leave their result in ds, which the code after this switch
                    // searches for a table named like F_SheetName.
                    switch (EngineXLS)
                    {
                        case eXLSEngine.JET40:                                                                                  
                            // HDR=No makes the first sheet row data rather than column names,
                            // matching the ExcelDataReader path; IMEX=1 lets columns with mixed
                            // types be read as text.
                            string c = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + vFilePath + ";"
                                + "Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\";";

                            //Æladowanie fabyki
                            System.Data.Common.DbProviderFactory factory
                                                = DbProviderFactories.GetFactory("System.Data.OleDb");
                            DbDataAdapter adapter = factory.CreateDataAdapter();

                            //êadowanie komendy
                            DbCommand selectCommand = factory.CreateCommand();
                            // Worksheets are addressed as [Name$]. A ] in the name is doubled so
                            // it stays inside the bracketed identifier: Q1]x becomes [Q1]]x$].
                            selectCommand.CommandText = "SELECT * FROM [" + d.F_SheetName.Trim().Replace("]", "]]") + "$]";

                            DbConnection connection = factory.CreateConnection();
                            connection.ConnectionString = c;

                            //³adowanie komendy
                            selectCommand.Connection = connection;
                            adapter.SelectCommand = selectCommand;

                            // Fill names the table after the trimmed sheet name, so the search
                            // below finds it.
                            try
                            {
                                //DataSet i wype³nianie informacj¹
                                adapter.Fill(ds, d.F_SheetName.Trim());
                            }
                            catch (Exception ex)
                            {
                                // This one OLE DB error code is handled as a missing sheet; any
                                // other OLE DB or general error shows its own message.
                                if (ex is OleDbException)
                                {
                                    int ec = ((OleDbException)ex).ErrorCode;

                                    //B³¹d ^ nie mo¿na odszukaæ tabeli. { +ec:-2147467259}
                                    if (ec == -2147467259)
                                    {
                                        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                        lblInfo.Text = "Błędna nazwa arkusza. Szukana nazwa to: " + d.F_SheetName;

                                    }
                                    else
                                    {
                                        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                        lblInfo.Text = "Wystąpił błąd: " + ex.Message;
                                    }
                                
                                }
                                else
                                {
                                    lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                                    lblInfo.Text = "Wystąpił błąd: " + ex.Message;
                                }
                                // After a failed Fill, ds holds no tables, so the not-found check
                                // below also runs and its sheet-name message replaces the one set
                                // here.
                                IsBreak = true;
                            }
                            break;
                    #endregion
                        case eXLSEngine.Excel:
                            #region Import ExcelDataReader
                            FileStream stream = File.Open(vFilePath, FileMode.Open, FileAccess.Read);

                            IExcelDataReader excelReader;
                            // A .xls extension uses the binary reader; any other extension,
                            // including .xlsx, uses the Open XML reader.
                            if (Path.GetExtension(vFilePath).ToLower() == ".xls")
                                excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                            else
                                excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);

                            // The first row is read as data, so @param numbering and F_StartRow
                            // cover every sheet row.
                            excelReader.IsFirstRowAsColumnNames = false;
                            ds = excelReader.AsDataSet();
                            excelReader.Dispose();
                            stream.Close();
                            #endregion

                            break;
                    }

                    

                    

                    //czyli dane s¹ now i dzia³aj¹
                    //sprawdzenie czy szukana tablica istnieje
                    bool jest = false;
                    for (int table = 0; table < ds.Tables.Count; table++)
                    {
                        // Sheet names are compared case-insensitively after trimming F_SheetName,
                        // so Data and DATA match.
                        if (ds.Tables[table].TableName.ToLower() == d.F_SheetName.Trim().ToLower())
                        {
                            #region Import danych
                            jest = true;

                            //najpierw import zapytania pocz¹tkowego
                            if (d.F_PreQuery != null && d.F_PreQuery.Trim() != "" && !IsBreak)
                            {
                                sp = new SqlParameter[4];
                                addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), 0,
                                    vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                                addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                    LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, 
                                    LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                                sendData(d.F_PreQuery, sp, -1, d.F_ErrEvent);
                            }


                            for (int i = (d.F_StartRow==0?0:(d.F_StartRow-1)); i < ds.Tables[table].Rows.Count; i++)
                            {
                                if (!IsBreak)
                                {
                                    sp = new SqlParameter[ds.Tables[table].Columns.Count + 4];
                                    for (int j = 0; j < ds.Tables[table].Columns.Count; j++)
                                    {
                                        SqlParameter p = new SqlParameter("@param" + (j + 1).ToString(), ds.Tables[table].DefaultView[i][j]);
                                        sp[j] = p;
                                    }
                                    addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), i+1,
                                        vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                                    addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                        LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE,
                                        LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                                    sendData(d.F_Query, sp, i + 1, d.F_ErrEvent);
                                }
                            }
                            if (d.F_CommitQuery.Trim() != "" && !IsBreak)
                            {
                                sp = new SqlParameter[4];
                                addSpecialParams(ref sp, ds.Tables[table].Rows.Count - (d.F_StartRow==0?0:(d.F_StartRow-1)), 0,
                                    vFilePath.Substring(vFilePath.LastIndexOf(@"\") + 1), 1);
                                addFormParams(ref sp, Common.AllParam((myObject)Session[CurrentFormID],
                                    LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE,
                                    LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString()));
                                sendData(d.F_CommitQuery, sp, 0, d.F_ErrEvent);
                            }
                            #endregion
                        }
                    }

                    // When no table matches, the item ends with an error and none of its queries
                    // is sent.
                    if (!jest)
                    {
                        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblInfo.Text = "Błędna nazwa arkusza. Szukana nazwa to: " + d.F_SheetName;
                        IsBreak = true;
                    }
                    break;
                #endregion XLS
                default:
                    break;
            }

            // In mode 1, a failure was already rolled back in sendData, so only a clean run is
            // committed here; the connection is closed in both cases.
            if (d.F_ErrEvent == 1)
            {
                if (!IsBreak)
                {
                    st.Commit();
                }
                sc.Close();
            }

            // Mode 2 reports partial success and makes the trErr row visible.
            if (ErrRows > 0 && d.F_ErrEvent == 2)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Zaimportowano " + ImportedRows.ToString() + " rekordów. Nie udało się zaimportować " + ErrRows + " rekordów.";
                trErr.Visible = true;
            }

            // The success message appears only when nothing stopped the item and no row has failed
            // so far in this click; otherwise the error text set earlier stays.
            if (!IsBreak && ErrRows == 0)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Import zakończono powodzeniem. Zaimportowano " + ImportedRows + " rekordów.";
            }
            // Clears the stop flag so that the next item of the same click runs.
            IsBreak = false;
        }

        /// <summary>
        /// Writes the four reserved parameters into the last four slots of sp, so callers must size
        /// the array with four spare slots at the end. For a pre-query or commit query, the array
        /// is exactly those four. Every caller here passes 1 for vPage.
        /// </summary>
        private void addSpecialParams(ref SqlParameter[] sp, int vRowCount, int vCurrent, string vFileName, int vPage)
        {
            sp[sp.Length - 4] = new SqlParameter("@_RowCount", vRowCount);
            sp[sp.Length - 3] = new SqlParameter("@_Current", vCurrent);
            sp[sp.Length - 2] = new SqlParameter("@_FileName", vFileName);
            sp[sp.Length - 1] = new SqlParameter("@_Page", vPage);
        }

        /// <summary>
        /// Appends one parameter per column of the first table of ds, named @ plus the column name,
        /// with the value from that table's first row. The table therefore needs at least one row,
        /// and the array grows by one element per column.
        /// </summary>
        private void addFormParams(ref SqlParameter[] sp, DataSet ds)
        {
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                Array.Resize<SqlParameter>(ref sp, (sp.Length == 0 ? 1 : sp.Length + 1));
                sp[sp.Length - 1] = new SqlParameter("@" + ds.Tables[0].Columns[i].ColumnName, ds.Tables[0].DefaultView[0][i]);
            }
        }

        /// <summary>
        /// Saves the posted file into a new GUID-named folder under RPTPath, or under the
        /// application root when RPTPath is empty, so uploads with the same file name do not
        /// collide. Returns the full saved path, or an empty string when no file was posted or
        /// saving failed; in the failure case lblInfo already holds the error.
        /// </summary>
        private string uploadFile()
        {
            string retData = "";

            string folderPath = Guid.NewGuid().ToString();

            try
            {
                if (fi.PostedFile != null && fi.PostedFile.FileName.Length > 0)
                {
                    // Some browsers send the full client path, so iPos finds its last \ or / and
                    // only the bare name is kept: C:\Docs\a.csv gives a.csv. With neither
                    // character present, iPos is -1 and the whole name is used.
                    int iPos = Math.Max(fi.PostedFile.FileName.LastIndexOf(@"\"), fi.PostedFile.FileName.LastIndexOf("/"));


                    // The upload is buffered in memory at its declared length before being written
                    // out.
                    byte[] myData = new byte[fi.PostedFile.ContentLength];
                    fi.PostedFile.InputStream.Read(myData, 0, fi.PostedFile.ContentLength);


                    // The folder path ends with a backslash so that the file name can be appended
                    // directly.
                    string tmpFile = (mySettings.RPTPath == "" ? Server.MapPath("~/") : mySettings.RPTPath) + @"\" + folderPath + @"\";

                    DirectoryInfo workDir = new DirectoryInfo(tmpFile);
                    if (!workDir.Exists)
                        workDir.Create();

                    DirPath = tmpFile;
                    string NewFilePath = DirPath  + fi.PostedFile.FileName.Substring(iPos + 1, fi.PostedFile.FileName.Length - iPos - 1);
                    BinaryWriter bw = new BinaryWriter(File.Open(NewFilePath, FileMode.Create));
                    
                    try
                    {
                        bw.Write(myData);
                    }
                    finally
                    {
                        if (bw != null)((IDisposable)(bw)).Dispose();
                    }
                    fi.PostedFile.InputStream.Close();
                    fi.PostedFile.InputStream.Dispose();
                    retData = NewFilePath;
                    
                }
                else
                {
                    retData = "";
                }
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wystąpił błąd podczas wgrywania pliku do importu na serwer. Komunikat błędu: " + ex.Message;
            }

            return retData;
        }

        private void sendData(string vSQL, SqlParameter[] sp, int lRow, int lErrEvent)
        {
            // rep finds every @identifier in the text; rep1 finds DECLARE @identifier, so
            // variables the SQL declares itself get no parameter.
            Regex rep = new Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
            Regex rep1 = new Regex(@"[dD][eE][cC][lL][aA][rR][eE]\s{1,}[@]{1}[A-Za-z0-9_]{1,}");

            MatchCollection mc = rep.Matches(vSQL);
            MatchCollection mc1 = rep1.Matches(vSQL);
            // With three file columns, VALUES(@param1, @param5, @Note) gets @param5 and @Note
            // added as NULL, so rows with fewer fields than the query expects still run. Names are
            // compared case-insensitively.
            foreach (Match m in mc)
            { 
                bool exFlag = false;
                for (int i = 0; i < sp.Length;i++)
                {
                    if (sp[i].ParameterName.ToLower() == m.Value.ToLower())
                    {
                        exFlag = true;
                        break;
                    }
                }

                if (!exFlag)
                {
                    foreach (Match m1 in mc1)
                    {
                        // This is a substring test against the whole DECLARE match text.
                        if (m1.Value.LastIndexOf(m.Value) > -1)
                        {
                            exFlag = true;
                            break;
                        }
                    }

                    if (!exFlag)
                    {
                        Array.Resize<SqlParameter>(ref sp, (sp.Length == 0 ? 1 : sp.Length + 1));
                        sp[sp.Length - 1] = new SqlParameter(m.Value, System.DBNull.Value);
                    }
                }
            }

            switch (lErrEvent)
            {
                // Mode 0: each statement commits on its own, so rows imported before a failure
                // stay in the database.
                case 0:
                        try
                        {
                            SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL
                                , CommandType.Text
                                , vSQL, sp);
                            if (lRow > 0)
                                ImportedRows = ImportedRows + 1;
                        }
                        catch (Exception ex)
                        {
                            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                            IsBreak = true;
                            setError(lRow, ex.Message);
                        }
                    break;
                case 1:
                        try
                        {
                            // Mode 1: st was opened by ImportData for this item.
                            SqlHelper.ExecuteNonQuery(st
                                , CommandType.Text
                                , vSQL, sp);
                            if (lRow > 0)
                                ImportedRows = ImportedRows + 1;
                        }
                        catch (Exception ex)
                        {
                            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                            IsBreak = true;
                            try
                            {
                                // After the rollback the transaction is finished, and IsBreak
                                // keeps further statements of the item from using it.
                                st.Rollback();
                                setError(lRow, ex.Message);
                            }
                            catch (SqlException se)
                            {
                                // If the rollback itself fails, that message is shown instead of
                                // the row error.
                                if (st.Connection != null)
                                {
                                    lblInfo.Text = "Wystąpił błąd typu " + se.GetType() + " o komunikacie " + se.Message + " podczas wycofywania tranzakcji.";
                                }
                            }
                        }
                    break;
                case 2:
                    try
                    {
                        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL
                            , CommandType.Text
                            , vSQL, sp);
                        if (lRow > 0)
                            ImportedRows = ImportedRows + 1;
                    }
                    catch (Exception ex)
                    {
                        // In mode 2, pre-query and commit-query failures are listed in tabErr but
                        // not counted in ErrRows.
                        if (lRow > 0)
                            ErrRows = ErrRows + 1;
                        addErr(lRow, ex.Message);
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the failure into lblInfo using sendData's lRow convention: -1 for the pre-query, 0
        /// for the commit query, otherwise the 1-based row number.
        /// </summary>
        private void setError(int vRow, string vMessage)
        {
            switch (vRow)
            {
                case -1:
                    lblInfo.Text = "Wystąpił błąd w zapytaniu początkowym. Komunikat: " + vMessage;
                    break;
                case 0:
                    lblInfo.Text = "Wystąpił błąd w zapytaniu końcowym. Komunikat: " + vMessage;
                    break;
                default:
                    lblInfo.Text = "Wystąpił błąd podczas importu w wierszu o numerze " + vRow.ToString() + ". Komunikat: " + vMessage;
                    break;
            }
        }

        /// <summary>
        /// Adds one row to tabErr with the statement kind, the row number (or - for the pre-query
        /// and commit query) and the error message, which InnerText writes as encoded text.
        /// </summary>
        private void addErr(int vRow, string vMessage)
        {
            string r, t;
            switch (vRow)
            {
                case -1:
                    r = "-";
                    t = "Zapytanie początkowe";
                    break;
                case 0:
                    r = "-";
                    t = "Zapytanie końcowe";
                    break;
                default:
                    r = vRow.ToString();
                    t = "Zapytanie główne importu";
                    break;
            }

            HtmlTableRow tr = new HtmlTableRow();
            HtmlTableCell td = new HtmlTableCell();
            td.Align="center";
            td.InnerText = t;
            tr.Cells.Add(td);

            td = new HtmlTableCell();
            td.Align = "center";
            td.InnerText = r;
            tr.Cells.Add(td);

            td = new HtmlTableCell();
            td.InnerText = vMessage;
            tr.Cells.Add(td);

            tabErr.Rows.Add(tr);
        }

        #endregion



    }
}
