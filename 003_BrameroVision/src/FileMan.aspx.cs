/*
 * Backs a small file widget whose results are written into the parent window's document: it can
 * stream a stored file as a download, show an existing file's name and size, save an upload to a
 * folder and/or a record, or remove a file. Page_Load copies query-string values into private
 * fields, dispatches on operation "G" or "E", and then saves any posted file by calling
 * btnSave_Click directly. The other handlers read those fields, so they depend on Page_Load having
 * run first. The outcome reaches the parent page through script that InitJS writes into
 * litJavaScript.
 */
using System;
using System.IO;
namespace Bramero.Vision
{
    public class FileMan : VisionBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.HiddenField txtFileID;
        protected System.Web.UI.WebControls.MultiView mvFile;
        protected System.Web.UI.WebControls.View vFileExist;
        protected System.Web.UI.WebControls.Literal litFile;
        protected Bramero.Base.Controls.ARxButton btnFileChange;
        protected Bramero.Base.Controls.ARxButton btnFileRemove;
        protected System.Web.UI.WebControls.View vFileNoExist;
        protected System.Web.UI.WebControls.FileUpload myFile;
        protected System.Web.UI.WebControls.Literal litJavaScript;
        /// <summary>
        /// Each of these fields is filled from the query string in Page_Load and stays empty when
        /// its key is absent, so an empty _operation means no dispatch and an empty _path means no
        /// disk copy.
        /// </summary>
        private string _operation = "";
        private string _parentHiddenField = "";
        private string _parentLink = "";
        private string _fileID = "";
        private string _path = "";
        /// <summary>
        /// The default width is 100 when W is absent, and a non-numeric W makes int.Parse throw.
        /// The upload box gets W-30 and the file-name cell W-155, so W=400 gives 370 px and 245 px.
        /// </summary>
        public int QSWidth
        {
            get
            {
                if (Request.QueryString["W"] != null)
                {
                    return int.Parse(Request.QueryString["W"]);
                }
                else
                {
                    return 100;
                }
            }
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            doTranslate();
            // Parametry
            //  O Operation F-File C-Clear G-GetFile
            //  H Parent hidden field id
            //  L Parent link id
            if (Request.QueryString["O"] != null)
            {
                _operation = Request.QueryString["O"];
            }
            if (Request.QueryString["H"] != null)
            {
                _parentHiddenField = Request.QueryString["H"];
            }
            if (Request.QueryString["L"] != null)
            {
                _parentLink = Request.QueryString["L"];
            }
            if (Request.QueryString["P"] != null)
            {
                _path = Request.QueryString["P"];
            }
            myFile.Width = QSWidth - 30;
            try
            {
                if (Request.QueryString["ID"] != null)
                {
                    _fileID = Request.QueryString["ID"];
                }
            }
            catch
            {
                _fileID = "";
            }
            // Only "G" and "E" are dispatched here; any other value leaves the page in its
            // markup's default view for normal postback handling.
            switch (_operation)
            {
                case "G":
                    {
                        // For a found record this ends the response, so the upload check below is
                        // not reached.
                        showFileGetByID();
                        break;
                    }
                case "E":
                    {
                        fileGetByID();
                        break;
                    }
            }
            // A posted file triggers a save here whichever control caused the postback.
            if (myFile.PostedFile != null
                && myFile.PostedFile.FileName.Length > 0)
            {
                btnSave_Click(null, null);
            }
        }
        // -------------------------------------------------------------------
        //  Translate
        // -------------------------------------------------------------------
        #region "Translate"
        private void doTranslate()
        {
        }
        #endregion
        // Wyświetla plik
        // Parametry:
        //  ID -> ID pliku
        private void showFileGetByID()
        {
            // With no ID nothing is streamed and the page renders as usual.
            if (_fileID == "")
            {
                return;
            }
            Bramero.Base.Data.dtSYFiles myItem = Bramero.Base.Data.dtSYFiles.DB_GetByID2(_fileID);
            if (myItem != null)
            {
                // The buffer is first sized from the stored size; the disk branch replaces both
                // the buffer and the size with what it actually reads.
                int fileSize = int.Parse(myItem.F_FileSize.ToString());
                byte[] buffer = new byte[fileSize];
                // A null or empty path means the content lives in the record's F_img. Otherwise
                // the file is read from the mapped folder joined with the file name by a
                // backslash. If that folder is missing, the buffer stays a zero-filled array of
                // the stored size.
                if (myItem.F_FilePath != null)
                {
                    if (myItem.F_FilePath != "")
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(Server.MapPath(myItem.F_FilePath));
                        if (dirInfo.Exists == true)
                        {
                            FileStream myFile = new FileStream(Server.MapPath(myItem.F_FilePath) + "\\" + myItem.F_FileName, FileMode.Open, FileAccess.Read);
                            BinaryReader fileReader = new BinaryReader(myFile);
                            long numBytes = new FileInfo(Server.MapPath(myItem.F_FilePath) + "\\" + myItem.F_FileName).Length;
                            buffer = fileReader.ReadBytes((int)numBytes);
                            // Taking the size from the stream keeps Content-Length and the written
                            // byte count equal to the disk bytes.
                            fileSize = int.Parse(myFile.Length.ToString());
                            myFile.Close();
                            myFile.Dispose();
                            fileReader.Close();
                        }
                    }
                    else
                    {
                        buffer = myItem.F_img;
                    }
                }
                else
                {
                    buffer = myItem.F_img;
                }
                // Clearing first means no page markup precedes the bytes. The attachment
                // disposition makes the browser download the file instead of showing it.
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.BufferOutput = true;
                Response.AppendHeader("Content-Disposition", "attachment; filename=" + myItem.F_FileName);
                Response.AddHeader("Content-Length", fileSize.ToString());
                Response.ContentType = myItem.F_FileContentType;
                // In the record branch fileSize is still the stored value, so F_img must hold at
                // least that many bytes.
                Response.OutputStream.Write(buffer, 0, fileSize);
                Response.Flush();
                Response.Close();
                Response.End();
            }
        }
        // Sprawdza czy istnieje plik do pobrania
        // Parametry:
        //  ID -> id pliku
        private void fileGetByID()
        {
            Bramero.Base.Data.dtSYFiles myItem = Bramero.Base.Data.dtSYFiles.DB_GetByID2(_fileID);
            if (myItem != null)
            {
                // An existing record switches to the view with the link and the change and remove
                // buttons; a missing one switches to the upload view.
                mvFile.SetActiveView(vFileExist);
                // litFile
                string files = "";
                string tmpExt = myItem.F_FileContentType;
                // The link points to /GetFile.aspx with O=G and the encoded ID. The name is
                // HTML-encoded in both the title and the text, and is clipped to the width
                // computed from W.
                files = "<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr><td><div style=\"white-space: nowrap;overflow:hidden;height:16px;width:"
                + (QSWidth - 155).ToString()
                + "px;\"><a href=\"/GetFile.aspx?ID="
                + System.Web.HttpUtility.UrlEncode(_fileID)
                + "&O=G\" title=\""
                + System.Web.HttpUtility.HtmlEncode(myItem.F_FileName)
                + "\">"
                + System.Web.HttpUtility.HtmlEncode(myItem.F_FileName)
                + "</a></div></td><td>";
                // The size is shown in bytes below 1024, in KB up to 1024000, and above that in MB
                // divided by 1024000. For example, 2048 shows "2.00 KB", 1024000 shows "1000.00
                // KB" and 5120000 shows "5.00 MB".
                decimal tmpSize = decimal.Parse(myItem.F_FileSize.ToString());
                if (tmpSize < 1024)
                {
                    files += "&nbsp;[" + tmpSize.ToString() + "&nbsp;bajtów]";
                }
                else if (tmpSize >= 1024 && tmpSize <= 1024000)
                {
                    tmpSize = tmpSize / 1024;
                    files += "&nbsp;[" + tmpSize.ToString("0.00") + "&nbsp;KB]";
                }
                else
                {
                    tmpSize = tmpSize / 1024000;
                    files += "&nbsp;[" + tmpSize.ToString("0.00") + "&nbsp;MB]";
                }
                files += "</td></tr></table>";
                litFile.Text = files;
            }
            else
            {
                mvFile.SetActiveView(vFileNoExist);
            }
        }
        // Remove file
        protected void fileRemove(object sender, EventArgs e)
        {
            // The parent is reset to an empty ID and the "Brak pliku" label before the lookup, so
            // this happens even when no record is found.
            InitJS("", "Brak pliku");
            Bramero.Base.Data.dtSYFiles myItem = Bramero.Base.Data.dtSYFiles.DB_GetByID2(_fileID);
            if (myItem != null)
            {
                // The disk file is deleted only when the record has a non-empty path and the
                // mapped folder exists; otherwise only the record is removed.
                if (myItem.F_FilePath != null)
                {
                    if (myItem.F_FilePath != "")
                    {
                        // Usunąć fizyczny plik
                        DirectoryInfo dirInfo = new DirectoryInfo(Server.MapPath(myItem.F_FilePath));
                        if (dirInfo.Exists == true)
                        {
                            File.Delete(dirInfo.FullName + "\\" + myItem.F_FileName);
                        }
                    }
                }
            }
            // DB_Remove2 is called in every case, whether or not a record or disk file was found.
            Bramero.Base.Data.dtSYFiles.DB_Remove2(_fileID);
        }
        // File Chenge
        protected void fileChange(object sender, EventArgs e)
        {
            // This only swaps to the upload view; the old record stays until a new upload
            // overwrites it through DB_Update2.
            mvFile.SetActiveView(vFileNoExist);
        }
        // File save
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (myFile.PostedFile != null
                && myFile.PostedFile.FileName.Length > 0)
            {
                try
                {
                    int i;
                    // The later Substring(i+1) strips any client-side folder part, and i is -1
                    // when there is no separator, so the whole name is kept. For example,
                    // "C:\docs\a.pdf" gives i=7 and the name "a.pdf".
                    i = Math.Max(myFile.PostedFile.FileName.LastIndexOf("\\"), myFile.PostedFile.FileName.LastIndexOf("/"));
                    // Odczyt zawartości pliku
                    Byte[] myByte = new Byte[myFile.PostedFile.ContentLength];
                    myFile.PostedFile.InputStream.Read(myByte, 0, myFile.PostedFile.ContentLength);
                    if (_path != "")
                    {
                        // Zapis do pliku fizycznego
                        DirectoryInfo dirInfo = new DirectoryInfo(Server.MapPath(_path));
                        // The separator is appended so that the mapped folder, or the application
                        // root itself, compares with a trailing separator against
                        // PhysicalApplicationPath. A failing check throws into the catch below.
                        if (!(dirInfo.FullName + Path.DirectorySeparatorChar).StartsWith(Request.PhysicalApplicationPath))
                        {
                            throw new System.Web.HttpException("Ścieżka poza folderem aplikacji");
                        }
                        if (dirInfo.Exists == false)
                        {
                            dirInfo.Create();
                        }
                        // FileMode.Create overwrites an existing file of the same name in that
                        // folder.
                        using (BinaryWriter writer = new BinaryWriter(File.Open(Server.MapPath(_path) + "\\" + myFile.PostedFile.FileName.Substring(i + 1, myFile.PostedFile.FileName.Length - i - 1), FileMode.Create)))
                        {
                            writer.Write(myByte);
                        }
                    }
                    // Zapis do rekordu
                    if (_path != "")
                    {
                        // When a disk copy exists the record stores the path and no bytes. This
                        // matches showFileGetByID, which reads from disk when a path is set and
                        // from F_img otherwise.
                        myByte = null;
                    }
                    Bramero.Base.Data.dtSYFiles fItem = Bramero.Base.Data.dtSYFiles.DB_Update2(_fileID, myFile.PostedFile.FileName.Substring(i + 1, myFile.PostedFile.FileName.Length - i - 1)
                        , int.Parse(myFile.PostedFile.ContentLength.ToString())
                        , myFile.PostedFile.ContentType.ToString()
                        , myByte, "", "", "", ""
                        , (_path != "" ? _path : null), 0);
                    // This reports the ID and name returned by DB_Update2 to the parent page.
                    InitJS(fItem.F_FileID2, fItem.F_FileName);
                    myFile.PostedFile.InputStream.Close();
                    myFile.PostedFile.InputStream.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure in the save is written out as the exception text and ends the
                    // response.
                    Response.Write(ex.ToString());
                    Response.End();
                }
            }
            else
            {
                // With nothing posted, the visible upload view means there is nothing to save.
                // Otherwise the existing record is re-saved and reported back unchanged.
                if (vFileNoExist.Visible == true)
                {
                    Response.Write("Brak pliku do zapisania");
                    Response.End();
                    return;
                }
                else
                {
                    // Update properties
                    Bramero.Base.Data.dtSYFiles fItem = Bramero.Base.Data.dtSYFiles.DB_GetByID2(_fileID);
                    if (fItem != null)
                    {
                        fItem.DB_Update();
                        InitJS(fItem.F_FileID2, fItem.F_FileName);
                    }
                }
            }
        }
        /// <summary>
        /// The literal runs this script in the page, targeting elements in the parent document.
        /// Every value is JavaScript-string-encoded, and the file name is also HTML-encoded because
        /// it goes into innerHTML.
        /// </summary>
        private void InitJS(string fileID, string fileName)
        {
            litJavaScript.Text = "<script language=\"javascript\" type=\"text/javascript\">";
            litJavaScript.Text += "parent.document.getElementById('" + System.Web.HttpUtility.JavaScriptStringEncode(_parentHiddenField) + "').value = '" + System.Web.HttpUtility.JavaScriptStringEncode(fileID) + "';";
            litJavaScript.Text += "parent.document.getElementById('" + System.Web.HttpUtility.JavaScriptStringEncode(_parentLink) + "').innerHTML = '" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.HtmlEncode(fileName)) + "';";
            // The other two element IDs are derived from the hidden field's ID by replacing every
            // "_h". For example, "doc_h" gives "doc_d", which is hidden, and "doc_i", whose src is
            // cleared.
            litJavaScript.Text += "parent.document.getElementById('" + System.Web.HttpUtility.JavaScriptStringEncode(_parentHiddenField.Replace("_h", "_d")) + "').style.display='none';";
            litJavaScript.Text += "parent.document.getElementById('" + System.Web.HttpUtility.JavaScriptStringEncode(_parentHiddenField.Replace("_h", "_i")) + "').src='';";
            litJavaScript.Text += "</script>";
        }
    }
}
