// Stand-in for SQL Server's query processor: runs T-SQL batches, procedures, functions and triggers on SQLite.
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLitePCL;

namespace SqlServerStub;

/// <summary>
/// Executes parsed T-SQL statements by translating queries and expressions into SQLite SQL, which
/// it runs on one SQLite connection per session. The statement tree is walked in C# for control
/// flow. RunBatch, RunLoadBatch and RunRpc each start a depth-0 Frame and run statements through
/// RunList, Run and Exec. Errors go through Report, which writes to Out or, when Out is null,
/// collects errors of class above 10 into the load list. Variables, table-variable names and the
/// caught error live in a Frame. Transaction count, temp tables, cursors, savepoints and SET flags
/// live on the Session and last across batches until Reset.
/// </summary>
class Var { public SqlType Type; public object Value; public string Table; }

enum Flow { Normal, Break, Continue, Return }

/// <summary>One scope: a batch, a procedure, a function or a trigger body.</summary>
class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> TableMap = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<string> Owned = new();
    public int RowCount, LastError, Depth;
    public object ScopeIdentity, ReturnValue;
    public SqlError CaughtError;
    public string Proc = "";
    public Frame(int depth, string proc = "") { Depth = depth; Proc = proc; }
    public Var Var(string name) => Vars.TryGetValue(name, out var v) ? v : throw new SqlError(137, 15, "Must declare the scalar variable \"" + name + "\".");
    public string TableVar(string name) => Vars.TryGetValue(name, out var v) && v.Table != null ? v.Table : throw new SqlError(1087, 15, "Must declare the table variable \"" + name + "\".");
}

class Cursor { public List<object[]> Rows; public int Pos = -1; public SelectStatement Select; }

partial class Session
{
    static int nextSpid = 51;
    static long tranSeq;
    public static string DbPath;
    public readonly int Spid = Interlocked.Increment(ref nextSpid);
    public string User = "sa", Database = Catalog.Database;
    public TokenWriter Out;
    readonly SqliteConnection conn;
    readonly sqlite3 db;
    public readonly Dictionary<string, TableInfo> TempTables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, int> SysVersions = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Cursor> cursors = new(StringComparer.OrdinalIgnoreCase);
    public int TranCount, FetchStatus = -1;
    public bool NoCount, FmtOnly, Browse;
    public object LastIdentity;
    public SqlError PendingError;
    int tryDepth, tempSeq;
    byte[] tranId = new byte[8];
    readonly Stack<List<ResultSet>> captures = new();
    string identityInsert;
    bool inRpc;

    public Session()
    {
        conn = new SqliteConnection("Data Source=" + DbPath + ";Pooling=False");
        conn.Open();
        db = conn.Handle;
        raw.sqlite3_db_config(db, raw.SQLITE_DBCONFIG_DQS_DML, 0, out _); // no "double-quoted" string literals
        raw.sqlite3_db_config(db, raw.SQLITE_DBCONFIG_DQS_DDL, 0, out _);
        // SQL Server's default lock timeout waits without limit. Here a blocked statement waits 10
        // seconds and then fails, which MapError turns into error 1222.
        Exec("PRAGMA busy_timeout = 10000");
        Exec("PRAGMA legacy_alter_table = ON");
        Exec("PRAGMA case_sensitive_like = OFF");
        Functions.Register(this, conn);
    }

    public void Close() { try { if (TranCount > 0) Exec("ROLLBACK"); } catch { } conn.Dispose(); }

    // ---------------- SQLite access ----------------

    /// <summary>Runs SQLite SQL; returns the rows (when wanted) and the result column names.</summary>
    public List<object[]> Query(string sql, IList<object> args, out string[] names, out (string table, string column)[] origins)
    {
        PendingError = null;
        if (raw.sqlite3_prepare_v2(db, sql, out var st) != raw.SQLITE_OK) throw Fail(sql);
        try
        {
            // an open transaction takes the write lock at its first write, as SQL Server locks what it writes, not at BEGIN TRANSACTION
            if (TranCount > 0 && raw.sqlite3_get_autocommit(db) != 0 && raw.sqlite3_stmt_readonly(st) == 0 && raw.sqlite3_exec(db, "BEGIN IMMEDIATE") != raw.SQLITE_OK) throw Fail(sql);
            int np = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= np; i++)
            {
                var pn = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                int idx = pn != null && pn.StartsWith("?") ? int.Parse(pn[1..]) : i;
                object v = args != null && idx - 1 < args.Count ? args[idx - 1] : null;
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case long l: raw.sqlite3_bind_int64(st, i, l); break;
                    case int n: raw.sqlite3_bind_int64(st, i, n); break;
                    case double d: raw.sqlite3_bind_double(st, i, d); break;
                    case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                    default: raw.sqlite3_bind_text(st, i, Values.ToStr(v)); break;
                }
            }
            int nc = raw.sqlite3_column_count(st);
            names = new string[nc]; origins = new (string, string)[nc];
            for (int i = 0; i < nc; i++)
            {
                names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                origins[i] = (raw.sqlite3_column_table_name(st, i).utf8_to_string(), raw.sqlite3_column_origin_name(st, i).utf8_to_string());
            }
            var rows = new List<object[]>();
            while (true)
            {
                int rc = raw.sqlite3_step(st);
                if (rc == raw.SQLITE_DONE) break;
                if (rc != raw.SQLITE_ROW) throw Fail(sql);
                var row = new object[nc];
                for (int i = 0; i < nc; i++)
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => null,
                    };
                rows.Add(row);
            }
            return rows;
        }
        finally { raw.sqlite3_finalize(st); }
    }

    public int Exec(string sql, IList<object> args = null)
    {
        Query(sql, args, out _, out _);
        return raw.sqlite3_changes(db);
    }

    public object Scalar(string sql, IList<object> args = null)
    {
        var rows = Query(sql, args, out _, out _);
        return rows.Count > 0 && rows[0].Length > 0 ? rows[0][0] : null;
    }

    Exception Fail(string sql)
    {
        if (PendingError != null) { var p = PendingError; PendingError = null; return p; }
        var msg = raw.sqlite3_errmsg(db).utf8_to_string();
        int code = raw.sqlite3_extended_errcode(db);
        if (Environment.GetEnvironmentVariable("SQLSTUB_DEBUG") != null) Console.Error.WriteLine("SQLite: " + msg + "\n  in: " + sql);
        return MapError(msg, code);
    }

    static SqlError MapError(string msg, int code)
    {
        string Tail(string prefix) => msg[(msg.IndexOf(prefix) + prefix.Length)..].Trim();
        if (msg.StartsWith("no such table:")) return new SqlError(208, 16, "Invalid object name '" + Names.Last(Tail("no such table:")) + "'.");
        if (msg.StartsWith("no such column:")) return new SqlError(207, 16, "Invalid column name '" + Names.Last(Tail("no such column:")) + "'.");
        if (msg.StartsWith("ambiguous column name:")) return new SqlError(209, 16, "Ambiguous column name '" + Names.Last(Tail("ambiguous column name:")) + "'.");
        if (msg.StartsWith("UNIQUE constraint failed:") || msg.StartsWith("PRIMARY KEY"))
        {
            var tc = Tail("failed:").Split(',')[0].Trim().Split('.');
            TableInfo t; lock (Catalog.Lock) Catalog.Tables.TryGetValue(tc[0], out t);
            if (t != null && !t.PkCols.Contains(tc[^1], StringComparer.OrdinalIgnoreCase))
                return new SqlError(2627, 14, "Violation of UNIQUE KEY constraint 'UQ__" + tc[0] + "'. Cannot insert duplicate key in object 'dbo." + tc[0] + "'.");
            return new SqlError(2627, 14, "Violation of PRIMARY KEY constraint '" + (t?.PkName ?? "PK_" + tc[0]) + "'. Cannot insert duplicate key in object 'dbo." + tc[0] + "'.");
        }
        if (msg.StartsWith("NOT NULL constraint failed:"))
        {
            var tc = Tail("failed:").Split('.');
            return new SqlError(515, 16, "Cannot insert the value NULL into column '" + tc[^1] + "', table '" + Catalog.Database + ".dbo." + tc[0] + "'; column does not allow nulls. INSERT fails.");
        }
        if (msg.StartsWith("no such function:")) return new SqlError(195, 15, "'" + Tail("no such function:") + "' is not a recognized built-in function name.");
        if (msg.Contains("already exists")) return new SqlError(2714, 16, "There is already an object named '" + msg.Split(' ').Skip(1).FirstOrDefault()?.Trim('"') + "' in the database.");
        if (code == raw.SQLITE_BUSY || msg.Contains("locked")) return new SqlError(1222, 16, "Lock request time out period exceeded.");
        // Any SQLite error with no mapping above comes out as error 50000, class 16, with SQLite's
        // own message text, where SQL Server would give its specific error number.
        return new SqlError(50000, 16, msg);
    }

    /// <summary>Next IDENTITY value of a table (the default of its identity column).</summary>
    public long NextIdentity(string table)
    {
        TableInfo t;
        if (!TempTables.TryGetValue(table, out t)) lock (Catalog.Lock) Catalog.Tables.TryGetValue(table, out t);
        if (t == null) throw new SqlError(208, 16, "Invalid object name '" + table + "'.");
        lock (Catalog.Lock)
        {
            t.IdentLast = t.IdentUsed ? t.IdentLast + t.IdentIncr : t.IdentSeed;
            t.IdentUsed = true;
            LastIdentity = t.IdentLast;
            return t.IdentLast;
        }
    }

    // ---------------- requests ----------------

    static TSql160Parser Parser => new(true);

    public static TSqlScript Parse(string text)
    {
        var script = (TSqlScript)Parser.Parse(new StringReader(text), out var errors);
        if (errors.Count > 0) throw new SqlError(102, 15, errors[0].Message.TrimEnd('.') + ".") { State = 1 };
        return script;
    }

    public void RunBatch(string text)
    {
        var f = new Frame(0);
        try { RunScript(text, f); }
        catch (SqlError e) { Report(e); }
        catch (Exception ex) { Report(Internal(ex)); }
        DropTvfs();
        Out.Done(0, 0, 0, false);
    }

    /// <summary>Runs one batch of a load file; returns the errors it raised.</summary>
    public List<SqlError> RunLoadBatch(string text)
    {
        loadErrors = new List<SqlError>();
        Out = null;
        try { RunScript(text, new Frame(0)); }
        catch (SqlError e) { loadErrors.Add(e); }
        catch (Exception ex) { loadErrors.Add(Internal(ex)); }
        var r = loadErrors; loadErrors = null;
        return r;
    }

    List<SqlError> loadErrors;

    void RunScript(string text, Frame f)
    {
        foreach (var b in Parse(text).Batches) RunList(b.Statements, f);
    }

    public void RunRpc(string proc, List<RpcParam> args)
    {
        inRpc = true;
        var f = new Frame(0);
        int status = 0;
        var outs = new List<(int ordinal, RpcParam p, SqlType type, object value)>();
        try
        {
            string name;
            lock (Catalog.Lock) name = Catalog.Modules.ContainsKey(proc) ? proc : Names.Last(proc);
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var stmt = Values.ToStr(args.Count > 0 ? args[0].Value : null) ?? "";
                var decl = args.Count > 1 ? Values.ToStr(args[1].Value) : null;
                var rest = args.Skip(2).ToList();
                var types = ExecuteSql(stmt, decl, rest.Select(a => new Arg(a.Name, a.Value, a.Output, a.Type)).ToList(), f, out var vals);
                for (int i = 0; i < rest.Count; i++) if (rest[i].Output) outs.Add((i + 2, rest[i], types[i], vals[i]));
            }
            else
            {
                var list = args.Select(a => new Arg(a.Name, a.Value, a.Output, a.Type)).ToList();
                status = CallProc(name, list, f, out var vals, out var types);
                for (int i = 0; i < args.Count; i++) if (args[i].Output) outs.Add((i, args[i], types[i] ?? args[i].Type, vals[i]));
            }
        }
        catch (SqlError e) { Report(e); status = -6; }
        catch (Exception ex) { Report(Internal(ex)); status = -6; }
        finally { inRpc = false; DropTvfs(); }
        Out.ReturnStatus(status);
        foreach (var o in outs) Out.ReturnValue(o.ordinal, o.p.Name, o.type ?? o.p.Type, Values.Coerce(o.value, o.type ?? o.p.Type));
        Out.Done(0, 0, 0, false, 0xFE);
    }

    void DropTvfs() { foreach (var t in tvfTemps) DropTemp(t); tvfTemps.Clear(); }

    public void Reset()
    {
        if (TranCount > 0) RollbackTran();
        foreach (var t in TempTables.Keys.ToList()) DropTemp(t);
        NoCount = FmtOnly = Browse = false; identityInsert = null; cursors.Clear();
    }

    // ---------------- transactions ----------------

    void TranEnv(int type, bool begin)
    {
        if (begin) tranId = BitConverter.GetBytes(Interlocked.Increment(ref tranSeq));
        if (Out == null) return;
        if (begin) Out.EnvChangeBytes(type, tranId, new byte[0]); else Out.EnvChangeBytes(type, new byte[0], tranId);
    }

    public void BeginTran()
    {
        if (TranCount == 0) TranEnv(8, true);
        TranCount++;
    }

    public void CommitTran()
    {
        if (TranCount == 0) throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount == 0) { if (raw.sqlite3_get_autocommit(db) == 0) Exec("COMMIT"); TranEnv(9, false); }
    }

    public void RollbackTran(string savepoint = null)
    {
        if (TranCount == 0) throw new SqlError(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (savepoint != null) { Exec("ROLLBACK TO " + Names.Q(savepoint)); return; }
        TranCount = 0;
        if (raw.sqlite3_get_autocommit(db) == 0) Exec("ROLLBACK");
        TranEnv(10, false);
        // objects created in the transaction are gone
        SysVersions.Clear();
        var temps = Query("SELECT name FROM sqlite_temp_master WHERE type = 'table'", null, out _, out _).Select(r => (string)r[0]).ToHashSet(StringComparer.OrdinalIgnoreCase);
        foreach (var t in TempTables.Keys.Where(k => !temps.Contains(k)).ToList()) TempTables.Remove(t);
        var mains = Query("SELECT name FROM sqlite_master WHERE type = 'table'", null, out _, out _).Select(r => (string)r[0]).ToHashSet(StringComparer.OrdinalIgnoreCase);
        lock (Catalog.Lock) foreach (var t in Catalog.Tables.Keys.Where(k => !mains.Contains(k)).ToList()) Catalog.Tables.Remove(t);
        Catalog.Changed();
    }

    // ---------------- output ----------------

    /// <summary>A fault of the stand-in itself, reported to the client as an error instead of dropping the connection.</summary>
    static SqlError Internal(Exception ex)
    {
        Console.Error.WriteLine("internal error: " + ex);
        return new SqlError(50000, 16, "SQL Server stand-in: " + ex.GetType().Name + ": " + ex.Message);
    }

    void Report(SqlError e)
    {
        if (Out == null) { if (e.Class > 10) loadErrors?.Add(e); return; }
        if (e.Class <= 10) Out.Info(e.Number, e.Message, e.Proc); else Out.Error(e.Number, e.Class, e.Message, e.Proc);
    }

    void Done(Frame f, long count, bool hasCount, int cmd, bool error = false)
    {
        if (captures.Count > 0 || Out == null) return;
        Out.Done(error ? 2 : 0, cmd, count, hasCount && !NoCount, f.Depth > 0 || inRpc ? 0xFF : 0xFD);
    }

    void Send(ResultSet rs, Frame f)
    {
        if (captures.Count > 0) { captures.Peek().Add(rs); return; }
        if (Out == null) return;
        if (FmtOnly) rs.Rows.Clear();
        Out.Result(rs, Browse);
        Done(f, rs.Rows.Count, true, 0xC1);
    }

    // ---------------- statements ----------------

    public Flow RunList(IEnumerable<TSqlStatement> list, Frame f)
    {
        foreach (var st in list)
        {
            var r = Run(st, f);
            if (r != Flow.Normal) return r;
        }
        return Flow.Normal;
    }

    Flow Run(TSqlStatement st, Frame f)
    {
        try
        {
            Flow r;
            try { r = Exec(st, f); }
            catch (Exception ex) when (ex is not SqlError) { throw Internal(ex); }
            if (st is not IfStatement && st is not BeginEndBlockStatement && st is not TryCatchStatement && st is not WhileStatement) f.LastError = 0;
            return r;
        }
        catch (SqlError e)
        {
            if (string.IsNullOrEmpty(e.Proc)) e.Proc = f.Proc;
            if (tryDepth > 0 && e.Class > 10) throw;
            Report(e);
            f.LastError = e.Number;
            if (e.Class > 10) Done(f, 0, false, 0, true);
            return Flow.Normal;
        }
    }

    Flow Exec(TSqlStatement st, Frame f)
    {
        if (FmtOnly && st is InsertStatement or UpdateStatement or DeleteStatement or ProcedureStatementBody or ViewStatementBody or FunctionStatementBody or TriggerStatementBody or CreateTableStatement or AlterTableStatement or DropObjectsStatement) return Flow.Normal;
        switch (st)
        {
            case SelectStatement sel: ExecSelect(sel, f); return Flow.Normal;
            case InsertStatement ins: ExecInsert(ins, f); return Flow.Normal;
            case UpdateStatement upd: ExecUpdate(upd, f); return Flow.Normal;
            case DeleteStatement del: ExecDelete(del, f); return Flow.Normal;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    if (d.DataType is SqlDataTypeReference { SqlDataTypeOption: SqlDataTypeOption.Cursor }) continue;
                    var t = SqlType.From(d.DataType);
                    f.Vars[d.VariableName.Value] = new Var { Type = t, Value = d.Value == null ? null : Values.Coerce(Eval(d.Value, f), t) };
                }
                return Flow.Normal;
            case DeclareTableVariableStatement dt:
                {
                    var name = dt.Body.VariableName.Value;
                    var t = BuildTable(dt.Body.Definition, name + "#" + (++tempSeq));
                    CreateTable(t, true);
                    f.Vars[name] = new Var { Table = t.Name };
                    f.Owned.Add(t.Name);
                    return Flow.Normal;
                }
            case SetVariableStatement sv: SetVariable(sv, f); return Flow.Normal;
            case IfStatement ifs:
                if (Test(ifs.Predicate, f)) return Run(ifs.ThenStatement, f);
                return ifs.ElseStatement != null ? Run(ifs.ElseStatement, f) : Flow.Normal;
            case WhileStatement ws:
                while (Test(ws.Predicate, f))
                {
                    var r = Run(ws.Statement, f);
                    if (r == Flow.Break) break;
                    if (r == Flow.Return) return r;
                }
                return Flow.Normal;
            case BeginEndBlockStatement be: return RunList(be.StatementList.Statements, f);
            case TryCatchStatement tc:
                {
                    tryDepth++;
                    try { return RunList(tc.TryStatements.Statements, f); }
                    catch (SqlError e) when (e.Class > 10)
                    {
                        tryDepth--;
                        if (string.IsNullOrEmpty(e.Proc)) e.Proc = f.Proc;
                        var saved = f.CaughtError;
                        f.CaughtError = e; f.LastError = e.Number;
                        try { return RunList(tc.CatchStatements.Statements, f); }
                        finally { f.CaughtError = saved; tryDepth++; }
                    }
                    finally { tryDepth--; }
                }
            case ReturnStatement rs:
                if (rs.Expression != null) f.ReturnValue = Eval(rs.Expression, f);
                return Flow.Return;
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case RaiseErrorStatement re: RaiseError(re, f); return Flow.Normal;
            case ThrowStatement th:
                if (th.ErrorNumber == null) throw f.CaughtError ?? new SqlError(10704, 16, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                // Unlike SQL Server, the error number is not checked to be 50000 or above.
                throw new SqlError((int)Values.ToLong(Eval(th.ErrorNumber, f)), 16, Values.ToStr(Eval(th.Message, f))) { State = (int)Values.ToLong(Eval(th.State, f)) };
            case PrintStatement ps:
                if (Out != null && captures.Count == 0) Out.Info(0, Values.ToStr(Eval(ps.Expression, f)) ?? "", f.Proc);
                return Flow.Normal;
            case ExecuteStatement ex: ExecExecute(ex.ExecuteSpecification, f); return Flow.Normal;
            // Only NOCOUNT, FMTONLY and NO_BROWSETABLE take effect. Other SET options such as
            // XACT_ABORT or ANSI_NULLS are accepted and ignored, unlike SQL Server, which applies
            // them.
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
                if ((ps.Options & SetOptions.FmtOnly) != 0) FmtOnly = ps.IsOn;
                if ((ps.Options & SetOptions.NoBrowsetable) != 0) Browse = ps.IsOn;
                return Flow.Normal;
            case SetIdentityInsertStatement si:
                identityInsert = si.IsOn ? si.Table.BaseIdentifier.Value : null;
                return Flow.Normal;
            case BeginTransactionStatement: BeginTran(); return Flow.Normal;
            case CommitTransactionStatement: CommitTran(); return Flow.Normal;
            case RollbackTransactionStatement rb:
                {
                    var n = rb.Name?.Identifier?.Value;
                    // A name that is not a recorded savepoint rolls back the whole transaction.
                    // SQL Server instead raises error 6401 unless the name is the outermost
                    // transaction's.
                    RollbackTran(n != null && savepoints.Contains(n) ? n : null);
                    return Flow.Normal;
                }
            case SaveTransactionStatement sv:
                { var n = sv.Name?.Identifier?.Value ?? "sp"; savepoints.Add(n); Exec("SAVEPOINT " + Names.Q(n)); return Flow.Normal; }
            case DeclareCursorStatement dc:
                // Cursor options such as SCROLL, STATIC or KEYSET are not read. Rows are fixed
                // once at OPEN, so later changes to the tables are never seen through the cursor.
                cursors[dc.Name.Value] = new Cursor { Select = dc.CursorDefinition.Select };
                return Flow.Normal;
            case OpenCursorStatement oc:
                {
                    var c = GetCursor(oc.Cursor);
                    var tr = new Translator(this, f);
                    var (sql, _) = tr.Select(c.Select);
                    c.Rows = Query(sql, tr.Args, out _, out _); c.Pos = -1;
                    return Flow.Normal;
                }
            case FetchCursorStatement fc:
                {
                    var c = GetCursor(fc.Cursor);
                    // The fetch orientation is not read, so FETCH PRIOR, FIRST, LAST, ABSOLUTE and
                    // RELATIVE all step forward one row as NEXT does. Fetching from a cursor that
                    // is not open sets FetchStatus to -1 here, where SQL Server raises an error.
                    c.Pos++;
                    if (c.Rows == null || c.Pos >= c.Rows.Count) { FetchStatus = -1; c.Pos = c.Rows?.Count ?? 0; return Flow.Normal; }
                    FetchStatus = 0;
                    for (int i = 0; i < fc.IntoVariables.Count; i++) { var v = f.Var(fc.IntoVariables[i].Name); v.Value = Values.Coerce(c.Rows[c.Pos][i], v.Type); }
                    return Flow.Normal;
                }
            case CloseCursorStatement cc: GetCursor(cc.Cursor).Rows = null; return Flow.Normal;
            case DeallocateCursorStatement dc: cursors.Remove(dc.Cursor.Name.Value); return Flow.Normal;
            case TruncateTableStatement tt:
                { var tr = new Translator(this, f); var (phys, _, _) = tr.Resolve(tt.TableName); Exec("DELETE FROM " + Names.Q(phys)); return Flow.Normal; }
            // These statements are accepted with no effect: SET ROWCOUNT does not limit rows,
            // WAITFOR returns at once, USE does not switch database, and the isolation level,
            // DBCC, SET TEXTSIZE and statistics settings do nothing. SQL Server acts on all of
            // them.
            case UseStatement: case SetTransactionIsolationLevelStatement: case SetTextSizeStatement: case SetCommandStatement: case DbccStatement:
            case SetRowCountStatement: case SetErrorLevelStatement: case WaitForStatement: case SetStatisticsStatement:
                return Flow.Normal;
            default: return ExecDdl(st, f);
        }
    }

    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);

    Cursor GetCursor(CursorId id) => cursors.TryGetValue(id.Name.Value, out var c) ? c : throw new SqlError(16916, 16, "A cursor with the name '" + id.Name.Value + "' does not exist.");

    /// <summary>Value of a scalar expression, through SQLite.</summary>
    public object Eval(ScalarExpression e, Frame f)
    {
        switch (e)
        {
            case null: return null;
            case VariableReference v: return f.Var(v.Name).Value;
            case StringLiteral s: return s.Value;
            case IntegerLiteral i when long.TryParse(i.Value, out var l): return l;
            case NullLiteral: return null;
        }
        var tr = new Translator(this, f);
        var x = tr.Expr(e);
        return Scalar("SELECT " + x.Sql, tr.Args);
    }

    bool Test(BooleanExpression b, Frame f)
    {
        var tr = new Translator(this, f);
        var sql = tr.Bool(b);
        return Values.ToLong(Scalar("SELECT CASE WHEN " + sql + " THEN 1 ELSE 0 END", tr.Args) ?? 0L) == 1;
    }

    void SetVariable(SetVariableStatement sv, Frame f)
    {
        var v = f.Var(sv.Variable.Name);
        var val = Eval(sv.Expression, f);
        v.Value = Values.Coerce(Combine(v, val, sv.AssignmentKind), v.Type);
    }

    static object Combine(Var v, object val, AssignmentKind kind)
    {
        if (kind == AssignmentKind.Equals) return val;
        if (v.Value == null || val == null) return null;
        if (kind == AssignmentKind.AddEquals && (v.Type?.IsString == true)) return Values.ToStr(v.Value) + Values.ToStr(val);
        double a = Values.ToDouble(v.Value), b = Values.ToDouble(val);
        return kind switch { AssignmentKind.AddEquals => a + b, AssignmentKind.SubtractEquals => a - b, AssignmentKind.MultiplyEquals => a * b, AssignmentKind.DivideEquals => v.Type?.IsInteger == true ? Math.Truncate(a / b) : a / b, AssignmentKind.ModEquals => a % b, _ => b };
    }

    void RaiseError(RaiseErrorStatement re, Frame f)
    {
        var first = Eval(re.FirstParameter, f);
        int sev = (int)Values.ToLong(Eval(re.SecondParameter, f) ?? 16L);
        int state = (int)Values.ToLong(Eval(re.ThirdParameter, f) ?? 1L);
        var args = re.OptionalParameters.Select(p => Eval(p, f)).ToList();
        int number = 50000; string msg;
        // A numeric message id gives fixed text rather than a lookup in sys.messages. The WITH
        // options LOG, NOWAIT and SETERROR are not read.
        if (first is long n) { number = (int)n; msg = "Error " + n + " raised."; }
        else msg = Format(Values.ToStr(first) ?? "", args);
        throw new SqlError(number, sev, msg) { State = state, Proc = f.Proc };
    }

    /// <summary>printf-style formatting as RAISERROR does it (%s, %d, %i, %u, %%).</summary>
    static string Format(string fmt, List<object> args)
    {
        var sb = new StringBuilder(); int a = 0;
        for (int i = 0; i < fmt.Length; i++)
        {
            if (fmt[i] != '%' || i + 1 >= fmt.Length) { sb.Append(fmt[i]); continue; }
            if (fmt[i + 1] == '%') { sb.Append('%'); i++; continue; }
            int j = i + 1;
            while (j < fmt.Length && "-+ #0123456789.lhI".Contains(fmt[j])) j++;
            if (j < fmt.Length && "sdiuxXo".Contains(fmt[j]))
            {
                var v = a < args.Count ? args[a++] : null;
                sb.Append(v == null ? "(null)" : Values.ToStr(v));
                i = j;
            }
            else sb.Append('%');
        }
        return sb.ToString();
    }

    // ---------------- SELECT ----------------

    void ExecSelect(SelectStatement sel, Frame f)
    {
        if (sel.Into != null) { SelectInto(sel, f); return; }
        var tr = new Translator(this, f);
        var (sql, cols) = tr.Select(sel);
        var rows = Query(sql, tr.Args, out var names, out var origins);
        if (tr.Assignments.Count > 0)
        {
            foreach (var row in rows)
                for (int i = 0; i < tr.Assignments.Count && i < row.Length; i++)
                {
                    var v = f.Var(tr.Assignments[i].var);
                    v.Value = Values.Coerce(Combine(v, row[i], tr.Assignments[i].kind), v.Type);
                }
            f.RowCount = rows.Count;
            return;
        }
        var rs = Describe(cols, names, origins, rows);
        f.RowCount = rows.Count;
        Send(rs, f);
    }

    /// <summary>Result metadata: the translator's column types, else the SQLite origin column, else the values' own kinds.</summary>
    ResultSet Describe(List<Column> cols, string[] names, (string table, string column)[] origins, List<object[]> rows)
    {
        var rs = new ResultSet { Rows = rows };
        bool useCols = cols != null && cols.Count == names.Length;
        for (int i = 0; i < names.Length; i++)
        {
            Column c = useCols ? cols[i].Clone() : null;
            if (c == null || c.Type == null)
            {
                var o = origins[i];
                TableInfo t = null;
                if (o.table != null) { if (!TempTables.TryGetValue(o.table, out t)) lock (Catalog.Lock) Catalog.Tables.TryGetValue(o.table, out t); }
                var oc = t?.Col(o.column ?? "");
                if (oc != null) { var keep = c?.Name; c = oc.Clone(); c.Name = keep ?? names[i]; }
                else
                {
                    c ??= new Column { Name = names[i] };
                    c.Type = FromValues(rows, i);
                }
            }
            if (!useCols) c.Name = names[i];
            if (c.Type.Name == "sysname") c.Type = SqlType.SysName;
            rs.Columns.Add(c);
        }
        if (!Browse || rs.Columns.Count == 0) foreach (var c in rs.Columns) c.Key = false;
        else
        {
            var tables = rs.Columns.Select(c => c.Table).Distinct().ToList();
            TableInfo t = null;
            if (tables.Count == 1 && tables[0] != null) lock (Catalog.Lock) Catalog.Tables.TryGetValue(tables[0], out t);
            foreach (var c in rs.Columns) c.Key = t != null && t.PkCols.Any(k => k.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
            if (t == null || t.PkCols.Count != rs.Columns.Count(c => c.Key)) foreach (var c in rs.Columns) c.Key = false;
        }
        return rs;
    }

    static SqlType FromValues(List<object[]> rows, int i)
    {
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        if (vals.Count == 0) return SqlType.Int;
        if (vals.All(v => v is long)) return vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
        if (vals.All(v => v is long || v is double)) return SqlType.Float;
        if (vals.All(v => v is byte[])) return SqlType.VarBinary;
        return SqlType.NVarCharMax;
    }

    void SelectInto(SelectStatement sel, Frame f)
    {
        var tr = new Translator(this, f);
        var (sql, cols) = tr.Select(sel);
        var name = sel.Into.BaseIdentifier.Value;
        bool temp = name.StartsWith("#");
        var t = new TableInfo { Name = name };
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var c in cols)
        {
            // SQL Server rejects SELECT INTO when a column is unnamed or its name repeats. Here
            // such a column is named Column plus its position; for example, a nameless third
            // column becomes Column3.
            var n = c.Name == "" || !names.Add(c.Name) ? "Column" + (t.Columns.Count + 1) : c.Name;
            // Every new column is nullable and no IDENTITY is carried over. SQL Server's SELECT
            // INTO keeps the source column's nullability and IDENTITY property.
            t.Columns.Add(new Column { Name = n, Type = c.Type ?? SqlType.NVarCharMax, Nullable = true, Table = name });
        }
        CreateTable(t, temp);
        if (temp && f.Depth > 0) f.Owned.Add(name);
        f.RowCount = Exec("INSERT INTO " + Names.Q(name) + " " + sql, tr.Args);
        Done(f, f.RowCount, true, 0xC3);
    }
}
