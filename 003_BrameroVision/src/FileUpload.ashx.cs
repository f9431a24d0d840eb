/*
 * Stores or deletes uploaded files through dtSYFiles. A DELETE request removes the entry named by
 * the "file" query value. Any other request takes the first posted file, reads its bytes and
 * stores them under a new GUID. The reply is a JSON-shaped text giving the name, type, size and
 * new id, plus two form values echoed back. Nothing is shared between requests.
 */
using System;
using System.Web;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public class FileUpload : IHttpHandler {

        public void ProcessRequest (HttpContext context) {

            var httpMethod = context.Request.HttpMethod;

            // DELETE is handled first and returns before any file is looked at, so it needs no
            // posted file but does need the "file" query value.
            if (httpMethod == "DELETE")
            {
                dtSYFiles.DB_Remove2(context.Request.QueryString["file"].ToString());
                context.Response.ContentType = "text/plain";
                context.Response.Write("{\"success\":true}");
                return;
            }

            if (context.Request.Files.Count == 0)
            {
                context.Response.ContentType = "text/plain";
                context.Response.Write("No files received.");                
                return;
            }

            HttpPostedFile postedFileObj = context.Request.Files[0];
            // Keeps only the text after the last backslash, e.g. "C:\docs\a.pdf" becomes "a.pdf";
            // with no backslash LastIndexOf gives -1, so the whole name is kept.
            string filename = postedFileObj.FileName.Substring(postedFileObj.FileName.LastIndexOf("\\") + 1);
            string type = postedFileObj.ContentType;
            int size = postedFileObj.ContentLength;

            Byte[] fileByte = new Byte[size];
            postedFileObj.InputStream.Read(fileByte, 0, size);

            string fileId;
            fileId = Guid.NewGuid().ToString();
            dtSYFiles.DB_Update2(fileId, filename, size, type, fileByte,"","","","",null,0);

            string uploadDiv;
            string valueField;
            // Both form values must be posted; they are returned unchanged as "ud" and "vf".
            uploadDiv = context.Request.Form["upload-div"].ToString();
            valueField = context.Request.Form["value-field"].ToString();
            context.Response.ContentType = "text/plain";
            context.Response.Write("{\"name\":\"" + filename + "\",\"type\":\"" + type + "\",\"size\":\"" + size + "\",\"id\":\"" + fileId + "\",\"ud\":\"" + uploadDiv + "\",\"vf\":\"" + valueField + "\"}");

        }        

        public bool IsReusable {
            get {
                return false;
            }
        }

    }
}
