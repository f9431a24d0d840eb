/*
 * Runs a four-step wizard that builds an import definition from an Excel workbook already stored
 * in dtSYFiles. Upload writes the stored bytes to a new GUID folder, reads every sheet into a
 * DataSet and keeps the resulting pImport in the session under "pImp". That object is restored at
 * the start of each postback. The user ticks sheets with checkboxes built at run time, edits each
 * chosen sheet's item in step 2 and the import header in step 3. Confirm writes one dtVS_Imports
 * row and one dtVS_ImportItems row per chosen sheet, then clears the session entry.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Excel;
using System.Data;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;



namespace Bramero.Vision
{
    public partial class ImportCreator : VisionAdminBasePage
    {
        /// <summary>
        /// These hold values only within the current request. Upload resets them, and nothing reads
        /// them back on later postbacks.
        /// </summary>
        private string FilePath = "", DirPath = "";
        /// <summary>
        /// This stays null until an upload has produced sheets. The step handlers dereference it,
        /// so they rely on step 1 having run.
        /// </summary>
        public pImport pImp;
        private string pImpKey = "pImp";

        protected void Page_Load(object sender, EventArgs e)
        {

            // The object is restored here because button events fire after Page_Load and all read
            // or change pImp.
            if (Session[pImpKey] != null)
            {
                pImp = (pImport)Session[pImpKey];
            }
            // Checkboxes added at run time do not survive a postback. They are rebuilt whenever
            // the sheet row is shown, so btnNext_Click finds them in tdSheets.
            if (trChooseSheets.Visible)
            {
                doLoadSheets();
            }
            if (!IsPostBack)
            {
                doTranslate();
            }

        }

        private void doTranslate()
        {
            lblFile.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblFile, "Wybierz plik do importu");
            lblSheets.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblSheets, "Arkusze");
            lblImportItemID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportItemID, "ID pozycji importu");
            lblImportItemName.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportItemName, "Nazwa pozycji importu");
            lblImportItemDesc.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportItemName, "Opis");
            lblStartRow.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblStartRow, "Wiersz startowy");
            lblSQL.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblSQL, "Zapytanie do importu");

            lblImportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblSQL, "ID importu");
            lblImportName.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportName, "Nazwa importu");
            lblImportDesc.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportDesc, "Opis");
            lblImportUserDesc.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cImportCreator_lblImportUserDesc, "Opis dla użytkownika");
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            FilePath = "";
            DirPath = "";
            lblFileImportInfo.Text = "";
            // If no file is chosen, a message is shown and nothing is written to disk.
            if (file.ARxValue.ToString() == "")
            {
                lblFileImportInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblFileImportInfo.Text = "Wskaż plik na dysku.";
                return;
            }
            String myGuid = Guid.NewGuid().ToString();
            // An empty RPTPath falls back to the site root. The new GUID subfolder gives every
            // upload its own directory, for example root + "\" + guid + "\".
            DirPath = (mySettings.RPTPath == "" ? Server.MapPath("~/") : mySettings.RPTPath) + "\\" + myGuid + "\\";
            System.IO.DirectoryInfo myDir = new System.IO.DirectoryInfo(DirPath);
            if (!(myDir.Exists))
                myDir.Create();


            dtSYFiles pFile = dtSYFiles.DB_GetByID2(file.ARxValue.ToString());
            // Path.GetFileName drops any directory part of the stored name, so the file always
            // lands inside DirPath.
            FilePath = DirPath + Path.GetFileName(pFile.F_FileName);
            FileInfo fi = new FileInfo(FilePath);
            if (fi.Exists)
            {
                fi.Delete();
            }
            FileStream fs = fi.OpenWrite();
            // Exactly F_FileSize bytes of F_img are written.
            fs.Write(pFile.F_img, 0, pFile.F_FileSize);
            fs.Close();


            DataSet result;
            // The extension is the text after the last dot and the name is the text before it.
            // "Sales Report.XLSX" gives "xlsx" and "sales_report", and later the ID
            // "SALES_REPORT". A name with no dot makes Substring(0, -1) throw.
            string ext = pFile.F_FileName.Substring(pFile.F_FileName.LastIndexOf(".") + 1).ToLower();
            string FileNameWithoutExt = pFile.F_FileName.Substring(0, pFile.F_FileName.LastIndexOf(".")).ToLower();
            FileNameWithoutExt = FileNameWithoutExt.Replace(" ", "_");

            // Any other extension ends the handler with no message, and the written copy stays on
            // disk.
            if (ext == "xls" || ext == "xlsx")
            {
                result = new DataSet();
                FileStream stream = File.Open(FilePath, FileMode.Open, FileAccess.Read);

                IExcelDataReader excelReader;
                if (ext == "xls")
                {
                    excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else
                {
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                // The first row is read as data, not as column names, so header rows stay in the
                // tables.
                excelReader.IsFirstRowAsColumnNames = false;
                result = excelReader.AsDataSet();
                excelReader.Dispose();
                stream.Close();
                if (result.Tables.Count > 0)
                {
                    pImp = new pImport();
                    pImp.ImportID = FileNameWithoutExt.ToUpper();
                    pImp.ImportName = FileNameWithoutExt.ToUpper();
                    pImp.FilePath = FilePath;
                    pImp.FileName = FileNameWithoutExt;
                    pImp.Desc = FileNameWithoutExt;
                    pImp.UserDesc = FileNameWithoutExt;
                    pImp.FileID = file.ARxValue.ToString();
                    // Each table read from the workbook becomes one import item, tagged with the
                    // file extension.
                    for (int i = 0; i < result.Tables.Count; i++)
                    {
                        pImp.addImportItem(result.Tables[i], ext);
                    }
                    // The object is stored before the checkboxes are drawn, so later postbacks can
                    // restore it. tdSheets is cleared first because Page_Load may already have
                    // added checkboxes for an earlier workbook.
                    Session[pImpKey] = pImp;
                    tdSheets.Controls.Clear();
                    doLoadSheets();
                    trChooseSheets.Visible = true;                  

                }
                else
                {
                    tdSheets.Controls.Clear();
                    trChooseSheets.Visible = false;
                    lblFileImportInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblFileImportInfo.Text = "Brak danych w arkuszach. Nie można skonfigurować importu.";
                }
            }
        }


        protected void ddlSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadImpItem(ddlSheets.ARxValue.ToString());
        }

        protected void btnSaveImp_Click(object sender, EventArgs e)
        {
            doSaveImp(ddlSheets.ARxValue.ToString());
        }

        protected void btnNext_Click(object sender, EventArgs e)
        {
            // Only the checkboxes are used; the <br /> literals are skipped. Each box finds its
            // item by its Text, which doLoadSheets set to the sheet name.
            foreach (Control control in tdSheets.Controls)
            {
                if (control is ARxCheckBox)
                {
                    ARxCheckBox chk = (ARxCheckBox)control;
                    pImportItem pImpTmp = pImp.getImportItemBySheetName(chk.Text);
                    pImpTmp.ToImport = chk.Checked;
                }
            }
            ddlSheets.Items.Clear();
            foreach (pImportItem pImport in pImp.ImportItemsToImport)
            {
                ddlSheets.Items.Add(new ListItem(pImport.SheetName, pImport.SheetName));
            }
            // With no sheet chosen, step 2 shows empty fields, disables Save and hides the way to
            // step 3.
            if (ddlSheets.Items.Count > 0)
            {
                btnNextToStep3.Visible = true;
                btnSaveImp.Enabled = true;
                ddlSheets.SelectedIndex = 0;
                doLoadImpItem(ddlSheets.ARxValue.ToString());
            }
            else
            {
                btnNextToStep3.Visible = false;
                btnSaveImp.Enabled = false;
                doClearImpItem();
            }

            // Each step is a table row, and switching steps shows only the row for the current
            // step.
            trStep1.Visible = false;
            trStep2.Visible = true;
            trStep3.Visible = false;
            trStep4.Visible = false;

        }

        protected void btnNextToStep3_Click(object sender, EventArgs e)
        {
            trStep1.Visible = false;
            trStep2.Visible = false;
            trStep3.Visible = true;
            trStep4.Visible = false;
            doLoadImp();
        }

        protected void btnConfirmImport_Click(object sender, EventArgs e)
        {
            // The edited header is copied in first, so the duplicate check below tests the ID the
            // user typed.
            pImp.Desc = txtImportDesc.Text;
            pImp.ImportID = txtImportID.Text;
            pImp.ImportName = txtImportName.Text;
            pImp.UserDesc = txtImportUserDesc.Text;
            try
            {
                dtVS_Imports Imp = dtVS_Imports.DB_GetByID(pImp.ImportID);
                // If an import with this ID exists, the handler stops and nothing is written.
                if (Imp != null)
                {
                    lblConfirmInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblConfirmInfo.Text = "Istnieje już import o ID = " + pImp.ImportID;
                    return;
                }


                Imp = new dtVS_Imports();
                Imp.F_ImportID = pImp.ImportID;
                Imp.F_Description = pImp.Desc;
                Imp.F_FileID = pImp.FileID;
                Imp.F_IsPublic = true;
                Imp.F_Name = pImp.ImportName;
                Imp.F_NoUsed = false;
                Imp.F_UserDescription = pImp.UserDesc;
                Imp.F_UserID = base.LoginUser.UserID;
                Imp.DB_Update();

                int iOrder = 1;
                dtVS_ImportItems Impi;
                foreach (pImportItem pImportItem in pImp.ImportItemsToImport)
                {
                    Impi = new dtVS_ImportItems();
                    Impi.F_ImportID = Imp.F_ImportID;
                    Impi.F_ImportItemID = pImportItem.ImportItemID;
                    Impi.F_CommitQuery = "";
                    Impi.F_Description = pImportItem.Desc;
                    Impi.F_ErrEvent = 1;
                    Impi.F_FileType = pImportItem.FileType;
                    Impi.F_Name = pImportItem.ImportItemName;
                    Impi.F_NoUsed = false;
                    // Items are ordered 10, 20, 30 and so on, following the order of
                    // ImportItemsToImport.
                    Impi.F_Order = 10 * iOrder;
                    Impi.F_PreQuery = "";
                    Impi.F_Query = pImportItem.SQL;
                    Impi.F_Separator = ";";
                    Impi.F_SheetName = pImportItem.SheetName;
                    Impi.F_StartRow = pImportItem.StartRow;
                    Impi.DB_Update();
                    iOrder++;
                }
                // The session entry is dropped after a successful save, so the next visit starts
                // with no pImport.
                Session[pImpKey] = null;
                trStep1.Visible = false;
                tdSheets.Visible = false;
                trStep2.Visible = false;
                trStep3.Visible = false;
                trStep4.Visible = true;
            }
            catch (Exception ex)
            {
                // Any failure while saving shows the exception message in place of a confirmation.
                lblConfirmInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblConfirmInfo.Text = ex.Message;
            }
        }

        protected void btnBackToStep2_Click(object sender, EventArgs e)
        {
            // Returning to step 2 always reselects the first sheet and reloads its fields.
            if (ddlSheets.Items.Count > 0)
            {
                ddlSheets.SelectedIndex = 0;
                doLoadImpItem(ddlSheets.ARxValue.ToString());
            }
            trStep1.Visible = false;
            trStep2.Visible = true;
            trStep3.Visible = false;
            trStep4.Visible = false;
        }

        protected void btnBackToStep1_Click(object sender, EventArgs e)
        {
            trStep1.Visible = true;
            tdSheets.Visible = true;
            doLoadSheets();
            // The file picker is reset to the file this pImport was built from.
            file.ARxValue = pImp.FileID;
            trStep2.Visible = false;
            trStep3.Visible = false;
            trStep4.Visible = false;
        }

        /// <summary>
        /// Copies the sheet's stored item settings into the step 2 fields. The item is looked up by
        /// its sheet name.
        /// </summary>
        private void doLoadImpItem(string vImportName)
        {
            pImportItem pImpItem = pImp.getImportItemBySheetName(vImportName);
            txtSQL.Text = pImpItem.SQL;
            txtImportItemID.Text = pImpItem.ImportItemID;
            txtImportItemName.Text = pImpItem.ImportItemName;
            txtImportItemDesc.Text = pImpItem.Desc;
            txtStartRow.Text = pImpItem.StartRow.ToString();
        }

        private void doLoadImp()
        {
            txtImportID.Text = pImp.ImportID;
            txtImportName.Text = pImp.ImportName;
            txtImportDesc.Text = pImp.Desc;
            txtImportUserDesc.Text = pImp.UserDesc;
        }

        /// <summary>
        /// Writes the step 2 fields back into the item for the given sheet. int.Parse throws on an
        /// empty or non-numeric start row, and nothing here catches it.
        /// </summary>
        private void doSaveImp(string vImportName)
        {

            pImportItem pImpItem = pImp.getImportItemBySheetName(vImportName);
            pImpItem.SQL = txtSQL.Text;
            pImpItem.ImportItemID = txtImportItemID.Text;
            pImpItem.ImportItemName = txtImportItemName.Text;
            pImpItem.Desc = txtImportItemDesc.Text;
            pImpItem.StartRow = int.Parse(txtStartRow.Text);
        }

        /// <summary>
        /// Adds one checkbox per sheet, each followed by a line break. Each box is pre-ticked from
        /// ToImport, so earlier choices survive a rebuild.
        /// </summary>
        private void doLoadSheets()
        {
            if (pImp != null)
            {
                foreach (pImportItem pImportItem in pImp.ImportItems)
                {
                    ARxCheckBox chk = new ARxCheckBox();
                    chk.ID = "chk" + pImportItem.SheetName;
                    chk.Text = pImportItem.SheetName;
                    chk.Checked = pImportItem.ToImport;
                    tdSheets.Controls.Add(chk);

                    Literal lit = new Literal();
                    lit.Text = "<br />";
                    tdSheets.Controls.Add(lit);
                }
            }
        }

        /// <summary>
        /// Empties the step 2 fields when no sheet is chosen.
        /// </summary>
        private void doClearImpItem()
        {
            txtSQL.Text = "";
            txtImportItemID.Text = "";
            txtImportItemName.Text = "";
            txtImportItemDesc.Text = "";
            txtStartRow.Text = "";
        }

    }
}
