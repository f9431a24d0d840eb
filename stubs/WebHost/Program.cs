// Stand-in for the web server (xsp4/IIS): listens on 127.0.0.1 and hands each request to ASP.NET.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Web.Hosting;

namespace WebHost
{
    public static class Program
    {
        static readonly object sync = new object();
        static string root;
        static Host host;

        // mono WebHost.exe <webroot> <port>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono WebHost.exe <webroot> <port>");
                return 1;
            }
            root = Path.GetFullPath(args[0]);
            int port = int.Parse(args[1]);

            // ApplicationHost loads the host type from the web root's bin folder.
            string self = Assembly.GetExecutingAssembly().Location;
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string copy = Path.Combine(bin, Path.GetFileName(self));
            if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
                File.Copy(self, copy, true);

            HttpListener listener = new HttpListener();
            // In this stub only the loopback address is bound, so other machines cannot reach the
            // site, unlike IIS or xsp4 when they listen on all addresses.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        // The ASP.NET host, made anew when the one that failed is still the current one.
        static Host GetHost(Host failed)
        {
            lock (sync)
            {
                if (host == null || host == failed)
                    host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
                return host;
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest rq = ctx.Request;
            HttpListenerResponse rs = ctx.Response;
            try
            {
                Exchange x = new Exchange();
                x.Verb = rq.HttpMethod;
                x.RawUrl = rq.RawUrl;
                x.Protocol = "HTTP/" + rq.ProtocolVersion;
                x.RemoteAddress = rq.RemoteEndPoint.Address.ToString();
                x.RemotePort = rq.RemoteEndPoint.Port;
                x.LocalPort = rq.LocalEndPoint.Port;
                x.RequestHeaders = new string[rq.Headers.Count][];
                for (int i = 0; i < rq.Headers.Count; i++)
                    x.RequestHeaders[i] = new[] { rq.Headers.GetKey(i), rq.Headers.Get(i) };
                using (MemoryStream body = new MemoryStream())
                {
                    if (rq.HasEntityBody)
                        rq.InputStream.CopyTo(body);
                    x.Body = body.ToArray();
                }

                Host asp = GetHost(null);
                try
                {
                    x = asp.Process(x);
                }
                catch (Exception e) when (e is AppDomainUnloadedException || e is RemotingException)
                {
                    // ASP.NET unloads its domain when bin/ or web.config change: start a new one.
                    x = GetHost(asp).Process(x);
                }

                rs.StatusCode = x.Status;
                rs.StatusDescription = x.StatusText ?? "";
                foreach (string[] h in x.ResponseHeaders)
                {
                    switch (h[0].ToLowerInvariant())
                    {
                        case "content-length":
                        case "transfer-encoding":
                        case "connection":
                        case "keep-alive":
                            break;
                        case "content-type":
                            // Mono's ASP.NET leaves out the charset it encodes with (the web.config's responseEncoding, UTF-8 here).
                            rs.ContentType = h[1].StartsWith("text/") && !h[1].Contains("charset") ? h[1] + "; charset=utf-8" : h[1];
                            break;
                        default:
                            rs.Headers.Add(h[0], h[1]);
                            break;
                    }
                }
                byte[] data = x.Output;
                rs.ContentLength64 = data.Length;
                if (rq.HttpMethod != "HEAD")
                    rs.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                // In this stub a failure yields a bare 500 with an empty body, where IIS or xsp4
                // would send an error page.
                try { rs.StatusCode = 500; } catch { }
            }
            finally
            {
                try { rs.Close(); } catch { }
            }
        }
    }

    // One request and its response, carried between the listener and the ASP.NET domain.
    [Serializable]
    public class Exchange
    {
        public string Verb, RawUrl, Protocol, RemoteAddress;
        public int RemotePort, LocalPort;
        public string[][] RequestHeaders;
        public byte[] Body;

        public int Status = 200;
        public string StatusText;
        public System.Collections.Generic.List<string[]> ResponseHeaders = new System.Collections.Generic.List<string[]>();
        public byte[] Output;
    }

    // Lives in the ASP.NET application domain.
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public Exchange Process(Exchange x)
        {
            WorkerRequest wr = new WorkerRequest(x);
            System.Web.HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            return wr.Finish();
        }
    }
}
