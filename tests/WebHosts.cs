/*
 * Base for the site fixtures. A subclass calls Start for each web root. Start skips a port that is
 * already listening, builds the WebHost stub if its exe is missing, runs it under mono, and waits
 * about 30 seconds for the port. Only the processes it starts itself are tracked, so Dispose kills
 * just those and leaves hosts from other runs alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Enterprise.Tests
{
    // Serves web roots with stubs/WebHost for the tests (building what is missing first), unless their ports already listen; stops what it started.
    public class WebHosts : IDisposable
    {
        readonly List<Process> started = new List<Process>();
        protected readonly string root = TestDb.Root;

        protected void Build(params string[] projects)
        {
            foreach (string project in projects)
                using (Process p = Process.Start(new ProcessStartInfo("dotnet", "build " + project + " -nologo -v q") { WorkingDirectory = root, UseShellExecute = false }))
                    p.WaitForExit();
        }

        protected void Start(string webRoot, int port)
        {
            if (TestDb.Listening(port))
                return;
            string exe = Path.Combine(root, "stubs", "WebHost", "bin", "Debug", "net48", "WebHost.exe");
            if (!File.Exists(exe))
                Build("stubs/WebHost/WebHost.csproj");
            // Output is redirected and read asynchronously, so the host never blocks on a full
            // pipe.
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Path.Combine(root, webRoot) + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            p.BeginOutputReadLine();
            started.Add(p);
            // 300 tries of 100 ms give about 30 seconds; if the port still is not listening, Start
            // returns anyway and the first request fails.
            for (int i = 0; i < 300 && !TestDb.Listening(port); i++)
                Thread.Sleep(100);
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
