// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 and runs the T-SQL it receives on SQLite.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SqlServerStub;

int port = 1433;
string load = null;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--load" && i + 1 < args.Length) load = args[++i];
    else if (int.TryParse(args[i], out var p)) port = p;
}

// A fresh database file at every start; sessions share it through their own SQLite connections.
Session.DbPath = Path.Combine(Path.GetTempPath(), "sqlserver-stub-" + port + ".db");
foreach (var f in new[] { "", "-wal", "-shm", "-journal" }) File.Delete(Session.DbPath + f);
using (var init = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + Session.DbPath))
{
    init.Open();
    using var cmd = init.CreateCommand();
    cmd.CommandText = "PRAGMA journal_mode = WAL";
    cmd.ExecuteNonQuery();
}

if (load != null)
{
    var s = new Session();
    int ok = 0, failed = 0;
    foreach (var file in Directory.GetFiles(load, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal))
    {
        // Splits on lines that hold only GO, as sqlcmd does. A repeat count such as GO 5 is not
        // recognised here, though sqlcmd accepts one.
        var batches = Regex.Split(File.ReadAllText(file), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        for (int b = 0; b < batches.Length; b++)
        {
            if (string.IsNullOrWhiteSpace(batches[b])) continue;
            var errors = s.RunLoadBatch(batches[b]);
            if (errors.Count == 0) { ok++; continue; }
            failed++;
            foreach (var e in errors) Console.Error.WriteLine(Path.GetFileName(file) + ": batch " + (b + 1) + ": Msg " + e.Number + ", Level " + e.Class + ": " + e.Message);
        }
    }
    s.Close();
    Console.WriteLine("loaded " + load + ": " + ok + " batches ok, " + failed + " failed");
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() =>
    {
        Session s = null;
        try { s = new Session(); new TdsConnection(client, s).Run(); }
        catch (Exception e) { Console.Error.WriteLine("connection ended: " + e); }
        finally { s?.Close(); client.Close(); }
    }) { IsBackground = true }.Start();
}
