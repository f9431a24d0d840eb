// Stand-in for SQL Server's network side: the TDS 7.4 protocol as Mono's System.Data.SqlClient speaks it.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub;

/// <summary>One client connection: reads TDS messages, hands them to a Session and writes the tokens back.</summary>
class TdsConnection
{
    readonly NetworkStream net;
    readonly Session session;
    int packetSize = 4096;
    internal static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public TdsConnection(TcpClient client, Session s) { net = client.GetStream(); session = s; }

    public void Run()
    {
        while (true)
        {
            var (type, status, data) = ReadMessage();
            if (data == null) return;
            var w = new TokenWriter();
            session.Out = w;
            switch (type)
            {
                case 0x12: Reply(BuildPrelogin()); continue;
                case 0x10: Login(data, w); break;
                case 0x01:
                    if ((status & 0x18) != 0) session.Reset();
                    session.RunBatch(Encoding.Unicode.GetString(data, SkipHeaders(data), data.Length - SkipHeaders(data)));
                    break;
                case 0x03:
                    if ((status & 0x18) != 0) session.Reset();
                    Rpc(data, w);
                    break;
                case 0x0E: Tm(data, w); break;
                // This loop handles messages one at a time, so an attention is read only after the
                // previous batch has run and been answered, and it cancels nothing here. SQL
                // Server interrupts the running request before it answers with DONE_ATTN.
                case 0x06: w.Done(0x20, 0, 0, false); break;
                default: w.Error(0, 20, "Unsupported packet type " + type); w.Done(2, 0, 0, false); break;
            }
            w.FixDoneMore();
            Reply(w.ToArray());
        }
    }

    (int, int, byte[]) ReadMessage()
    {
        var ms = new MemoryStream();
        int type = 0, status0 = -1;
        while (true)
        {
            var h = ReadExact(8);
            if (h == null) return (0, 0, null);
            type = h[0];
            if (status0 < 0) status0 = h[1];
            int len = (h[2] << 8) | h[3];
            var body = ReadExact(len - 8);
            if (body == null) return (0, 0, null);
            ms.Write(body);
            if ((h[1] & 1) != 0) break;
        }
        return (type, status0, ms.ToArray());
    }

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        int off = 0;
        while (off < n)
        {
            int r;
            try { r = net.Read(b, off, n - off); } catch (IOException) { return null; }
            if (r <= 0) return null;
            off += r;
        }
        return b;
    }

    void Reply(byte[] payload)
    {
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, payload.Length - off);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(off + n >= payload.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = 0; p[5] = (byte)session.Spid; p[6] = id++;
            Array.Copy(payload, off, p, 8, n);
            net.Write(p);
            off += n;
        } while (off < payload.Length);
    }

    /// <summary>
    /// The reply offers neither encryption nor MARS, so the connection stays unencrypted and runs
    /// one request at a time. SQL Server can negotiate both.
    /// </summary>
    static byte[] BuildPrelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
        var opts = new (byte, byte[])[] { (0, new byte[] { 11, 0, 0x08, 0x34, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        var head = new MemoryStream(); var data = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (t, v) in opts)
        {
            head.WriteByte(t);
            head.WriteByte((byte)((off + data.Length) >> 8)); head.WriteByte((byte)(off + data.Length));
            head.WriteByte((byte)(v.Length >> 8)); head.WriteByte((byte)v.Length);
            data.Write(v);
        }
        head.WriteByte(0xFF);
        head.Write(data.ToArray());
        return head.ToArray();
    }

    void Login(byte[] d, TokenWriter w)
    {
        // The login's password is never read or checked, so any user name is accepted. SQL Server
        // authenticates the login and rejects bad credentials.
        int ps = BitConverter.ToInt32(d, 8);
        string Str(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, o, n * 2); }
        session.User = Str(40);
        string db = Str(68);
        if (db != "") session.Database = db;
        // A requested size of exactly 512 becomes 4096 here, although SQL Server accepts packet
        // sizes from 512 up to 32767.
        packetSize = ps <= 512 ? 4096 : Math.Min(ps, 32767);
        w.EnvChange(1, session.Database, "master");
        w.EnvChangeBytes(7, Collation, new byte[0]);
        w.EnvChange(2, "us_english", "");
        w.EnvChange(4, packetSize.ToString(), "4096");
        // LOGINACK
        var body = new MemoryStream();
        body.WriteByte(1);
        body.Write(new byte[] { 0x74, 0, 0, 4 });
        var name = "Microsoft SQL Server";
        body.WriteByte((byte)name.Length); body.Write(Encoding.Unicode.GetBytes(name));
        body.Write(new byte[] { 11, 0, 0x08, 0x34 });
        w.Token(0xAD, body.ToArray());
        w.Done(0, 0, 0, false);
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void Tm(byte[] d, TokenWriter w)
    {
        int p = SkipHeaders(d);
        int req = BitConverter.ToUInt16(d, p);
        try
        {
            switch (req)
            {
                case 5: session.BeginTran(); break;
                case 7: session.CommitTran(); break;
                case 8: session.RollbackTran(); break;
                // A save-transaction request is acknowledged and has no other effect here, while
                // SQL Server would create a savepoint.
                case 9: break;
                default: throw new SqlError(0, 16, "Unsupported transaction request " + req);
            }
            w.Done(0, 0, 0, false);
        }
        catch (SqlError e) { w.Error(e.Number, e.Class, e.Message); w.Done(2, 0, 0, false); }
    }

    void Rpc(byte[] d, TokenWriter w)
    {
        var r = new Reader(d, SkipHeaders(d));
        while (r.Pos < d.Length)
        {
            string proc;
            int nlen = r.U16();
            if (nlen == 0xFFFF)
            {
                int id = r.U16();
                // Only the five listed ids get real names. Any other id becomes a made-up name
                // such as "sp_4", whereas SQL Server maps each of ids 1 to 15 to a built-in system
                // procedure such as sp_cursoropen.
                proc = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_" + id };
            }
            else proc = r.Str(nlen);
            r.U16(); // option flags
            var args = new List<RpcParam>();
            while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF && d[r.Pos] != 0xFE)
            {
                var a = new RpcParam { Name = r.Str(r.U8()) };
                a.Output = (r.U8() & 1) != 0;
                a.Value = r.TypedValue(out a.Type);
                args.Add(a);
            }
            session.RunRpc(proc, args);
            if (r.Pos < d.Length) r.U8();
        }
    }
}

class RpcParam { public string Name; public bool Output; public SqlType Type; public object Value; }

/// <summary>Reads TYPE_INFO and values as the client sends them in RPC parameters.</summary>
class Reader
{
    readonly byte[] d; public int Pos;
    public Reader(byte[] data, int pos) { d = data; Pos = pos; }
    public int U8() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    /// <summary>Reads a TYPE_INFO and the value after it; returns the value in engine form.</summary>
    public object TypedValue(out SqlType type)
    {
        int t = U8();
        switch (t)
        {
            case 0x26: // INTN
                {
                    int max = U8(), n = U8();
                    type = new SqlType(max switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" });
                    if (n == 0) return null;
                    long v = n switch { 1 => d[Pos], 2 => BitConverter.ToInt16(d, Pos), 4 => BitConverter.ToInt32(d, Pos), _ => BitConverter.ToInt64(d, Pos) };
                    Pos += n; return v;
                }
            case 0x30: type = new SqlType("tinyint"); return (long)U8();
            case 0x34: type = new SqlType("smallint"); { long v = BitConverter.ToInt16(d, Pos); Pos += 2; return v; }
            case 0x38: type = new SqlType("int"); return (long)I32();
            case 0x7F: type = new SqlType("bigint"); { long v = BitConverter.ToInt64(d, Pos); Pos += 8; return v; }
            case 0x32: type = new SqlType("bit"); return (long)U8();
            case 0x68: { U8(); type = new SqlType("bit"); int n = U8(); return n == 0 ? null : (long)(U8() != 0 ? 1 : 0); }
            case 0x6D: case 0x3E: case 0x3B:
                {
                    int max = t == 0x6D ? U8() : (t == 0x3E ? 8 : 4);
                    int n = t == 0x6D ? U8() : max;
                    type = new SqlType(max == 4 ? "real" : "float");
                    if (n == 0) return null;
                    double v = n == 4 ? BitConverter.ToSingle(d, Pos) : BitConverter.ToDouble(d, Pos);
                    Pos += n; return v;
                }
            case 0x6A: case 0x6C:
                {
                    U8(); int prec = U8(), scale = U8(), n = U8();
                    type = new SqlType("decimal", 0, prec, scale);
                    if (n == 0) return null;
                    int sign = U8();
                    var mag = new System.Numerics.BigInteger(Bytes(n - 1), isUnsigned: true);
                    decimal v = (decimal)mag / (decimal)Math.Pow(10, scale);
                    return Values.FromDecimal(sign == 0 ? -v : v);
                }
            case 0x6E: case 0x3C: case 0x7A:
                {
                    int n = t == 0x6E ? (U8() > 0 ? U8() : 0) : (t == 0x3C ? 8 : 4);
                    type = new SqlType("money");
                    if (n == 0) return null;
                    long raw = n == 4 ? BitConverter.ToInt32(d, Pos) : ((long)BitConverter.ToInt32(d, Pos) << 32) | BitConverter.ToUInt32(d, Pos + 4);
                    Pos += n; return Values.FromDecimal(raw / 10000m);
                }
            case 0x6F: case 0x3D: case 0x3A:
                {
                    int n = t == 0x6F ? (U8() > 0 ? U8() : 0) : (t == 0x3D ? 8 : 4);
                    type = new SqlType("datetime");
                    if (n == 0) return null;
                    DateTime v;
                    if (n == 4) { v = new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, Pos)).AddMinutes(BitConverter.ToUInt16(d, Pos + 2)); }
                    else v = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, Pos)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, Pos + 4) * 10 / 3.0));
                    Pos += n; return Values.FromDate(v);
                }
            case 0x28: // DATE
                { type = new SqlType("date"); int n = U8(); if (n == 0) return null; var v = DateDays(); return Values.FromDate(v); }
            case 0x29: case 0x2A: case 0x2B: // TIME, DATETIME2, DATETIMEOFFSET
                {
                    int scale = U8(), n = U8();
                    type = new SqlType(t == 0x29 ? "time" : "datetime");
                    if (n == 0) return null;
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long ticks = 0;
                    for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | d[Pos + i];
                    Pos += tl;
                    ticks *= (long)Math.Pow(10, 7 - scale);
                    if (t == 0x29) return new TimeSpan(ticks).ToString(@"hh\:mm\:ss\.fffffff");
                    var day = DateDays();
                    if (t == 0x2B) Pos += 2;
                    return Values.FromDate(day.AddTicks(ticks));
                }
            case 0x24:
                { U8(); type = new SqlType("uniqueidentifier"); int n = U8(); if (n == 0) return null; return new Guid(Bytes(16)).ToString().ToUpperInvariant(); }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                {
                    int max = U16(); Pos += 5;
                    bool uni = t == 0xE7 || t == 0xEF;
                    type = new SqlType(t switch { 0xE7 => "nvarchar", 0xA7 => "varchar", 0xEF => "nchar", _ => "char" }, max == 0xFFFF ? -1 : (uni ? max / 2 : max));
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    if (b == null) return null;
                    return uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }
            case 0xA5: case 0xAD:
                {
                    int max = U16();
                    type = new SqlType("varbinary", max == 0xFFFF ? -1 : max);
                    if (max == 0xFFFF) return Plp();
                    int n = U16(); return n == 0xFFFF ? null : Bytes(n);
                }
            case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    I32(); if (t != 0x22) Pos += 5;
                    type = new SqlType(t == 0x63 ? "ntext" : t == 0x23 ? "text" : "image", -1);
                    int n = I32(); if (n == -1) return null;
                    var b = Bytes(n);
                    return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Encoding.Latin1.GetString(b) : b;
                }
            case 0xF1: // XML
                {
                    if (U8() != 0) { Str(U8()); Str(U8()); Str(U16()); }
                    type = new SqlType("xml", -1);
                    var b = Plp(); return b == null ? null : Encoding.Unicode.GetString(b);
                }
            default: throw new SqlError(8016, 16, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x" + t.ToString("X2") + " is not supported.");
        }
    }

    DateTime DateDays() { int days = d[Pos] | d[Pos + 1] << 8 | d[Pos + 2] << 16; Pos += 3; return new DateTime(1, 1, 1).AddDays(days); }
}

/// <summary>Builds the token stream of one response.</summary>
class TokenWriter
{
    readonly MemoryStream ms = new();
    readonly List<long> donePositions = new();
    public byte[] ToArray() => ms.ToArray();
    void U8(int v) => ms.WriteByte((byte)v);
    void U16(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
    void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    void BVarChar(string s) { s ??= ""; U8(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { s ??= ""; U16(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }

    public void Token(int tok, byte[] body) { U8(tok); U16(body.Length); ms.Write(body); }

    public void EnvChange(int type, string nv, string ov)
    {
        var b = new MemoryStream();
        b.WriteByte((byte)type);
        b.WriteByte((byte)nv.Length); b.Write(Encoding.Unicode.GetBytes(nv));
        b.WriteByte((byte)ov.Length); b.Write(Encoding.Unicode.GetBytes(ov));
        Token(0xE3, b.ToArray());
    }

    public void EnvChangeBytes(int type, byte[] nv, byte[] ov)
    {
        var b = new MemoryStream();
        b.WriteByte((byte)type);
        b.WriteByte((byte)nv.Length); b.Write(nv);
        b.WriteByte((byte)ov.Length); b.Write(ov);
        Token(0xE3, b.ToArray());
    }

    public void Error(int number, int cls, string msg, string proc = "", int line = 1) => Message(0xAA, number, cls, msg, proc, line);
    public void Info(int number, string msg, string proc = "", int line = 1) => Message(0xAB, number, 0, msg, proc, line);

    void Message(int tok, int number, int cls, string msg, string proc, int line)
    {
        var b = new MemoryStream();
        b.Write(BitConverter.GetBytes(number));
        b.WriteByte(1); b.WriteByte((byte)cls);
        msg ??= "";
        b.Write(BitConverter.GetBytes((ushort)msg.Length)); b.Write(Encoding.Unicode.GetBytes(msg));
        // Every error and info message names its server as the fixed "STUB", where SQL Server
        // sends its own server name.
        var srv = "STUB"; b.WriteByte((byte)srv.Length); b.Write(Encoding.Unicode.GetBytes(srv));
        proc ??= ""; b.WriteByte((byte)proc.Length); b.Write(Encoding.Unicode.GetBytes(proc));
        b.Write(BitConverter.GetBytes(line));
        Token(tok, b.ToArray());
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(int status, int curCmd, long count, bool hasCount, int token = 0xFD)
    {
        donePositions.Add(ms.Position);
        U8(token); U16(status | (hasCount ? 0x10 : 0)); U16(curCmd); ms.Write(BitConverter.GetBytes(count));
    }

    /// <summary>Sets DONE_MORE on every DONE token except the last.</summary>
    public void FixDoneMore()
    {
        var buf = ms.GetBuffer();
        for (int i = 0; i < donePositions.Count - 1; i++) buf[donePositions[i] + 1] |= 1;
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ReturnValue(int ordinal, string name, SqlType t, object v)
    {
        U8(0xAC); U16(ordinal); BVarChar(name); U8(1);
        I32(0); U16(0x09);
        TypeInfo(t);
        Value(t, v);
    }

    public void Result(ResultSet rs, bool browse = false)
    {
        // The client reads a NOT NULL column in the fixed-length form of its type.
        var fix = rs.Columns.Select((c, i) => !c.Nullable && Fixed(c.Type) != 0 && rs.Rows.All(r => r[i] != null)).ToArray();
        U8(0x81); U16(rs.Columns.Count);
        for (int i = 0; i < rs.Columns.Count; i++)
        {
            var c = rs.Columns[i];
            I32(0);
            U16((fix[i] || (!c.Nullable && Fixed(c.Type) == 0 && rs.Rows.All(r => r[i] != null)) ? 0 : 1) | 0x08 | (c.Identity ? 0x10 : 0));
            if (fix[i]) U8(Fixed(c.Type)); else TypeInfo(c.Type);
            BVarChar(c.Name);
        }
        if (browse) BrowseInfo(rs);
        foreach (var row in rs.Rows)
        {
            U8(0xD1);
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                if (!fix[i]) { Value(rs.Columns[i].Type, row[i]); continue; }
                var p = ms.Position;
                Value(rs.Columns[i].Type, row[i]);
                // drop the length byte that the nullable form carries
                var buf = ms.GetBuffer(); int n = (int)(ms.Position - p - 1);
                Array.Copy(buf, p + 1, buf, p, n); ms.SetLength(ms.Position - 1); ms.Position = ms.Length;
            }
        }
    }

    /// <summary>TABNAME and COLINFO: the base table and key columns, which the client reads for CommandBehavior.KeyInfo.</summary>
    void BrowseInfo(ResultSet rs)
    {
        var tables = rs.Columns.Where(c => c.Table != null).Select(c => c.Table).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        var tn = new MemoryStream();
        // Every table is reported in the fixed schema "dbo" here, whereas SQL Server sends the
        // schema the table actually belongs to.
        foreach (var t in tables) { tn.WriteByte(2); foreach (var part in new[] { "dbo", t }) { tn.Write(BitConverter.GetBytes((ushort)part.Length)); tn.Write(Encoding.Unicode.GetBytes(part)); } }
        Token(0xA4, tn.ToArray());
        var ci = new MemoryStream();
        for (int i = 0; i < rs.Columns.Count; i++)
        {
            var c = rs.Columns[i];
            int tix = c.Table == null ? 0 : tables.FindIndex(x => x.Equals(c.Table, StringComparison.OrdinalIgnoreCase)) + 1;
            ci.WriteByte((byte)(i + 1)); ci.WriteByte((byte)tix);
            ci.WriteByte((byte)((tix == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0)));
        }
        Token(0xA5, ci.ToArray());
    }

    /// <summary>Wire type for an engine type: strings travel as nvarchar, dates as datetime, money as decimal.</summary>
    public static int Wire(SqlType t) => t.Name switch
    {
        "int" or "bigint" or "smallint" or "tinyint" => 0x26,
        "bit" => 0x68,
        "float" or "real" => 0x6D,
        "decimal" or "numeric" or "money" or "smallmoney" => 0x6A,
        "datetime" or "smalldatetime" or "date" or "datetime2" or "datetimeoffset" => 0x6F,
        "uniqueidentifier" => 0x24,
        "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => 0xA5,
        _ => 0xE7,
    };

    static int Fixed(SqlType t) => Wire(t) switch
    {
        0x26 => IntSize(t.Name) switch { 1 => 0x30, 2 => 0x34, 8 => 0x7F, _ => 0x38 },
        0x68 => 0x32, 0x6D => t.Name == "real" ? 0x3B : 0x3E, 0x6F => 0x3D, _ => 0,
    };

    static int IntSize(string n) => n switch { "bigint" => 8, "smallint" => 2, "tinyint" => 1, _ => 4 };
    static (int, int) Dec(SqlType t) => t.Name.EndsWith("money") ? (19, 4) : (t.Precision == 0 ? 18 : t.Precision, t.Scale);

    void TypeInfo(SqlType t)
    {
        int w = Wire(t);
        U8(w);
        switch (w)
        {
            case 0x26: U8(IntSize(t.Name)); break;
            case 0x68: U8(1); break;
            case 0x6D: U8(t.Name == "real" ? 4 : 8); break;
            case 0x6A: { var (p, s) = Dec(t); U8(17); U8(p); U8(s); break; }
            case 0x6F: U8(8); break;
            case 0x24: U8(16); break;
            case 0xA5: U16(t.Length < 0 || t.Length > 8000 || t.Name == "image" ? 0xFFFF : Math.Max(t.Length, 1)); break;
            default:
                U16(t.Length < 0 || t.Length > 4000 || t.Name is "ntext" or "text" or "xml" or "sql_variant" ? 0xFFFF : Math.Max(t.Length, 1) * 2);
                ms.Write(TdsConnection.Collation);
                break;
        }
    }

    void Value(SqlType t, object v)
    {
        int w = Wire(t);
        bool plp = (w == 0xE7 && (t.Length < 0 || t.Length > 4000 || t.Name is "ntext" or "text" or "xml" or "sql_variant"))
                   || (w == 0xA5 && (t.Length < 0 || t.Length > 8000 || t.Name == "image"));
        if (v == null)
        {
            if (plp) ms.Write(BitConverter.GetBytes(ulong.MaxValue));
            else if (w == 0xE7 || w == 0xA5) U16(0xFFFF);
            else U8(0);
            return;
        }
        switch (w)
        {
            case 0x26:
                {
                    int n = IntSize(t.Name); long l = Values.ToLong(v);
                    U8(n); ms.Write(BitConverter.GetBytes(l), 0, n); break;
                }
            case 0x68: U8(1); U8(Values.ToBool(v) ? 1 : 0); break;
            case 0x6D:
                if (t.Name == "real") { U8(4); ms.Write(BitConverter.GetBytes((float)Values.ToDouble(v))); }
                else { U8(8); ms.Write(BitConverter.GetBytes(Values.ToDouble(v))); }
                break;
            case 0x6A:
                {
                    var (p, s) = Dec(t);
                    decimal m = Math.Round(Values.ToDecimal(v), s, MidpointRounding.AwayFromZero);
                    var big = new System.Numerics.BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, s));
                    var bytes = new byte[16]; var raw = big.ToByteArray(isUnsigned: true);
                    Array.Copy(raw, bytes, Math.Min(16, raw.Length));
                    U8(17); U8(m < 0 ? 0 : 1); ms.Write(bytes); break;
                }
            case 0x6F:
                {
                    var dt = Values.ToDate(v);
                    var b = new DateTime(1900, 1, 1);
                    int days = (int)Math.Floor((dt - b).TotalDays);
                    var tod = dt - b.AddDays(days);
                    U8(8); I32(days); ms.Write(BitConverter.GetBytes((uint)Math.Round(tod.Ticks / (TimeSpan.TicksPerMillisecond * 10 / 3.0)))); break;
                }
            case 0x24: U8(16); ms.Write(Values.ToGuid(v).ToByteArray()); break;
            default:
                {
                    byte[] b = w == 0xA5 ? Values.ToBytes(v) : Encoding.Unicode.GetBytes(Values.ToStr(v));
                    if (!plp)
                    {
                        int max = w == 0xA5 ? Math.Max(t.Length, 1) : Math.Max(t.Length, 1) * 2;
                        if (b.Length > max) Array.Resize(ref b, max);
                        U16(b.Length); ms.Write(b); break;
                    }
                    ms.Write(BitConverter.GetBytes((ulong)b.Length));
                    if (b.Length > 0) { I32(b.Length); ms.Write(b); }
                    I32(0); break;
                }
        }
    }
}
