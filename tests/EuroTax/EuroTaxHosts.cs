using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests.EuroTax
{
    // Starts the Eurotax stand-in (8071) and 007's web root (8007) under the web host, unless they already listen.
    public class EuroTaxHosts : IDisposable
    {
        readonly List<Process> started = new List<Process>();
        readonly string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(EuroTaxHosts).Assembly.Location), "..", "..", "..", ".."));

        public EuroTaxHosts()
        {
            string exe = Path.Combine(root, "stubs", "WebHost", "bin", "Debug", "net48", "WebHost.exe");
            if (!File.Exists(exe) || !File.Exists(Path.Combine(root, "007_EuroTaxWS", "src", "bin", "EuroTaxWS.dll"))
                || !File.Exists(Path.Combine(root, "stubs", "EurotaxService", "www", "bin", "EurotaxService.dll")))
                foreach (string project in new[] { "stubs/WebHost/WebHost.csproj", "stubs/EurotaxService/EurotaxService.csproj", "007_EuroTaxWS/007_EuroTaxWS.csproj" })
                    Run("dotnet", "build " + project + " -nologo -v q");
            Start(exe, Path.Combine(root, "stubs", "EurotaxService", "www"), 8071);
            Start(exe, Path.Combine(root, "007_EuroTaxWS", "src"), 8007);
        }

        void Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = root, UseShellExecute = false }))
                p.WaitForExit();
        }

        void Start(string exe, string webRoot, int port)
        {
            if (Listening(port))
                return;
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + webRoot + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            p.BeginOutputReadLine();
            started.Add(p);
            for (int i = 0; i < 300 && !Listening(port); i++)
                Thread.Sleep(100);
        }

        static bool Listening(int port)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    c.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            foreach (Process p in started)
            {
                p.Kill();
                p.WaitForExit();
            }
        }
    }
}
