/*
 * Backs a popup page that shows, downloads, replaces or removes one stored file record, picked by
 * the ID query parameter. Page_Load copies the O, H, L, P and ID query values into fields and then
 * dispatches on O. G streams the file as a download, S writes its bytes inline, and E shows a link
 * to it with its size. File bytes come either from a folder on disk, mapped from F_FilePath, or
 * from the record's F_img bytes. The remove and save handlers run after Page_Load on postback and
 * emit a script that updates two elements in the opener window and closes the popup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.IO;
using Bramero.Base.Data;

using Bramero.Vision;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class GetFile : VisionBasePage
    {
        /// <summary>
        /// Operation code from query "O". It stays empty when absent, so the switch matches no case
        /// and the page just renders its controls.
        /// </summary>
        private string _operation = "";
        /// <summary>
        /// Id of the hidden input in the opener window that receives the stored file id, or an
        /// empty string on removal.
        /// </summary>
        private string _parentHiddenField = "";
        /// <summary>
        /// Id of the opener element whose innerHTML is set to the file name.
        /// </summary>
        private string _parentLink = "";
        /// <summary>
        /// Record key passed to every dtSYFiles call here. An empty value makes the G and S
        /// handlers return early.
        /// </summary>
        private string _fileID = "";
        /// <summary>
        /// Virtual folder for uploads. When it is non-empty, bytes are written to disk instead of
        /// into the record.
        /// </summary>
        private string _path = "";
        //======================================================================
        protected void Page_Load(object sender, EventArgs e)
        {
            // Button captions are set on every load, postbacks included, before any handler can
            // end the response.
            doTranslate();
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
            // If reading ID throws, the key falls back to empty rather than failing the page.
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
            // Runs on every load. On a postback the button handlers run afterwards, so they can
            // override the view chosen for E.
            switch (_operation)
            {
                case "G"://pobierz plik
                    showFileGetByID();
                    break;
                case "E":
                    fileGetByID();
                    break;
                case "S":
                    showFileGetByID2();
                    break;
            }
        }
        //======================================================================
        private void doTranslate()
        {
            btnSave.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg._17);
            btnFileRemove.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg._18);
            btnFileChange.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg._135);
        }
        //======================================================================
        private void showFileGetByID()
        {
            // Without a key nothing is streamed and the page renders normally.
            if (_fileID == "")
                return;
            dtSYFiles dtFile = dtSYFiles.DB_GetByID2(_fileID);

            if (dtFile != null)
            {
                // Starts as the recorded size. The disk branch replaces it with the real stream
                // length, while the F_img branch uses it both as the Content-Length header and as
                // the Write count.
                int contlength = int.Parse(dtFile.F_FileSize.ToString());
                byte[] c = new byte[contlength];
                // A null or empty path both mean the bytes are held in F_img.
                if (dtFile.F_FilePath != null)
                {
                    if (dtFile.F_FilePath != "")
                    {
                        DirectoryInfo dir = new DirectoryInfo(Server.MapPath(dtFile.F_FilePath));
                        // If the mapped folder does not exist, c keeps the zero-filled buffer of
                        // the recorded size, and that buffer is what gets sent.
                        if (dir.Exists == true)
                        {
                            // The full path is the mapped folder, a backslash, then the stored
                            // file name.
                            FileStream sr = new FileStream(Server.MapPath(dtFile.F_FilePath) + "\\" + dtFile.F_FileName, FileMode.Open, FileAccess.Read);
                            BinaryReader reader = new BinaryReader(sr);
                            FileInfo fileInfo = new FileInfo(Server.MapPath(dtFile.F_FilePath) + "\\" + dtFile.F_FileName);
                            long fizeSize = fileInfo.Length;
                            // For a 2500-byte file, c holds 2500 bytes and contlength becomes
                            // 2500, so the header matches the bytes written.
                            c = reader.ReadBytes((int)fizeSize);
                            contlength = int.Parse(sr.Length.ToString());
                            sr.Close();
                            sr.Dispose();
                            reader.Close();
                        }
                    }
                    else
                    {
                        c = dtFile.F_img;

                    }
                }
                else
                {
                    c = dtFile.F_img;

                }

                // Buffered page output and headers are dropped so the response carries only the
                // file bytes. Response.End then stops the rest of the page lifecycle.
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.BufferOutput = true;
                // The attachment disposition makes the browser offer a download under the stored
                // name.
                Response.AppendHeader("Content-Disposition", "attachment; filename=" + dtFile.F_FileName);
                Response.AddHeader("Content-Length", contlength.ToString());
                Response.ContentType = dtFile.F_FileContentType;
                Response.OutputStream.Write(c, 0, contlength);
                Response.Flush();
                Response.Close();
                Response.End();
            }
        }
        //======================================================================
        private void showFileGetByID2()
        {
            // Loads the bytes the same way as the G handler.
            if (_fileID == "")
                return;
            dtSYFiles dtFile = dtSYFiles.DB_GetByID2(_fileID);

            if (dtFile != null)
            {
                int contlength = int.Parse(dtFile.F_FileSize.ToString());
                byte[] c = new byte[contlength];
                if (dtFile.F_FilePath != null)
                {
                    if (dtFile.F_FilePath != "")
                    {
                        DirectoryInfo dir = new DirectoryInfo(Server.MapPath(dtFile.F_FilePath));
                        if (dir.Exists == true)
                        {
                            FileStream sr = new FileStream(Server.MapPath(dtFile.F_FilePath) + "\\" + dtFile.F_FileName, FileMode.Open, FileAccess.Read);
                            BinaryReader reader = new BinaryReader(sr);
                            FileInfo fileInfo = new FileInfo(Server.MapPath(dtFile.F_FilePath) + "\\" + dtFile.F_FileName);
                            long fizeSize = fileInfo.Length;
                            c = reader.ReadBytes((int)fizeSize);
                            contlength = int.Parse(sr.Length.ToString());
                            sr.Close();
                            sr.Dispose();
                            reader.Close();
                        }
                    }
                    else
                    {
                        c = dtFile.F_img;

                    }
                }
                else
                {
                    c = dtFile.F_img;

                }
                // Only the content type is set, with no disposition or length, so the browser can
                // show the file inline, for example an image.
                Response.ContentType = dtFile.F_FileContentType;
                Response.BinaryWrite(c);
                Response.End();

            }
        }
        //======================================================================
        private void fileGetByID()
        {
            dtSYFiles dtFile = dtSYFiles.DB_GetByID2(_fileID);
            if (dtFile != null)
            {
                // A found record switches to the view that lists the existing file.
                mvFile.SetActiveView(vFileExist);
                string sTXT = "";

                // The link points back to this page with O=G, so clicking it downloads the file.
                // The key is URL-encoded and the name HTML-encoded.
                sTXT = "<li><a href=\"/GetFile.aspx?ID=" + HttpUtility.UrlEncode(_fileID) + "&O=G\">" + HttpUtility.HtmlEncode(dtFile.F_FileName) + "</a>";
                // Size labels work like this: 500 gives "[500 bajtów]". 2048 gives 2048/1024 =
                // "2.00 KB". 2,000,000 gives 2,000,000/1,024,000 = "1.95 MB". The MB threshold is
                // 1,024,000 bytes, and "0.00" uses the current culture's decimal separator.
                decimal cont = decimal.Parse(dtFile.F_FileSize.ToString());
                if (cont < 1024)
                {
                    sTXT = sTXT + " [" + cont.ToString() + " bajtów]";
                }
                else if (cont >= 1024 && cont <= 1024000)
                {
                    cont = cont / 1024;
                    sTXT = sTXT + " [" + cont.ToString("0.00") + " KB]";
                }
                else
                {
                    cont = cont / 1024000;
                    sTXT = sTXT + " [" + cont.ToString("0.00") + " MB]";
                }
                sTXT = sTXT + "</li> ";

                litFile.Text = sTXT;
            }
            else
            {
                // With no record the upload view is shown instead.
                mvFile.SetActiveView(vFileNoExist);
            }
        }
        //======================================================================
        protected void fileRemove(object sender, EventArgs e)
        {
            // The script goes out with this postback's response. It clears the opener's hidden
            // field, shows the no-file text in the link element and closes the popup. Both element
            // ids are JavaScript-encoded.
            litJavaScript.Text = "<script language=\"javascript\" type=\"text/javascript\">";
            litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentHiddenField) + "').value = '';";
            litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentLink) + "').innerHTML = 'Brak pliku';";
            litJavaScript.Text += "window.close();";
            litJavaScript.Text += "</script>";
            // The record is read only to find a disk copy. A file stored in F_img disappears with
            // the record.
            dtSYFiles dtFile = dtSYFiles.DB_GetByID2(_fileID);

            if (dtFile != null)
            {
                if (dtFile.F_FilePath != null)
                {
                    if (dtFile.F_FilePath != "")
                    {
                        DirectoryInfo dir = new DirectoryInfo(Server.MapPath(dtFile.F_FilePath));
                        if (dir.Exists == true)
                        {
                            // The file is deleted only when the path is non-empty and the mapped
                            // folder exists.
                            System.IO.File.Delete(dir.FullName + "\\" + dtFile.F_FileName);
                        }
                    }
                }
            }

            // The record removal is called whether or not a record was found above.
            dtSYFiles.DB_Remove2(_fileID);
        }
        //======================================================================
        protected void fileChange(object sender, EventArgs e)
        {
            // Only switches to the upload view so a replacement can be chosen. Nothing is deleted
            // here.
            mvFile.SetActiveView(vFileNoExist);
        }

        //======================================================================
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (myFile.PostedFile != null)
            {
                if (myFile.PostedFile.FileName.Length > 0)
                {

                    try
                    {
                        // The posted length is kept and later stored as the record's size.
                        int nFileLen = myFile.PostedFile.ContentLength;

                        // The client may send a full path. The last slash or backslash marks where
                        // the bare name starts, and -1 keeps the whole name. For example,
                        // "C:\docs\a.pdf" gives 7 and then "a.pdf".
                        int nIndex = Math.Max(myFile.PostedFile.FileName.LastIndexOf("\\"), myFile.PostedFile.FileName.LastIndexOf("/"));



                        //create the array
                        byte[] myData = new Byte[myFile.PostedFile.ContentLength];
                        //now get the file into the array

                        myFile.PostedFile.InputStream.Read(myData, 0, myFile.PostedFile.ContentLength);

                        // Disk storage is used only when a folder came in through P.
                        if (_path != "")
                        {
                            DirectoryInfo dir = new DirectoryInfo(Server.MapPath(_path));
                            // Rejects folders that map outside the application root. Appending the
                            // separator lets the root itself match PhysicalApplicationPath, which
                            // ends with one.
                            if (!(dir.FullName + Path.DirectorySeparatorChar).StartsWith(Request.PhysicalApplicationPath))
                            {
                                throw new HttpException("Ścieżka poza folderem aplikacji");
                            }
                            if (dir.Exists == false)
                            {
                                // A missing target folder is created.
                                dir.Create();
                            }
                            // FileMode.Create overwrites an existing file with the same name.
                            using (BinaryWriter writer = new BinaryWriter(File.Open(Server.MapPath(_path) + "\\" + myFile.PostedFile.FileName.Substring(nIndex + 1, myFile.PostedFile.FileName.Length - nIndex - 1), FileMode.Create)))
                            {
                                writer.Write(myData);
                            }
                        }

                        // With disk storage the bytes are not also passed to the record.
                        if (_path != "")
                            myData = null;

                        // Updates the record for _fileID with the bare name, length, content type,
                        // the bytes (null for disk storage) and the path (null when empty). The
                        // returned record supplies the id and name sent to the opener.
                        dtSYFiles _dtSYFiles = dtSYFiles.DB_Update2(_fileID, myFile.PostedFile.FileName.Substring(nIndex + 1, myFile.PostedFile.FileName.Length - nIndex - 1), int.Parse(nFileLen.ToString()), myFile.PostedFile.ContentType.ToString(), myData, "", "", "", "", (_path != "" ? _path : null), 0);

                        litJavaScript.Text = "<script language=\"javascript\" type=\"text/javascript\">";
                        // The name is HTML-encoded for innerHTML and then JavaScript-encoded
                        // because it sits inside a script string literal.
                        litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentHiddenField) + "').value = '" + HttpUtility.JavaScriptStringEncode(_dtSYFiles.F_FileID2) + "';";
                        litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentLink) + "').innerHTML = '" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(_dtSYFiles.F_FileName)) + "';";

                        litJavaScript.Text += "window.close();";
                        litJavaScript.Text += "</script>";
                        myFile.PostedFile.InputStream.Close();
                        myFile.PostedFile.InputStream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // Any failure writes the exception text and ends the response. No script
                        // is emitted, so the popup stays open.
                        Response.Write(ex.ToString());
                        Response.End();
                    }

                }
                else
                {
                    // No file was chosen. On the upload view that is an error message and the end
                    // of the response.
                    if (vFileNoExist.Visible)
                    {
                        Response.Write("Brak pliku do zapisania");
                        Response.End();
                    }
                    else
                    {
                        // On the existing-file view the record is saved again and its current id
                        // and name are pushed to the opener, so confirming without changes still
                        // fills the opener's fields.
                        dtSYFiles dtFile = dtSYFiles.DB_GetByID2(_fileID);
                        if (dtFile != null)
                        {
                            dtFile.DB_Update();
                            litJavaScript.Text = "<script language=\"javascript\" type=\"text/javascript\">";
                            litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentHiddenField) + "').value = '" + HttpUtility.JavaScriptStringEncode(dtFile.F_FileID2) + "';";
                            litJavaScript.Text += "opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(_parentLink) + "').innerHTML = '" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(dtFile.F_FileName)) + "';";

                            litJavaScript.Text += "window.close();";
                            litJavaScript.Text += "</script>";
                        }
                    }
                }
            }
        }
    }
}
