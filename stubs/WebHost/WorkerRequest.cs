// Stand-in for the web server's request object: one HTTP exchange as ASP.NET sees it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public class WorkerRequest : HttpWorkerRequest
    {
        readonly Exchange x;
        readonly string path, query, filePath, pathInfo;
        readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly MemoryStream output = new MemoryStream();
        bool headersSent;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public WorkerRequest(Exchange exchange)
        {
            x = exchange;
            int q = x.RawUrl.IndexOf('?');
            path = Uri.UnescapeDataString(q < 0 ? x.RawUrl : x.RawUrl.Substring(0, q));
            query = q < 0 ? "" : x.RawUrl.Substring(q + 1);
            foreach (string[] h in x.RequestHeaders)
                headers[h[0]] = h[1];
            if (x.Body.Length > 0)
                headers["Content-Length"] = x.Body.Length.ToString();

            // The file is the longest leading part of the path that names a file; the rest is path info.
            filePath = path;
            pathInfo = "";
            for (int i = path.IndexOf('/', 1); i > 0; i = path.IndexOf('/', i + 1))
            {
                if (File.Exists(MapPath(path.Substring(0, i))))
                {
                    filePath = path.Substring(0, i);
                    pathInfo = path.Substring(i);
                    break;
                }
            }
        }

        public Exchange Finish()
        {
            x.Output = output.ToArray();
            return x;
        }

        public override string GetUriPath() { return path; }
        public override string GetQueryString() { return query; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.ASCII.GetBytes(query); }
        public override string GetRawUrl() { return x.RawUrl; }
        public override string GetHttpVerbName() { return x.Verb; }
        public override string GetHttpVersion() { return x.Protocol; }
        public override string GetRemoteAddress() { return x.RemoteAddress; }
        public override int GetRemotePort() { return x.RemotePort; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return x.LocalPort; }
        public override string GetServerName() { return "127.0.0.1"; }

        public override string GetFilePath() { return filePath; }
        public override string GetFilePathTranslated() { return MapPath(filePath); }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }

        public override string MapPath(string virtualPath)
        {
            string rel = virtualPath ?? "";
            string app = HttpRuntime.AppDomainAppVirtualPath;
            if (rel.StartsWith(app, StringComparison.OrdinalIgnoreCase))
                rel = rel.Substring(app.Length);
            return Path.Combine(HttpRuntime.AppDomainAppPath, rel.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index)
        {
            string v;
            return headers.TryGetValue(GetKnownRequestHeaderName(index), out v) ? v : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string v;
            return headers.TryGetValue(name, out v) ? v : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> list = new List<string[]>();
            foreach (KeyValuePair<string, string> h in headers)
                if (GetKnownRequestHeaderIndex(h.Key) < 0)
                    list.Add(new[] { h.Key, h.Value });
            return list.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return x.Body; }
        public override int GetPreloadedEntityBodyLength() { return x.Body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return x.Body.Length; }
        /// <summary>
        /// Returns 0 because the whole body is preloaded from the exchange, so there is never more
        /// to read.
        /// </summary>
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            x.Status = statusCode;
            x.StatusText = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            x.ResponseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value });
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            x.ResponseHeaders.Add(new[] { name, value });
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            headersSent = true;
            output.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename))
            {
                if (length < 0)
                    length = f.Length - offset;
                f.Seek(offset, SeekOrigin.Begin);
                byte[] buf = new byte[length];
                int n = f.Read(buf, 0, buf.Length);
                SendResponseFromMemory(buf, n);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream f = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                f.Seek(offset, SeekOrigin.Begin);
                byte[] buf = new byte[length];
                int n = f.Read(buf, 0, buf.Length);
                SendResponseFromMemory(buf, n);
            }
        }

        public override bool HeadersSent() { return headersSent; }
        public override void FlushResponse(bool finalFlush) { headersSent = true; }
        public override void EndOfRequest() { Done.Set(); }
    }
}
