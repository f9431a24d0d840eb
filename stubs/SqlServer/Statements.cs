// Stand-in for SQL Server's DML, DDL, EXEC and system procedures, run on SQLite.
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub;

record Arg(string Name, object Value, bool Output, SqlType Type = null, bool IsDefault = false);

partial class Session
{
    static string Q(string id) => Names.Q(id);
    readonly List<string> tvfTemps = new();

    // ---------------- INSERT / UPDATE / DELETE ----------------

    (string phys, List<Column> cols, TableInfo table, string exposed) Target(TableReference target, Translator tr, Frame f)
    {
        switch (target)
        {
            case NamedTableReference n:
                {
                    var (phys, cols, table) = tr.Resolve(n.SchemaObject);
                    return (phys, cols, table, n.SchemaObject.BaseIdentifier.Value);
                }
            case VariableTableReference v:
                {
                    var phys = f.TableVar(v.Variable.Name);
                    return (phys, TempTables[phys].Columns, TempTables[phys], v.Variable.Name);
                }
            default: throw new SqlError(102, 15, "Unsupported target " + target.GetType().Name);
        }
    }

    static bool NeedsCoerce(SqlType t) => t != null && (t.IsDate || t.Name is "bit" or "uniqueidentifier" or "decimal" or "numeric" or "money");
    static string CoerceSql(string sql, SqlType t, SqlType src) => NeedsCoerce(t) ? "__cast(" + sql + ", '" + t + "', NULL, '" + (src?.ToString() ?? "") + "', 0)" : sql;

    void ExecInsert(InsertStatement ins, Frame f)
    {
        var spec = ins.InsertSpecification;
        var tr = new Translator(this, f);
        var with = new StringBuilder();
        tr.PushWith(ins.WithCtesAndXmlNamespaces, with);
        var (phys, cols, table, _) = Target(spec.Target, tr, f);
        bool idIns = identityInsert != null && table != null && identityInsert.Equals(table.Name, StringComparison.OrdinalIgnoreCase);
        var target = spec.Columns.Count > 0
            ? spec.Columns.Select(c => { var n = c.MultiPartIdentifier.Identifiers[^1].Value; return cols.FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, 16, "Invalid column name '" + n + "'."); }).ToList()
            : cols.Where(c => !c.Identity).ToList();
        var trig = table == null ? new List<Module>() : Triggers(table.Name, "INSERT");
        long before = trig.Count > 0 ? Values.ToLong(Scalar("SELECT ifnull(max(rowid),0) FROM " + Q(phys)) ?? 0L) : 0;
        object lastBefore = LastIdentity;
        LastIdentity = null;
        int count = 0;
        string head = "INSERT INTO " + Q(phys);
        string ColList(IEnumerable<Column> cs) => " (" + string.Join(", ", cs.Select(c => Q(c.Name))) + ")";
        switch (spec.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues:
                count = Exec(head + " DEFAULT VALUES");
                break;
            case ValuesInsertSource v:
                foreach (var row in v.RowValues)
                {
                    var rtr = new Translator(this, f);
                    var use = new List<Column>(); var vals = new List<string>();
                    for (int i = 0; i < row.ColumnValues.Count && i < target.Count; i++)
                    {
                        if (row.ColumnValues[i] is DefaultLiteral) continue;
                        var e = rtr.Expr(row.ColumnValues[i]);
                        use.Add(target[i]); vals.Add(CoerceSql(e.Sql, target[i].Type, e.Type));
                    }
                    if (row.ColumnValues.Count != target.Count) throw new SqlError(110, 15, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    count += use.Count == 0 ? Exec(head + " DEFAULT VALUES") : Exec(head + ColList(use) + " VALUES (" + string.Join(", ", vals) + ")", rtr.Args);
                }
                break;
            case SelectInsertSource s:
                {
                    var (q, _) = tr.Query(s.Select, false);
                    count = Exec(with + head + ColList(target) + " " + q, tr.Args);
                    break;
                }
            case ExecuteInsertSource e:
                {
                    var got = new List<ResultSet>();
                    captures.Push(got);
                    try { ExecExecute(e.Execute, f); } finally { captures.Pop(); }
                    var sql = head + ColList(target) + " VALUES (" + string.Join(", ", target.Select((c, i) => CoerceSql("?" + (i + 1), c.Type, null))) + ")";
                    foreach (var rs in got) foreach (var r in rs.Rows) count += Exec(sql, r);
                    break;
                }
        }
        f.RowCount = count;
        if (table?.IdentityCol != null && LastIdentity != null) f.ScopeIdentity = LastIdentity;
        if (LastIdentity == null) LastIdentity = lastBefore;
        if (idIns && table.IdentityCol != null)
        {
            var max = Scalar("SELECT max(" + Q(table.IdentityCol.Name) + ") FROM " + Q(phys));
            if (max != null && (!table.IdentUsed || Values.ToLong(max) > table.IdentLast)) { table.IdentLast = Values.ToLong(max); table.IdentUsed = true; }
        }
        if (trig.Count > 0) Fire(trig, table, CopyRows(table, phys, "rowid > " + before), CopyRows(table, phys, "0"), count, f);
        Done(f, count, true, 0xC3);
    }

    string SetList(Translator tr, IList<SetClause> sets, List<Column> cols, out List<string> valueExprs, string prefix)
    {
        var parts = new List<string>(); valueExprs = new List<string>();
        foreach (var sc in sets)
        {
            if (sc is not AssignmentSetClause a || a.Column == null) throw new SqlError(102, 15, "Unsupported SET clause in UPDATE.");
            var name = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var col = cols.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, 16, "Invalid column name '" + name + "'.");
            var e = tr.Expr(a.NewValue);
            string v = e.Sql;
            if (a.AssignmentKind != AssignmentKind.Equals)
            {
                var op = a.AssignmentKind switch { AssignmentKind.AddEquals => col.Type.IsString ? "||" : "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", _ => "%" };
                v = "(" + Q(col.Name) + " " + op + " " + v + ")";
            }
            v = e.Sql == "DEFAULT" ? (col.Default != null ? DefaultSql(col.Default) : "NULL") : CoerceSql(v, col.Type, e.Type);
            valueExprs.Add(v);
            parts.Add(Q(col.Name) + " = " + (prefix == null ? v : prefix + (valueExprs.Count)));
        }
        return string.Join(", ", parts);
    }

    void ExecUpdate(UpdateStatement up, Frame f)
    {
        var spec = up.UpdateSpecification;
        var tr = new Translator(this, f);
        var with = new StringBuilder();
        tr.PushWith(up.WithCtesAndXmlNamespaces, with);
        string exposedInFrom = spec.FromClause != null ? Translator.TargetExposed(spec.Target, spec.FromClause) : null;
        var target = spec.Target is NamedTableReference && exposedInFrom != null ? new NamedTableReference { SchemaObject = Translator.TargetName(spec.Target, spec.FromClause) } : spec.Target;
        var (phys, cols, table, exposed) = Target(target, tr, f);
        var trig = table == null ? new List<Module>() : Triggers(table.Name, "UPDATE");
        string rowsSql; string sql;
        if (exposedInFrom == null)
        {
            tr.PushTable(exposed, phys, cols);
            var set = SetList(tr, spec.SetClauses, cols, out _, null);
            var where = spec.WhereClause != null ? " WHERE " + tr.Bool(spec.WhereClause.SearchCondition) : "";
            if (spec.TopRowFilter != null) where = " WHERE rowid IN (SELECT rowid FROM " + Q(phys) + " AS " + Q(exposed) + where + " LIMIT " + tr.Expr(spec.TopRowFilter.Expression).Sql + ")";
            tr.PopScope();
            rowsSql = "SELECT rowid FROM " + Q(phys) + " AS " + Q(exposed) + where;
            sql = "UPDATE " + Q(phys) + " AS " + Q(exposed) + " SET " + set + where;
        }
        else
        {
            var setCols = new List<string>();
            List<string> values = null;
            string setSql = null;
            var sub = tr.TargetRows(exposedInFrom, spec.FromClause, spec.WhereClause, spec.TopRowFilter, new Func<string>[] { () =>
            {
                setSql = SetList(tr, spec.SetClauses, cols, out values, "__j.__v");
                return string.Join(", ", values.Select((v, i) => v + " AS __v" + (i + 1)));
            } });
            sub = sub.Replace(Q(exposedInFrom) + ".rowid, ", Q(exposedInFrom) + ".rowid AS __rid, ");
            rowsSql = "SELECT __rid FROM (" + sub + ")";
            sql = "UPDATE " + Q(phys) + " SET " + setSql + " FROM (" + sub + ") AS __j WHERE " + Q(phys) + ".rowid = __j.__rid";
        }
        string del = null; List<long> ids = null;
        if (trig.Count > 0)
        {
            ids = Query(with + rowsSql, tr.Args, out _, out _).Select(r => Values.ToLong(r[0])).ToList();
            del = CopyRows(table, phys, "rowid IN (" + string.Join(",", ids) + ")");
        }
        int count = Exec(with + sql, tr.Args);
        f.RowCount = count;
        if (trig.Count > 0) Fire(trig, table, CopyRows(table, phys, "rowid IN (" + string.Join(",", ids) + ")"), del, count, f);
        Done(f, count, true, 0xC5);
    }

    void ExecDelete(DeleteStatement de, Frame f)
    {
        var spec = de.DeleteSpecification;
        var tr = new Translator(this, f);
        var with = new StringBuilder();
        tr.PushWith(de.WithCtesAndXmlNamespaces, with);
        string exposedInFrom = spec.FromClause != null ? Translator.TargetExposed(spec.Target, spec.FromClause) : null;
        var target = spec.Target is NamedTableReference && exposedInFrom != null ? new NamedTableReference { SchemaObject = Translator.TargetName(spec.Target, spec.FromClause) } : spec.Target;
        var (phys, cols, table, exposed) = Target(target, tr, f);
        var trig = table == null ? new List<Module>() : Triggers(table.Name, "DELETE");
        string rowsSql;
        if (exposedInFrom == null)
        {
            tr.PushTable(exposed, phys, cols);
            var where = spec.WhereClause != null ? " WHERE " + tr.Bool(spec.WhereClause.SearchCondition) : "";
            rowsSql = "SELECT rowid FROM " + Q(phys) + " AS " + Q(exposed) + where + (spec.TopRowFilter != null ? " LIMIT " + tr.Expr(spec.TopRowFilter.Expression).Sql : "");
            tr.PopScope();
        }
        else rowsSql = tr.TargetRows(exposedInFrom, spec.FromClause, spec.WhereClause, spec.TopRowFilter);
        string del = null, cond = "rowid IN (" + with + rowsSql + ")";
        if (trig.Count > 0)
        {
            var ids = Query(with + rowsSql, tr.Args, out _, out _).Select(r => Values.ToLong(r[0])).ToList();
            cond = "rowid IN (" + string.Join(",", ids) + ")";
            del = CopyRows(table, phys, cond);
        }
        int count = Exec("DELETE FROM " + Q(phys) + " WHERE " + cond, tr.Args);
        f.RowCount = count;
        if (trig.Count > 0) Fire(trig, table, CopyRows(table, phys, "0"), del, count, f);
        Done(f, count, true, 0xC4);
    }

    // ---------------- triggers ----------------

    static List<Module> Triggers(string table, string evt)
    {
        lock (Catalog.Lock)
            return Catalog.Modules.Values.Where(m => m.Type == "TR" && table.Equals(m.Parent, StringComparison.OrdinalIgnoreCase)
                && (evt == "INSERT" ? m.OnInsert : evt == "UPDATE" ? m.OnUpdate : m.OnDelete)).ToList();
    }

    /// <summary>Copies the rows of a table that match a condition into a new temp table (for inserted/deleted).</summary>
    string CopyRows(TableInfo t, string phys, string cond)
    {
        var name = "__rows#" + (++tempSeq);
        Exec("CREATE TEMP TABLE " + Q(name) + " AS SELECT * FROM " + Q(phys) + " WHERE " + cond);
        TempTables[name] = new TableInfo { Name = name, Columns = t.Columns.Select(c => { var x = c.Clone(); x.Identity = false; return x; }).ToList() };
        return name;
    }

    void Fire(List<Module> triggers, TableInfo t, string inserted, string deleted, int count, Frame f)
    {
        try
        {
            foreach (var m in triggers)
            {
                var tf = new Frame(f.Depth + 1, m.Name) { RowCount = count };
                tf.TableMap["inserted"] = inserted; tf.TableMap["deleted"] = deleted;
                var body = (TriggerStatementBody)m.Ast;
                var saved = NoCount; var scope = f.ScopeIdentity;
                try { RunList(body.StatementList.Statements, tf); }
                finally { NoCount = saved; f.ScopeIdentity = scope; DropOwned(tf); }
            }
        }
        finally { DropTemp(inserted); DropTemp(deleted); }
    }

    void DropTemp(string name)
    {
        if (name == null) return;
        TempTables.Remove(name);
        try { Exec("DROP TABLE IF EXISTS temp." + Q(name)); } catch (SqlError) { }
    }

    void DropOwned(Frame f) { foreach (var t in f.Owned) DropTemp(t); f.Owned.Clear(); }

    // ---------------- EXEC ----------------

    void ExecExecute(ExecuteSpecification spec, Frame f)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference.ProcedureReference != null
                        ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                        : Values.ToStr(f.Var(pr.ProcedureReference.ProcedureVariable.Name).Value);
                    var args = pr.Parameters.Select(p => new Arg(p.Variable?.Name, p.ParameterValue is DefaultLiteral ? null : Eval(p.ParameterValue, f), p.IsOutput, null, p.ParameterValue is DefaultLiteral)).ToList();
                    int status = CallProc(Names.Last(name), args, f, out var vals, out _);
                    for (int i = 0; i < args.Count; i++)
                        if (args[i].Output && pr.Parameters[i].ParameterValue is VariableReference vr)
                        {
                            var v = f.Var(vr.Name); v.Value = Values.Coerce(vals[i], v.Type);
                        }
                    if (spec.Variable != null) f.Var(spec.Variable.Name).Value = (long)status;
                    break;
                }
            case ExecutableStringList sl:
                {
                    var text = string.Concat(sl.Strings.Select(x => Values.ToStr(Eval(x, f))));
                    var df = new Frame(f.Depth + 1, f.Proc);
                    var saved = NoCount;
                    try { RunScript(text, df); } finally { NoCount = saved; DropOwned(df); }
                    f.RowCount = df.RowCount;
                    break;
                }
            default: throw new SqlError(102, 15, "Unsupported EXEC form.");
        }
    }

    /// <summary>Calls a stored procedure (or system procedure); returns its status, the final values and types of the arguments.</summary>
    public int CallProc(string name, List<Arg> args, Frame f, out object[] vals, out SqlType[] types)
    {
        vals = new object[args.Count]; types = new SqlType[args.Count];
        // Only sp_executesql, sp_helptext, sp_pkeys, sp_rename, the three extended-property
        // procedures and sp_reset_connection are handled. Any other sp_ name goes on to the
        // catalog lookup and fails with error 2812 unless a user procedure of that name exists,
        // whereas SQL Server supplies many more system procedures.
        if (name.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) && SystemProc(name.ToLowerInvariant(), args, f, vals, types, out var st)) return st;
        Module m;
        lock (Catalog.Lock) Catalog.Modules.TryGetValue(name, out m);
        if (m == null || m.Type != "P") throw new SqlError(2812, 16, "Could not find stored procedure '" + name + "'.");
        var body = (ProcedureStatementBody)m.Ast;
        var pf = new Frame(f.Depth + 1, m.Name);
        var map = BindParams(m.Name, body.Parameters, args, pf, true);
        var saved = NoCount;
        try
        {
            RunList(body.StatementList?.Statements ?? new List<TSqlStatement>(), pf);
        }
        finally { NoCount = saved; DropOwned(pf); }
        for (int i = 0; i < args.Count; i++)
            if (map[i] != null) { vals[i] = pf.Vars[map[i]].Value; types[i] = pf.Vars[map[i]].Type; }
        f.RowCount = pf.RowCount;
        return pf.ReturnValue == null ? 0 : (int)Values.ToLong(pf.ReturnValue);
    }

    /// <summary>Declares the parameters in the new frame with the argument values or defaults; returns the parameter name of each argument.</summary>
    string[] BindParams(string proc, IList<ProcedureParameter> ps, List<Arg> args, Frame pf, bool isProc)
    {
        var map = new string[args.Count];
        for (int i = 0; i < ps.Count; i++)
        {
            var p = ps[i];
            var pname = p.VariableName.Value;
            int ai = args.FindIndex(a => a.Name != null && a.Name.Equals(pname, StringComparison.OrdinalIgnoreCase));
            if (ai < 0 && i < args.Count && string.IsNullOrEmpty(args[i].Name)) ai = i;
            var t = SqlType.From(p.DataType);
            object v;
            if (ai >= 0 && !args[ai].IsDefault) { v = args[ai].Value; map[ai] = pname; }
            else if (p.Value != null) { v = Eval(p.Value, pf); if (ai >= 0) map[ai] = pname; }
            else if (ai >= 0 && args[ai].IsDefault) { v = null; map[ai] = pname; }
            else if (p.Modifier == ParameterModifier.Output && !isProc) v = null;
            else throw new SqlError(201, 16, (isProc ? "Procedure or function '" + proc + "'" : "The parameterized query") + " expects parameter '" + pname + "', which was not supplied.");
            pf.Vars[pname] = new Var { Type = t, Value = Values.Coerce(v, t) };
        }
        for (int i = 0; i < args.Count; i++)
            if (map[i] == null && !string.IsNullOrEmpty(args[i].Name) && isProc)
                throw new SqlError(8145, 16, args[i].Name + " is not a parameter for procedure " + proc + ".");
            else if (map[i] == null && string.IsNullOrEmpty(args[i].Name) && isProc && i >= ps.Count)
                throw new SqlError(8144, 16, "Procedure or function " + proc + " has too many arguments specified.");
        return map;
    }

    /// <summary>sp_executesql: runs text with declared parameters in its own scope.</summary>
    SqlType[] ExecuteSql(string stmt, string decl, List<Arg> args, Frame f, out object[] vals)
    {
        var ef = new Frame(f.Depth + 1, f.Proc);
        IList<ProcedureParameter> ps = new List<ProcedureParameter>();
        if (!string.IsNullOrWhiteSpace(decl))
        {
            var script = Parse("CREATE PROCEDURE __p " + decl + " AS RETURN");
            ps = ((CreateProcedureStatement)script.Batches[0].Statements[0]).Parameters;
        }
        var map = BindParams("sp_executesql", ps, args, ef, false);
        var saved = NoCount;
        try { RunScript(stmt, ef); } finally { NoCount = saved; DropOwned(ef); }
        vals = new object[args.Count];
        var types = new SqlType[args.Count];
        for (int i = 0; i < args.Count; i++) if (map[i] != null) { vals[i] = ef.Vars[map[i]].Value; types[i] = ef.Vars[map[i]].Type; }
        f.RowCount = ef.RowCount;
        return types;
    }

    static object ArgAt(List<Arg> args, int pos, string name)
    {
        var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (a != null) return a.Value;
        return pos < args.Count && string.IsNullOrEmpty(args[pos].Name) ? args[pos].Value : null;
    }

    bool SystemProc(string name, List<Arg> args, Frame f, object[] vals, SqlType[] types, out int status)
    {
        status = 0;
        switch (name)
        {
            case "sp_executesql":
                {
                    var stmt = Values.ToStr(ArgAt(args, 0, "@stmt")) ?? "";
                    var decl = Values.ToStr(ArgAt(args, 1, "@params"));
                    var rest = args.Where((a, i) => !(a.Name != null && (a.Name.Equals("@stmt", StringComparison.OrdinalIgnoreCase) || a.Name.Equals("@params", StringComparison.OrdinalIgnoreCase))) && !(string.IsNullOrEmpty(a.Name) && i < 2)).ToList();
                    var t = ExecuteSql(stmt, decl, rest, f, out var v);
                    for (int i = 0, j = 0; i < args.Count; i++) if (rest.Contains(args[i])) { vals[i] = v[j]; types[i] = t[j]; j++; }
                    return true;
                }
            case "sp_helptext":
                {
                    var obj = Names.Last(Values.ToStr(ArgAt(args, 0, "@objname")) ?? "");
                    Module m; lock (Catalog.Lock) Catalog.Modules.TryGetValue(obj, out m);
                    if (m == null) throw new SqlError(15009, 16, "The object '" + obj + "' does not exist in database '" + Catalog.Database + "' or is invalid for this operation.");
                    var rs = new ResultSet();
                    rs.Columns.Add(new Column { Name = "Text", Type = new SqlType("nvarchar", 255) });
                    foreach (var line in Regex.Split(m.Definition, "(?<=\n)")) if (line != "") rs.Rows.Add(new object[] { line });
                    Send(rs, f);
                    return true;
                }
            case "sp_pkeys":
                {
                    var tn = Names.Last(Values.ToStr(ArgAt(args, 0, "@table_name")) ?? "");
                    var rs = new ResultSet();
                    foreach (var (n, t) in new[] { ("TABLE_QUALIFIER", SqlType.SysName), ("TABLE_OWNER", SqlType.SysName), ("TABLE_NAME", SqlType.SysName), ("COLUMN_NAME", SqlType.SysName), ("KEY_SEQ", new SqlType("smallint")), ("PK_NAME", SqlType.SysName) })
                        rs.Columns.Add(new Column { Name = n, Type = t });
                    TableInfo ti; lock (Catalog.Lock) Catalog.Tables.TryGetValue(tn, out ti);
                    if (ti?.PkName != null) for (int i = 0; i < ti.PkCols.Count; i++) rs.Rows.Add(new object[] { Catalog.Database, "dbo", ti.Name, ti.Col(ti.PkCols[i])?.Name ?? ti.PkCols[i], (long)(i + 1), ti.PkName });
                    Send(rs, f);
                    return true;
                }
            case "sp_rename":
                {
                    var obj = Values.ToStr(ArgAt(args, 0, "@objname")) ?? "";
                    var nn = Values.ToStr(ArgAt(args, 1, "@newname")) ?? "";
                    var kind = Values.ToStr(ArgAt(args, 2, "@objtype"));
                    Rename(Names.Split(obj), nn, kind);
                    if (Out != null && captures.Count == 0) Out.Info(15477, "Caution: Changing any part of an object name could break scripts and stored procedures.", "sp_rename");
                    return true;
                }
            case "sp_addextendedproperty":
            case "sp_updateextendedproperty":
            case "sp_dropextendedproperty":
                {
                    bool drop = name.Contains("drop");
                    var pn = Values.ToStr(ArgAt(args, 0, "@name"));
                    var val = drop ? null : ArgAt(args, 1, "@value");
                    int o = drop ? -1 : 0;
                    var l1 = Values.ToStr(ArgAt(args, 5 + o, "@level1name"));
                    var l2t = Values.ToStr(ArgAt(args, 6 + o, "@level2type"));
                    // Only a level-2 type of COLUMN is recognised, and the schema and level-1 type
                    // arguments are never read. A property given with another level-2 type, such
                    // as an index or constraint, is stored on the table itself, whereas SQL Server
                    // attaches it to that index or constraint.
                    var l2 = l2t != null && l2t.Equals("COLUMN", StringComparison.OrdinalIgnoreCase) ? Values.ToStr(ArgAt(args, 7 + o, "@level2name")) : null;
                    var what = "dbo." + l1 + (l2 != null ? "." + l2 : "");
                    lock (Catalog.Lock)
                    {
                        var p = Catalog.Props.FirstOrDefault(x => string.Equals(x.Name, pn, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Table, l1, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Column, l2, StringComparison.OrdinalIgnoreCase));
                        if (name == "sp_addextendedproperty")
                        {
                            if (p != null) throw new SqlError(15233, 16, "Property cannot be added. Property '" + pn + "' already exists for '" + what + "'.");
                            Catalog.Props.Add(new ExtProp { Name = pn, Table = l1, Column = l2, Value = val });
                        }
                        else
                        {
                            if (p == null) throw new SqlError(15217, 16, "Property cannot be updated or deleted. Property '" + pn + "' does not exist for '" + what + "'.");
                            if (drop) Catalog.Props.Remove(p); else p.Value = val;
                        }
                    }
                    Catalog.Changed();
                    return true;
                }
            case "sp_reset_connection": Reset(); return true;
            default: return false;
        }
    }

    public void MaterializeProps()
    {
        if (!SysVersions.ContainsKey("__xprops")) Exec("CREATE TEMP TABLE IF NOT EXISTS __xprops (tbl NVARCHAR(128) COLLATE NOCASE, col NVARCHAR(128) COLLATE NOCASE, name NVARCHAR(128) COLLATE NOCASE, value)");
        if (SysVersions.TryGetValue("__xprops", out var v) && v == Catalog.Version) return;
        Exec("DELETE FROM __xprops");
        List<ExtProp> ps; lock (Catalog.Lock) ps = Catalog.Props.ToList();
        foreach (var p in ps) Exec("INSERT INTO __xprops VALUES (?,?,?,?)", new[] { p.Table, p.Column, p.Name, p.Value });
        SysVersions["__xprops"] = Catalog.Version;
    }

    // ---------------- functions ----------------

    /// <summary>Runs a scalar user function (called from SQLite through __udf).</summary>
    public object CallFunction(string name, object[] args)
    {
        Module m; lock (Catalog.Lock) Catalog.Modules.TryGetValue(name, out m);
        var body = (FunctionStatementBody)m.Ast;
        var ff = new Frame(1, m.Name);
        BindParams(m.Name, body.Parameters, args.Select(a => new Arg(null, a, false)).ToList(), ff, true);
        var saved = tryDepth; tryDepth = 1;
        try { RunList(body.StatementList.Statements, ff); }
        finally { tryDepth = saved; DropOwned(ff); }
        var rt = body.ReturnType is ScalarFunctionReturnType sr ? SqlType.From(sr.DataType) : null;
        return Values.Coerce(ff.ReturnValue, rt);
    }

    /// <summary>Runs a table-valued function into a temp table; returns its name.</summary>
    public string RunTableFunction(Module m, List<object> args)
    {
        var body = (FunctionStatementBody)m.Ast;
        var ff = new Frame(1, m.Name);
        BindParams(m.Name, body.Parameters, args.Select(a => new Arg(null, a, false)).ToList(), ff, true);
        string name;
        if (body.ReturnType is SelectFunctionReturnType sel)
        {
            var tr = new Translator(this, ff);
            var (sql, cols) = tr.Select(sel.SelectStatement);
            var t = new TableInfo { Name = "__tvf#" + (++tempSeq) };
            foreach (var c in cols) t.Columns.Add(new Column { Name = c.Name, Type = c.Type ?? SqlType.NVarCharMax, Table = t.Name });
            CreateTable(t, true);
            Exec("INSERT INTO " + Q(t.Name) + " " + sql, tr.Args);
            name = t.Name;
        }
        else if (body.ReturnType is TableValuedFunctionReturnType tv)
        {
            var t = BuildTable(tv.DeclareTableVariableBody.Definition, "__tvf#" + (++tempSeq));
            CreateTable(t, true);
            ff.Vars[tv.DeclareTableVariableBody.VariableName.Value] = new Var { Table = t.Name };
            RunList(body.StatementList.Statements, ff);
            name = t.Name;
        }
        else throw new SqlError(208, 16, "Invalid object name '" + m.Name + "'.");
        DropOwned(ff);
        tvfTemps.Add(name);
        return name;
    }

    // ---------------- DDL ----------------

    static readonly Regex AlterHead = new(@"^\s*(CREATE\s+OR\s+ALTER|ALTER)\b", RegexOptions.IgnoreCase);

    static string Text(TSqlFragment x)
    {
        var sb = new StringBuilder();
        for (int i = x.FirstTokenIndex; i <= x.LastTokenIndex; i++) sb.Append(x.ScriptTokenStream[i].Text);
        return sb.ToString();
    }

    Flow ExecDdl(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case CreateTableStatement ct:
                {
                    // Only the base name is used, so a table called T in dbo and a table called T
                    // in another schema are the same table here. SQL Server keeps tables of
                    // different schemas apart.
                    var name = ct.SchemaObjectName.BaseIdentifier.Value;
                    if (Catalog.ObjectId(name, this) != null) throw new SqlError(2714, 16, "There is already an object named '" + name + "' in the database.");
                    var t = BuildTable(ct.Definition, name);
                    // A name beginning with ## also begins with #, so a global temporary table is
                    // created as this session's own temp table and kept in its TempTables. In SQL
                    // Server a ## table is visible to every session.
                    CreateTable(t, name.StartsWith("#"));
                    if (name.StartsWith("#") && f.Depth > 0) f.Owned.Add(name);
                    return Flow.Normal;
                }
            case AlterTableAddTableElementStatement at: AlterAdd(at); return Flow.Normal;
            case AlterTableAlterColumnStatement ac:
                {
                    var t = Table(ac.SchemaObjectName);
                    var nu = Copy(t);
                    var c = nu.Col(ac.ColumnIdentifier.Value) ?? throw new SqlError(4924, 16, "ALTER TABLE ALTER COLUMN failed because column '" + ac.ColumnIdentifier.Value + "' does not exist in table '" + t.Name + "'.");
                    if (ac.DataType != null) c.Type = SqlType.From(ac.DataType);
                    var text = Text(ac);
                    c.Nullable = ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null
                        || (ac.AlterTableAlterColumnOption != AlterTableAlterColumnOption.NotNull && !Regex.IsMatch(text, @"\bNOT\s+NULL\s*;?\s*$", RegexOptions.IgnoreCase) && !nu.PkCols.Contains(c.Name, StringComparer.OrdinalIgnoreCase));
                    Rebuild(t, nu, nu.Columns.ToDictionary(x => x.Name, x => x == c ? "__cast(" + Q(x.Name) + ", '" + x.Type + "', NULL, '', 0)" : Q(x.Name)));
                    return Flow.Normal;
                }
            case AlterTableDropTableElementStatement ad:
                {
                    var t = Table(ad.SchemaObjectName);
                    var nu = Copy(t);
                    foreach (var el in ad.AlterTableDropTableElements)
                    {
                        var n = el.Name.Value;
                        if (el.TableElementType == TableElementType.Column || (el.TableElementType == TableElementType.NotSpecified && nu.Col(n) != null))
                        {
                            nu.Columns.RemoveAll(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
                            nu.DefaultNames.Remove(n); nu.DefaultIds.Remove(n);
                        }
                        else if (n.Equals(nu.PkName, StringComparison.OrdinalIgnoreCase)) { nu.PkName = null; nu.PkCols.Clear(); }
                        else
                        {
                            var d = nu.DefaultNames.FirstOrDefault(x => x.Value.Equals(n, StringComparison.OrdinalIgnoreCase));
                            if (d.Key == null) { if (el.TableElementType == TableElementType.Constraint) continue; throw new SqlError(3728, 16, "'" + n + "' is not a constraint."); }
                            nu.Col(d.Key).Default = null; nu.DefaultNames.Remove(d.Key); nu.DefaultIds.Remove(d.Key);
                        }
                    }
                    Rebuild(t, nu, nu.Columns.ToDictionary(x => x.Name, x => Q(x.Name)));
                    return Flow.Normal;
                }
            // ALTER TABLE ... CHECK/NOCHECK CONSTRAINT and ENABLE/DISABLE TRIGGER are accepted and
            // do nothing. Because Triggers does not check any enabled state, a "disabled" trigger
            // still fires here. In SQL Server these statements switch constraint checking or the
            // trigger off and on.
            case AlterTableConstraintModificationStatement: case AlterTableTriggerModificationStatement: return Flow.Normal;
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    var n = o.BaseIdentifier.Value;
                    if (n.StartsWith("#"))
                    {
                        if (!TempTables.ContainsKey(n)) { if (dt.IsIfExists) continue; throw new SqlError(3701, 11, "Cannot drop the table '" + n + "', because it does not exist or you do not have permission."); }
                        DropTemp(n); continue;
                    }
                    bool had; lock (Catalog.Lock) had = Catalog.Tables.Remove(n);
                    if (!had) { if (dt.IsIfExists) continue; throw new SqlError(3701, 11, "Cannot drop the table '" + n + "', because it does not exist or you do not have permission."); }
                    Exec("DROP TABLE IF EXISTS " + Q(n));
                    lock (Catalog.Lock)
                    {
                        foreach (var tr in Catalog.Modules.Values.Where(m => m.Type == "TR" && n.Equals(m.Parent, StringComparison.OrdinalIgnoreCase)).ToList()) Catalog.Modules.Remove(tr.Name);
                        Catalog.Props.RemoveAll(p => n.Equals(p.Table, StringComparison.OrdinalIgnoreCase));
                    }
                    Catalog.Changed();
                }
                return Flow.Normal;
            case ViewStatementBody v: CreateModule(st, v.SchemaObjectName.BaseIdentifier.Value, "V", f); return Flow.Normal;
            case ProcedureStatementBody p: CreateModule(st, p.ProcedureReference.Name.BaseIdentifier.Value, "P", f); return Flow.Normal;
            case FunctionStatementBody fn:
                CreateModule(st, fn.Name.BaseIdentifier.Value, fn.ReturnType is ScalarFunctionReturnType ? "FN" : fn.ReturnType is SelectFunctionReturnType ? "IF" : "TF", f);
                return Flow.Normal;
            case TriggerStatementBody tg: CreateModule(st, tg.Name.BaseIdentifier.Value, "TR", f); return Flow.Normal;
            // The module with this name is removed whatever its type, so DROP PROCEDURE given a
            // view's name drops the view. SQL Server refuses a DROP statement whose kind does not
            // match the object.
            case DropObjectsStatement d when d is DropViewStatement or DropProcedureStatement or DropFunctionStatement or DropTriggerStatement:
                foreach (var o in d.Objects)
                {
                    var n = o.BaseIdentifier.Value;
                    Module m; bool had; lock (Catalog.Lock) { had = Catalog.Modules.TryGetValue(n, out m); if (had) Catalog.Modules.Remove(n); }
                    if (!had)
                    {
                        if (d.IsIfExists) continue;
                        var kind = d is DropViewStatement ? "view" : d is DropProcedureStatement ? "procedure" : d is DropFunctionStatement ? "function" : "trigger";
                        throw new SqlError(3701, 11, "Cannot drop the " + kind + " '" + n + "', because it does not exist or you do not have permission.");
                    }
                    if (m.Type == "V") Exec("DROP VIEW IF EXISTS " + Q(m.Name));
                    Catalog.Changed();
                }
                return Flow.Normal;
            case CreateIndexStatement ci:
                {
                    var t = Table(ci.OnName);
                    // Only the key column names reach SQLite; sort direction, CLUSTERED, INCLUDE
                    // columns and a filtering WHERE are not carried over. Because of IF NOT
                    // EXISTS, a second CREATE INDEX with the same name succeeds silently. SQL
                    // Server honours those options and raises an error for a duplicate index name.
                    Exec("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Q(t.Name + "$" + ci.Name.Value) + " ON " + Q(t.Name) + " (" + string.Join(", ", ci.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value))) + ")");
                    return Flow.Normal;
                }
            case DropIndexStatement di:
                // IF EXISTS is always added, so dropping an index that does not exist succeeds
                // here. SQL Server raises an error unless the statement itself says IF EXISTS.
                foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>()) Exec("DROP INDEX IF EXISTS " + Q(c.Object.BaseIdentifier.Value + "$" + c.Index.Value));
                return Flow.Normal;
            // CREATE/UPDATE STATISTICS, CREATE SCHEMA, GRANT, DENY and REVOKE are accepted and do
            // nothing here, so no schema is created and no permission changes. In SQL Server each
            // of them takes effect.
            case CreateStatisticsStatement: case UpdateStatisticsStatement: case CreateSchemaStatement: case GrantStatement: case DenyStatement: case RevokeStatement:
                return Flow.Normal;
            default: throw new SqlError(102, 15, "The SQL Server stand-in does not support " + st.GetType().Name + " (line " + st.StartLine + ").");
        }
    }

    TableInfo Table(SchemaObjectName n)
    {
        var name = n.BaseIdentifier.Value;
        if (name.StartsWith("#") && TempTables.TryGetValue(name, out var tt)) return tt;
        lock (Catalog.Lock) if (Catalog.Tables.TryGetValue(name, out var t)) return t;
        throw new SqlError(4902, 16, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
    }

    static TableInfo Copy(TableInfo t) => new()
    {
        Name = t.Name, ObjectId = t.ObjectId, Created = t.Created, Columns = t.Columns.Select(c => c.Clone()).ToList(), PkName = t.PkName, PkId = t.PkId,
        PkCols = t.PkCols.ToList(), Uniques = t.Uniques.Select(u => u.ToList()).ToList(), IdentSeed = t.IdentSeed, IdentIncr = t.IdentIncr, IdentLast = t.IdentLast, IdentUsed = t.IdentUsed,
        DefaultNames = new(t.DefaultNames, StringComparer.OrdinalIgnoreCase), DefaultIds = new(t.DefaultIds, StringComparer.OrdinalIgnoreCase),
    };

    void CreateModule(TSqlStatement st, string name, string type, Frame f)
    {
        var text = Text(st);
        bool alter = AlterHead.IsMatch(text);
        bool createOrAlter = Regex.IsMatch(text, @"^\s*CREATE\s+OR\s+ALTER\b", RegexOptions.IgnoreCase);
        text = AlterHead.Replace(text, "CREATE", 1);
        Module old; lock (Catalog.Lock) Catalog.Modules.TryGetValue(name, out old);
        if (old != null && !alter) throw new SqlError(2714, 16, "There is already an object named '" + name + "' in the database.");
        if (old == null && alter && !createOrAlter) throw new SqlError(208, 16, "Invalid object name '" + name + "'.");
        var m = new Module { Name = name, Type = type, Definition = text, Ast = st, ObjectId = old?.ObjectId ?? Catalog.NewId(), Created = old?.Created ?? DateTime.Now };
        if (st is TriggerStatementBody tg)
        {
            m.Parent = tg.TriggerObject.Name.BaseIdentifier.Value;
            foreach (var a in tg.TriggerActions)
            {
                if (a.TriggerActionType == TriggerActionType.Insert) m.OnInsert = true;
                if (a.TriggerActionType == TriggerActionType.Update) m.OnUpdate = true;
                if (a.TriggerActionType == TriggerActionType.Delete) m.OnDelete = true;
            }
            // INSTEAD OF triggers are rejected here with error 102, before anything is stored in
            // the catalog. SQL Server supports them.
            if (tg.TriggerType == TriggerType.InsteadOf) throw new SqlError(102, 15, "The SQL Server stand-in does not support INSTEAD OF triggers.");
        }
        if (st is ViewStatementBody v)
        {
            var tr = new Translator(this, new Frame(0));
            var (sql, cols) = tr.Select(v.SelectStatement);
            if (v.Columns.Count > 0) cols = cols.Select((c, i) => { var x = c.Clone(); if (i < v.Columns.Count) x.Name = v.Columns[i].Value; return x; }).ToList();
            m.ViewColumns = cols.Select(c => { var x = c.Clone(); x.Type ??= SqlType.NVarCharMax; return x; }).ToList();
            Exec("DROP VIEW IF EXISTS " + Q(name));
            Exec("CREATE VIEW " + Q(name) + (v.Columns.Count > 0 ? " (" + string.Join(", ", v.Columns.Select(c => Q(c.Value))) + ")" : "") + " AS " + Inline(sql, tr.Args));
        }
        lock (Catalog.Lock) Catalog.Modules[name] = m;
        Catalog.Changed();
    }

    /// <summary>Replaces ?N parameters by literals, for SQL that SQLite stores (views, defaults).</summary>
    static string Inline(string sql, List<object> args)
    {
        for (int i = args.Count; i >= 1; i--)
        {
            var v = args[i - 1];
            string lit = v switch { null => "NULL", long l => l.ToString(), double d => d.ToString("R", System.Globalization.CultureInfo.InvariantCulture), byte[] b => "X'" + Convert.ToHexString(b) + "'", _ => "'" + Values.ToStr(v).Replace("'", "''") + "'" };
            sql = Regex.Replace(sql, @"\?" + i + @"(?!\d)", lit.Replace("$", "$$"));
        }
        return sql;
    }

    string DefaultSql(string text)
    {
        var e = Parser.ParseExpression(new StringReader(text), out var errs);
        if (errs.Count > 0) throw new SqlError(102, 15, errs[0].Message);
        var tr = new Translator(this, new Frame(0));
        return Inline(tr.Expr(e).Sql, tr.Args);
    }

    /// <summary>Table metadata from a CREATE TABLE (or table variable) definition.</summary>
    TableInfo BuildTable(TableDefinition def, string name)
    {
        var t = new TableInfo { Name = name };
        foreach (var cd in def.ColumnDefinitions)
        {
            // A computed column has no data type, so here it becomes an ordinary column of type
            // SqlType.NVarCharMax and its expression is never used. SQL Server computes the
            // column's value from that expression.
            var c = new Column { Name = cd.ColumnIdentifier.Value, Type = cd.DataType != null ? SqlType.From(cd.DataType) : SqlType.NVarCharMax, Table = name };
            if (cd.IdentityOptions != null)
            {
                c.Identity = true; c.Nullable = false;
                if (cd.IdentityOptions.IdentitySeed != null) t.IdentSeed = Values.ToLong(Eval(cd.IdentityOptions.IdentitySeed, new Frame(0)));
                if (cd.IdentityOptions.IdentityIncrement != null) t.IdentIncr = Values.ToLong(Eval(cd.IdentityOptions.IdentityIncrement, new Frame(0)));
            }
            // Only NULL/NOT NULL, PRIMARY KEY and UNIQUE are read from a column's constraints.
            // CHECK and FOREIGN KEY are skipped, so values they would refuse are stored, whereas
            // SQL Server enforces them.
            foreach (var con in cd.Constraints)
            {
                if (con is NullableConstraintDefinition n) c.Nullable = n.Nullable;
                else if (con is UniqueConstraintDefinition u && u.IsPrimaryKey) { t.PkCols = new() { c.Name }; t.PkName = u.ConstraintIdentifier?.Value; }
                else if (con is UniqueConstraintDefinition) t.Uniques.Add(new() { c.Name });
            }
            if (cd.DefaultConstraint != null)
            {
                c.Default = Text(cd.DefaultConstraint.Expression);
                t.DefaultNames[c.Name] = cd.DefaultConstraint.ConstraintIdentifier?.Value ?? "DF__" + Short(name) + "__" + Short(c.Name) + "__" + Guid.NewGuid().ToString("N")[..8].ToUpperInvariant();
            }
            t.Columns.Add(c);
        }
        // At table level, CHECK and FOREIGN KEY constraints are skipped as well and never
        // enforced, unlike in SQL Server.
        foreach (var con in def.TableConstraints)
        {
            if (con is UniqueConstraintDefinition u && u.IsPrimaryKey)
            {
                t.PkCols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                t.PkName = u.ConstraintIdentifier?.Value;
            }
            else if (con is UniqueConstraintDefinition uq) t.Uniques.Add(uq.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList());
            else if (con is DefaultConstraintDefinition d && d.Column != null && t.Col(d.Column.Value) is Column dc)
            {
                dc.Default = Text(d.Expression);
                t.DefaultNames[dc.Name] = d.ConstraintIdentifier?.Value ?? "DF__" + Short(name) + "__" + Short(dc.Name);
            }
        }
        if (t.PkCols.Count > 0)
        {
            t.PkName ??= "PK__" + Short(name) + "__" + Guid.NewGuid().ToString("N")[..16].ToUpperInvariant();
            foreach (var k in t.PkCols) if (t.Col(k) is Column kc) kc.Nullable = false;
        }
        return t;
    }

    static string Short(string s) => s.Length > 9 ? s[..9] : s;

    string Ddl(TableInfo t, string phys, bool temp)
    {
        var cols = t.Columns.Select(c =>
        {
            var d = Q(c.Name) + " " + Names.Decl(c.Type) + (c.Nullable ? "" : " NOT NULL");
            if (c.Identity) d += " DEFAULT (__ident('" + t.Name.Replace("'", "''") + "'))";
            else if (c.Default != null) d += " DEFAULT (" + DefaultSql(c.Default) + ")";
            return d;
        }).ToList();
        if (t.PkCols.Count > 0) cols.Add("PRIMARY KEY (" + string.Join(", ", t.PkCols.Select(Q)) + ")");
        foreach (var u in t.Uniques.Where(u => u.All(k => t.Col(k) != null))) cols.Add("UNIQUE (" + string.Join(", ", u.Select(Q)) + ")");
        return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Q(phys) + " (" + string.Join(", ", cols) + ")";
    }

    public void CreateTable(TableInfo t, bool temp)
    {
        foreach (var c in t.Columns) c.Table = t.Name;
        Exec(Ddl(t, t.Name, temp));
        if (t.ObjectId == 0) t.ObjectId = Catalog.NewId();
        if (t.PkName != null && t.PkId == 0) t.PkId = Catalog.NewId();
        foreach (var d in t.DefaultNames.Keys) if (!t.DefaultIds.ContainsKey(d)) t.DefaultIds[d] = Catalog.NewId();
        if (temp) TempTables[t.Name] = t;
        else { lock (Catalog.Lock) Catalog.Tables[t.Name] = t; Catalog.Changed(); }
    }

    /// <summary>Recreates a table with new metadata, copying its rows (SQLite's ALTER TABLE is too narrow for T-SQL's).</summary>
    void Rebuild(TableInfo old, TableInfo nu, Dictionary<string, string> copy)
    {
        bool temp = old.Name.StartsWith("#");
        var tmp = nu.Name + "__new";
        foreach (var c in nu.Columns) c.Table = nu.Name;
        Exec(Ddl(nu, tmp, temp));
        var keep = nu.Columns.Where(c => copy.ContainsKey(c.Name)).ToList();
        if (keep.Count > 0)
            Exec("INSERT INTO " + Q(tmp) + " (" + string.Join(", ", keep.Select(c => Q(c.Name))) + ") SELECT " + string.Join(", ", keep.Select(c => copy[c.Name])) + " FROM " + Q(old.Name));
        Exec("DROP TABLE " + Q(old.Name));
        Exec("ALTER TABLE " + Q(tmp) + " RENAME TO " + Q(nu.Name));
        foreach (var d in nu.DefaultNames.Keys) if (!nu.DefaultIds.ContainsKey(d)) nu.DefaultIds[d] = Catalog.NewId();
        if (nu.PkName != null && nu.PkId == 0) nu.PkId = Catalog.NewId();
        if (temp) TempTables[nu.Name] = nu;
        else lock (Catalog.Lock) { Catalog.Tables.Remove(old.Name); Catalog.Tables[nu.Name] = nu; }
        Catalog.Changed();
    }

    void AlterAdd(AlterTableAddTableElementStatement at)
    {
        var t = Table(at.SchemaObjectName);
        // An ALTER TABLE ADD with no columns, no DEFAULT and no PRIMARY KEY returns at once. A
        // table-level UNIQUE constraint is not applied even when it comes with other elements. So
        // an added UNIQUE, CHECK or FOREIGN KEY constraint has no effect here, while SQL Server
        // adds and enforces it.
        if (at.Definition.ColumnDefinitions.Count == 0 && !at.Definition.TableConstraints.Any(c => c is DefaultConstraintDefinition || c is UniqueConstraintDefinition { IsPrimaryKey: true })) return;
        var nu = Copy(t);
        var def = BuildTable(at.Definition, t.Name);
        var copy = nu.Columns.ToDictionary(x => x.Name, x => Q(x.Name));
        foreach (var c in def.Columns)
        {
            if (nu.Col(c.Name) != null) throw new SqlError(2705, 16, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + t.Name + "' is specified more than once.");
            nu.Columns.Add(c);
            if (def.DefaultNames.TryGetValue(c.Name, out var dn)) nu.DefaultNames[c.Name] = dn;
            if (c.Identity) { nu.IdentSeed = def.IdentSeed; nu.IdentIncr = def.IdentIncr; }
            else if (c.Nullable || c.Default == null) copy[c.Name] = "NULL";
            else copy[c.Name] = DefaultSql(c.Default);
        }
        foreach (var con in at.Definition.TableConstraints)
        {
            if (con is UniqueConstraintDefinition u && u.IsPrimaryKey)
            {
                nu.PkCols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                nu.PkName = u.ConstraintIdentifier?.Value ?? "PK_" + t.Name; nu.PkId = 0;
                foreach (var k in nu.PkCols) if (nu.Col(k) is Column kc) kc.Nullable = false;
            }
            else if (con is DefaultConstraintDefinition d && d.Column != null)
            {
                var c = nu.Col(d.Column.Value) ?? throw new SqlError(1752, 16, "Column '" + d.Column.Value + "' in table '" + t.Name + "' is invalid for creating a default constraint.");
                c.Default = Text(d.Expression);
                nu.DefaultNames[c.Name] = d.ConstraintIdentifier?.Value ?? "DF__" + Short(t.Name) + "__" + Short(c.Name);
            }
        }
        Rebuild(t, nu, copy);
    }

    void Rename(List<string> parts, string newName, string kind)
    {
        if (kind != null && kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
        {
            var t = Table(new SchemaObjectName { Identifiers = { new Identifier { Value = parts[^2] } } });
            var nu = Copy(t);
            var c = nu.Col(parts[^1]) ?? throw new SqlError(15248, 11, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
            var oldName = c.Name;
            var copy = nu.Columns.ToDictionary(x => x == c ? newName : x.Name, x => Q(x.Name));
            c.Name = newName;
            foreach (var keys in nu.Uniques.Append(nu.PkCols))
                for (int i = 0; i < keys.Count; i++) if (keys[i].Equals(oldName, StringComparison.OrdinalIgnoreCase)) keys[i] = newName;
            if (nu.DefaultNames.Remove(oldName, out var dn)) nu.DefaultNames[newName] = dn;
            if (nu.DefaultIds.Remove(oldName, out var di)) nu.DefaultIds[newName] = di;
            lock (Catalog.Lock) foreach (var p in Catalog.Props.Where(p => t.Name.Equals(p.Table, StringComparison.OrdinalIgnoreCase) && oldName.Equals(p.Column, StringComparison.OrdinalIgnoreCase))) p.Column = newName;
            Rebuild(t, nu, copy);
            return;
        }
        var name = parts[^1];
        lock (Catalog.Lock)
        {
            if (Catalog.Modules.TryGetValue(name, out var m))
            {
                // sp_rename on a view fails here with error 15225, whereas SQL Server renames
                // views.
                if (m.Type == "V") throw new SqlError(15225, 11, "No item by the name of '" + name + "' could be found in the current database.");
                Catalog.Modules.Remove(name); m.Name = newName; Catalog.Modules[newName] = m; Catalog.Changed(); return;
            }
        }
        var tt = Table(new SchemaObjectName { Identifiers = { new Identifier { Value = name } } });
        var renamed = Copy(tt); renamed.Name = newName;
        lock (Catalog.Lock) foreach (var p in Catalog.Props.Where(p => tt.Name.Equals(p.Table, StringComparison.OrdinalIgnoreCase))) p.Table = newName;
        Rebuild(tt, renamed, renamed.Columns.ToDictionary(x => x.Name, x => Q(x.Name)));
    }
}
