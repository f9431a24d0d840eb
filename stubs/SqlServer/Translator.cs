// Stand-in for SQL Server's query compiler: turns ScriptDom T-SQL queries into SQLite SQL and works out their result types.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub;

/// <summary>
/// Translates parsed T-SQL queries into SQLite SQL text and pairs each expression with the SQL
/// Server type it would have (E). Spec and TableRef push scopes of row sources, and ColumnRef
/// searches them from the innermost outward. With pushes a map of CTE columns that Select pops
/// afterwards. Expr records the resolved column in lastColumn so that Spec can copy its metadata.
/// Variables, session values and caught-error details go into Args as numbered ? placeholders
/// through P.
/// </summary>
record struct E(string Sql, SqlType Type);

/// <summary>Translates one statement. Variables and session values become positional parameters in Args.</summary>
class Translator
{
    readonly Session s; readonly Frame f;
    public readonly List<object> Args = new();
    public readonly List<(string var, AssignmentKind kind)> Assignments = new();

    class Source { public string Exposed, Phys; public List<Column> Cols; }
    readonly List<List<Source>> scopes = new();
    readonly List<Dictionary<string, List<Column>>> ctes = new();

    public Translator(Session session, Frame frame) { s = session; f = frame; }

    static string Q(string id) => Names.Q(id);
    static SqlError NotSupported(TSqlFragment x) => new(102, 15, "The SQL Server stand-in does not support " + x.GetType().Name + " (line " + x.StartLine + ").");

    public string P(object v) { Args.Add(v); return "?" + Args.Count; }

    // ---------------- statements ----------------

    public (string sql, List<Column> cols) Select(SelectStatement st)
    {
        var with = With(st.WithCtesAndXmlNamespaces);
        var (sql, cols) = Query(st.QueryExpression, true);
        if (with != null) ctes.RemoveAt(ctes.Count - 1);
        return (with + sql, cols);
    }

    string With(WithCtesAndXmlNamespaces w)
    {
        if (w == null || w.CommonTableExpressions.Count == 0) return null;
        var map = new Dictionary<string, List<Column>>(StringComparer.OrdinalIgnoreCase);
        ctes.Add(map);
        var sb = new StringBuilder("WITH RECURSIVE ");
        bool first = true;
        foreach (var c in w.CommonTableExpressions)
        {
            var name = c.ExpressionName.Value;
            var q = c.QueryExpression;
            if (q is BinaryQueryExpression b) // recursive: the anchor tells the columns
            {
                var anchor = b.FirstQueryExpression;
                while (anchor is BinaryQueryExpression bb) anchor = bb.FirstQueryExpression;
                var ac = Query(anchor, false).cols;
                map[name] = Rename(ac, c.Columns);
            }
            var (sql, cols) = Query(q, false);
            map[name] = Rename(cols, c.Columns);
            if (!first) sb.Append(", ");
            first = false;
            sb.Append(Q(name));
            if (c.Columns.Count > 0) sb.Append(" (" + string.Join(", ", c.Columns.Select(x => Q(x.Value))) + ")");
            sb.Append(" AS (").Append(sql).Append(')');
        }
        return sb.Append(' ').ToString();
    }

    static List<Column> Rename(List<Column> cols, IList<Identifier> names)
    {
        if (names == null || names.Count == 0) return cols;
        return cols.Select((c, i) => { var n = c.Clone(); if (i < names.Count) n.Name = names[i].Value; return n; }).ToList();
    }

    public (string sql, List<Column> cols) Query(QueryExpression q, bool top)
    {
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, top);
            case QueryParenthesisExpression p:
                {
                    var (sql, cols) = Query(p.QueryExpression, top);
                    return (Tail("SELECT * FROM (" + sql + ")", p.OrderByClause, p.OffsetClause, null), cols);
                }
            case BinaryQueryExpression b:
                {
                    var (l, lc) = Query(b.FirstQueryExpression, false);
                    var (r, _) = Query(b.SecondQueryExpression, false);
                    string op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ", BinaryQueryExpressionType.Except => " EXCEPT ", _ => " INTERSECT " };
                    string sql = Part(b.FirstQueryExpression, l) + op + Part(b.SecondQueryExpression, r);
                    // ORDER BY of a UNION may name the columns of the first part
                    scopes.Add(new List<Source> { new Source { Exposed = "", Phys = "", Cols = lc } });
                    sql = Tail(sql, b.OrderByClause, b.OffsetClause, null);
                    scopes.RemoveAt(scopes.Count - 1);
                    return (sql, lc);
                }
            default: throw NotSupported(q);
        }
    }

    static string Part(QueryExpression q, string sql) =>
        q is QuerySpecification qs && qs.OrderByClause == null && qs.TopRowFilter == null && qs.OffsetClause == null ? sql : "SELECT * FROM (" + sql + ")";

    string Tail(string sql, OrderByClause ob, OffsetClause off, TopRowFilter top)
    {
        var sb = new StringBuilder(sql);
        if (ob != null) sb.Append(" ORDER BY ").Append(string.Join(", ", ob.OrderByElements.Select(o => Expr(o.Expression).Sql + (o.SortOrder == SortOrder.Descending ? " DESC" : ""))));
        // TOP n PERCENT adds no LIMIT at all, so every row comes back; SQL Server returns only
        // that share of the rows. WITH TIES is ignored too, where SQL Server also returns the rows
        // tied with the last one.
        if (off != null)
            sb.Append(" LIMIT ").Append(off.FetchExpression != null ? Expr(off.FetchExpression).Sql : "-1").Append(" OFFSET ").Append(Expr(off.OffsetExpression).Sql);
        else if (top != null && !(top.Percent && top.Expression is IntegerLiteral { Value: "100" }) && !top.Percent)
            sb.Append(" LIMIT ").Append(Expr(top.Expression).Sql);
        return sb.ToString();
    }

    (string, List<Column>) Spec(QuerySpecification qs, bool top)
    {
        var scope = new List<Source>();
        scopes.Add(scope);
        try
        {
            string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(TableRef));
            var items = new List<string>(); var cols = new List<Column>();
            foreach (var el in qs.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression star:
                        {
                            if (star.Qualifier == null)
                            {
                                items.Add("*");
                                foreach (var src in scope) cols.AddRange(src.Cols ?? new());
                            }
                            else
                            {
                                var qn = star.Qualifier.Identifiers[^1].Value;
                                var src = scope.FirstOrDefault(x => x.Exposed.Equals(qn, StringComparison.OrdinalIgnoreCase));
                                items.Add(Q(src?.Exposed ?? qn) + ".*");
                                cols.AddRange(src?.Cols ?? new());
                            }
                            break;
                        }
                    case SelectScalarExpression sc:
                        {
                            var e = Expr(sc.Expression);
                            string name = sc.ColumnName?.Value ?? (sc.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                            var col = lastColumn != null && sc.Expression is ColumnReferenceExpression ? lastColumn.Clone() : new Column { Type = e.Type };
                            col.Name = name;
                            if (sc.Expression is not ColumnReferenceExpression) { col.Identity = false; col.Key = false; col.Table = null; }
                            items.Add(e.Sql + " AS " + Q(name));
                            cols.Add(col);
                            break;
                        }
                    case SelectSetVariable sv:
                        {
                            var e = Expr(sv.Expression);
                            Assignments.Add((sv.Variable.Name, sv.AssignmentKind));
                            items.Add(e.Sql);
                            cols.Add(new Column { Name = sv.Variable.Name, Type = e.Type });
                            break;
                        }
                    default: throw NotSupported(el);
                }
            }
            var sb = new StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", items)).Append(from);
            if (qs.WhereClause != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition));
            // Only plain expressions can be grouped here; ROLLUP, CUBE and GROUPING SETS raise the
            // not-supported error, while SQL Server accepts them.
            if (qs.GroupByClause != null) sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Expr(eg.Expression).Sql : throw NotSupported(g))));
            if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition));
            var sql = Tail(sb.ToString(), qs.OrderByClause, qs.OffsetClause, qs.TopRowFilter);
            // Every FOR XML mode becomes a tagless concatenation of the first column. SQL Server
            // builds XML elements for RAW, AUTO and EXPLICIT, and for PATH with a non-empty row
            // name.
            if (qs.ForClause is XmlForClause) sql = XmlPath(sql, cols);
            return (sql, cols);
        }
        finally { scopes.RemoveAt(scopes.Count - 1); }
    }

    /// <summary>FOR XML PATH('') over one unnamed column: the values concatenated, the string aggregation idiom.</summary>
    static string XmlPath(string sql, List<Column> cols)
    {
        var n = cols.Count > 0 ? cols[0].Name : "";
        cols.Clear(); cols.Add(new Column { Name = "", Type = SqlType.NVarCharMax });
        return "SELECT group_concat(" + Q(n) + ", '') FROM (" + sql + ")";
    }

    // ---------------- FROM ----------------

    /// <summary>Physical SQLite name and columns of a table name as T-SQL writes it.</summary>
    public (string phys, List<Column> cols, TableInfo table) Resolve(SchemaObjectName n)
    {
        var name = n.BaseIdentifier.Value;
        for (int i = ctes.Count - 1; i >= 0; i--) if (ctes[i].TryGetValue(name, out var cc)) return (name, cc, null);
        if (f.TableMap.TryGetValue(name, out var mapped)) return (mapped, s.TempTables[mapped].Columns, s.TempTables[mapped]);
        if (name.StartsWith("#"))
            return s.TempTables.TryGetValue(name, out var tt) ? (name, tt.Columns, tt) : throw new SqlError(208, 16, "Invalid object name '" + name + "'.");
        var sys = Catalog.SystemView(n.SchemaIdentifier?.Value, name);
        if (sys != null) { Catalog.Materialize(s, sys); return (sys.Name, sys.Columns, null); }
        lock (Catalog.Lock)
        {
            if (Catalog.Tables.TryGetValue(name, out var t)) return (t.Name, t.Columns, t);
            if (Catalog.Modules.TryGetValue(name, out var m) && m.Type == "V") return (m.Name, m.ViewColumns, null);
        }
        throw new SqlError(208, 16, "Invalid object name '" + string.Join(".", n.Identifiers.Select(x => x.Value)) + "'.");
    }

    string TableRef(TableReference t)
    {
        var scope = scopes[^1];
        switch (t)
        {
            case NamedTableReference n:
                {
                    var (phys, cols, _) = Resolve(n.SchemaObject);
                    var exposed = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
                    scope.Add(new Source { Exposed = exposed, Phys = phys, Cols = cols.ToList() });
                    return Q(phys) + " AS " + Q(exposed);
                }
            case VariableTableReference v:
                {
                    var phys = f.TableVar(v.Variable.Name);
                    var exposed = v.Alias?.Value ?? v.Variable.Name;
                    scope.Add(new Source { Exposed = exposed, Phys = phys, Cols = s.TempTables[phys].Columns });
                    return Q(phys) + " AS " + Q(exposed);
                }
            case QueryDerivedTable d:
                {
                    var (sql, cols) = Query(d.QueryExpression, false);
                    cols = Rename(cols, d.Columns);
                    if (d.Columns.Count > 0) // SQLite has no column list on a derived table: a typed empty first part names the columns
                        sql = "SELECT * FROM (SELECT " + string.Join(", ", cols.Select(c => "NULL AS " + Q(c.Name))) + " LIMIT 0) UNION ALL SELECT * FROM (" + sql + ")";
                    var exposed = d.Alias?.Value ?? "";
                    scope.Add(new Source { Exposed = exposed, Phys = "", Cols = cols });
                    return "(" + sql + ") AS " + Q(exposed);
                }
            case QualifiedJoin j:
                {
                    var l = TableRef(j.FirstTableReference);
                    var r = TableRef(j.SecondTableReference);
                    var kind = j.QualifiedJoinType switch { QualifiedJoinType.LeftOuter => " LEFT JOIN ", QualifiedJoinType.RightOuter => " RIGHT JOIN ", QualifiedJoinType.FullOuter => " FULL JOIN ", _ => " JOIN " };
                    return l + kind + r + " ON " + Bool(j.SearchCondition);
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
            case SchemaObjectFunctionTableReference fn: return FunctionTable(fn.SchemaObject.BaseIdentifier.Value, fn.Parameters, fn.Alias?.Value);
            case BuiltInFunctionTableReference bf: return FunctionTable(bf.Name.Value, bf.Parameters, bf.Alias?.Value);
            default: throw NotSupported(t);
        }
    }

    string FunctionTable(string name, IList<ScalarExpression> parameters, string alias)
    {
        var args = parameters.Select(p => p is DefaultLiteral ? new E("NULL", null) : Expr(p)).ToList();
        var exposed = alias ?? name;
        if (name.Equals("fn_listextendedproperty", StringComparison.OrdinalIgnoreCase))
        {
            // objtype, objname, name, value of the MS_Description style properties on tables and columns
            var sql = "SELECT CASE WHEN " + args[5].Sql + " IS NULL THEN 'TABLE' ELSE 'COLUMN' END AS objtype, CASE WHEN " + args[5].Sql + " IS NULL THEN p.tbl ELSE p.col END AS objname, p.name AS name, p.value AS value FROM __xprops p WHERE ("
                + args[0].Sql + " IS NULL OR p.name = " + args[0].Sql + ") AND (" + args[4].Sql + " IS NULL OR p.tbl = " + args[4].Sql + ") AND (("
                + args[5].Sql + " IS NULL AND p.col IS NULL) OR (" + args[5].Sql + " IS NOT NULL AND p.col IS NOT NULL AND (" + args[6].Sql + " IS NULL OR p.col = " + args[6].Sql + ")))";
            s.MaterializeProps();
            scopes[^1].Add(new Source { Exposed = exposed, Phys = "", Cols = new() { new Column { Name = "objtype", Type = SqlType.SysName }, new Column { Name = "objname", Type = SqlType.SysName }, new Column { Name = "name", Type = SqlType.SysName }, new Column { Name = "value", Type = new SqlType("sql_variant") } } });
            return "(" + sql + ") AS " + Q(exposed);
        }
        Module m; lock (Catalog.Lock) Catalog.Modules.TryGetValue(name, out m);
        if (m == null || (m.Type != "IF" && m.Type != "TF")) throw new SqlError(208, 16, "Invalid object name '" + name + "'.");
        var values = parameters.Select(p => s.Eval(p, f)).ToList();
        var phys = s.RunTableFunction(m, values);
        scopes[^1].Add(new Source { Exposed = exposed, Phys = phys, Cols = s.TempTables[phys].Columns });
        return Q(phys) + " AS " + Q(exposed);
    }

    // ---------------- expressions ----------------

    Column lastColumn;

    public E Expr(ScalarExpression e)
    {
        lastColumn = null;
        switch (e)
        {
            case IntegerLiteral l: return new(l.Value, long.TryParse(l.Value, out var iv) && iv <= int.MaxValue ? SqlType.Int : SqlType.BigInt);
            case NumericLiteral l:
                {
                    var v = l.Value; int dot = v.IndexOf('.');
                    int scale = dot < 0 ? 0 : v.Length - dot - 1;
                    return new(v.StartsWith('.') ? "0" + v : v, new SqlType("numeric", 0, Math.Max(v.Length - 1, 1), scale));
                }
            case RealLiteral l: return new(l.Value, SqlType.Float);
            case MoneyLiteral l: return new(l.Value.TrimStart('$'), new SqlType("money"));
            case StringLiteral l: return new("'" + l.Value.Replace("'", "''") + "'", new SqlType(l.IsNational ? "nvarchar" : "varchar", Math.Max(1, l.Value.Length)));
            case NullLiteral: return new("NULL", null);
            case BinaryLiteral b: return new("X'" + (b.Value.Length > 2 ? b.Value[2..] : "") + "'", new SqlType("varbinary", Math.Max(1, (b.Value.Length - 2) / 2)));
            case DefaultLiteral: return new("DEFAULT", null);
            case IdentifierLiteral il: return new("'" + il.Value.Replace("'", "''") + "'", SqlType.NVarChar);
            case VariableReference v: { var x = f.Var(v.Name); return new(P(x.Value), x.Type); }
            case GlobalVariableExpression g: return Global(g.Name);
            case ColumnReferenceExpression c: return ColumnRef(c);
            case ParenthesisExpression p: { var x = Expr(p.Expression); return new("(" + x.Sql + ")", x.Type); }
            case UnaryExpression u:
                {
                    var x = Expr(u.Expression);
                    return new(u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + x.Sql + ")", UnaryExpressionType.BitwiseNot => "(~" + x.Sql + ")", _ => x.Sql }, x.Type);
                }
            case BinaryExpression b: return Binary(b);
            case FunctionCall fc: return Function(fc);
            case LeftFunctionCall lf: { var a = lf.Parameters.Select(Expr).ToList(); return new("substr(" + a[0].Sql + ", 1, " + a[1].Sql + ")", StrType(a[0].Type)); }
            case RightFunctionCall rf: { var a = rf.Parameters.Select(Expr).ToList(); return new("__right(" + a[0].Sql + ", " + a[1].Sql + ")", StrType(a[0].Type)); }
            case CastCall c: return Cast(c.Parameter, c.DataType, null);
            case ConvertCall c: return Cast(c.Parameter, c.DataType, c.Style);
            case TryCastCall c: return Cast(c.Parameter, c.DataType, null, true);
            case TryConvertCall c: return Cast(c.Parameter, c.DataType, c.Style, true);
            case SearchedCaseExpression sc:
                {
                    var sb = new StringBuilder("CASE"); SqlType t = null;
                    foreach (var w in sc.WhenClauses) { var th = Expr(w.ThenExpression); t = Wider(t, th.Type); sb.Append(" WHEN ").Append(Bool(w.WhenExpression)).Append(" THEN ").Append(th.Sql); }
                    if (sc.ElseExpression != null) { var el = Expr(sc.ElseExpression); t = Wider(t, el.Type); sb.Append(" ELSE ").Append(el.Sql); }
                    return new(sb.Append(" END").ToString(), t);
                }
            case SimpleCaseExpression sc:
                {
                    var input = Expr(sc.InputExpression);
                    var sb = new StringBuilder("CASE ").Append(input.Sql); SqlType t = null;
                    foreach (var w in sc.WhenClauses) { var th = Expr(w.ThenExpression); t = Wider(t, th.Type); sb.Append(" WHEN ").Append(Expr(w.WhenExpression).Sql).Append(" THEN ").Append(th.Sql); }
                    if (sc.ElseExpression != null) { var el = Expr(sc.ElseExpression); t = Wider(t, el.Type); sb.Append(" ELSE ").Append(el.Sql); }
                    return new(sb.Append(" END").ToString(), t);
                }
            case CoalesceExpression co:
                {
                    var a = co.Expressions.Select(Expr).ToList();
                    return new("COALESCE(" + string.Join(", ", a.Select(x => x.Sql)) + ")", a.Select(x => x.Type).Aggregate((SqlType)null, Wider));
                }
            case NullIfExpression ni: { var a = Expr(ni.FirstExpression); var b = Expr(ni.SecondExpression); return new("NULLIF(" + a.Sql + ", " + b.Sql + ")", a.Type); }
            case IIfCall ii: { var a = Expr(ii.ThenExpression); var b = Expr(ii.ElseExpression); return new("CASE WHEN " + Bool(ii.Predicate) + " THEN " + a.Sql + " ELSE " + b.Sql + " END", Wider(a.Type, b.Type)); }
            case ScalarSubquery sq: { var (sql, cols) = Query(sq.QueryExpression, false); return new("(" + sql + ")", cols.Count > 0 ? cols[0].Type : null); }
            case ParameterlessCall pc:
                // Every parameterless call other than CURRENT_TIMESTAMP, such as CURRENT_USER,
                // SESSION_USER, SYSTEM_USER or USER, gives the fixed name 'dbo'. SQL Server
                // returns the actual user or login name.
                return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? new("__getdate()", SqlType.DateTime) : new("'dbo'", SqlType.SysName);
            case ParseCall pc: return Cast(pc.StringValue, pc.DataType, null);
            default: throw NotSupported(e);
        }
    }

    static SqlType StrType(SqlType t) => t != null && t.IsString ? t : SqlType.NVarChar;

    static int Rank(SqlType t) => t == null ? -1 : t.Name switch
    {
        "datetime" or "smalldatetime" or "date" or "datetime2" => 30, "float" or "real" => 25, "decimal" or "numeric" => 24, "money" or "smallmoney" => 23,
        "bigint" => 22, "int" => 21, "smallint" => 20, "tinyint" => 19, "bit" => 18, "uniqueidentifier" => 10, _ => t.IsString ? 5 : 0,
    };

    /// <summary>The type SQL Server gives a mix of two types (data type precedence).</summary>
    static SqlType Wider(SqlType a, SqlType b)
    {
        if (a == null) return b;
        if (b == null) return a;
        if (a.IsString && b.IsString)
        {
            bool uni = a.Name.StartsWith("n") || b.Name.StartsWith("n");
            int len = a.Length < 0 || b.Length < 0 ? -1 : Math.Max(a.Length, b.Length);
            return new SqlType(uni ? "nvarchar" : "varchar", len);
        }
        return Rank(a) >= Rank(b) ? a : b;
    }

    E Binary(BinaryExpression b)
    {
        var l = Expr(b.FirstExpression); var r = Expr(b.SecondExpression);
        string op = b.BinaryExpressionType switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/",
            BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&", BinaryExpressionType.BitwiseOr => "|", _ => "^",
        };
        if (op == "^") return new("((" + l.Sql + " | " + r.Sql + ") - (" + l.Sql + " & " + r.Sql + "))", Wider(l.Type, r.Type));
        bool ls = l.Type?.IsString == true, rs = r.Type?.IsString == true;
        if (op == "+")
        {
            if ((ls && (rs || r.Type == null)) || (rs && l.Type == null))
            {
                var t = Wider(l.Type ?? r.Type, r.Type ?? l.Type);
                int len = l.Type == null || r.Type == null || l.Type.Length < 0 || r.Type.Length < 0 ? -1 : Math.Min(4000, l.Type.Length + r.Type.Length);
                return new("(" + l.Sql + " || " + r.Sql + ")", new SqlType(t.Name.StartsWith("n") ? "nvarchar" : "varchar", len));
            }
            if (l.Type?.IsDate == true && r.Type?.IsNumeric == true) return new("__dateadd('day', " + r.Sql + ", " + l.Sql + ")", l.Type);
            if (l.Type == null && r.Type == null) return new("__add(" + l.Sql + ", " + r.Sql + ")", null);
        }
        if (op == "-" && l.Type?.IsDate == true && r.Type?.IsNumeric == true) return new("__dateadd('day', -(" + r.Sql + "), " + l.Sql + ")", l.Type);
        var rt = ls && !rs ? r.Type : rs && !ls ? l.Type : Wider(l.Type, r.Type);
        if (op == "/" && (l.Type?.IsInteger == true) && (r.Type?.IsInteger == true))
            return new("__idiv(" + l.Sql + ", " + r.Sql + ")", rt);
        if (op == "/") return new("__div(" + l.Sql + ", " + r.Sql + ")", rt);
        return new("(" + l.Sql + " " + op + " " + r.Sql + ")", rt);
    }

    E Global(string name)
    {
        switch (name.ToUpperInvariant())
        {
            case "@@IDENTITY": return new(P(s.LastIdentity), SqlType.Numeric38);
            case "@@ROWCOUNT": return new(P((long)f.RowCount), SqlType.Int);
            case "@@ERROR": return new(P((long)f.LastError), SqlType.Int);
            case "@@TRANCOUNT": return new(P((long)s.TranCount), SqlType.Int);
            case "@@SPID": return new(P((long)s.Spid), new SqlType("smallint"));
            case "@@FETCH_STATUS": return new(P((long)s.FetchStatus), SqlType.Int);
            // @@VERSION, @@SERVERNAME, @@SERVICENAME and @@LANGUAGE give fixed strings here. SQL
            // Server reports the running instance, and its @@LANGUAGE follows SET LANGUAGE.
            case "@@VERSION": return new(P("Microsoft SQL Server 2012 (SP1) - 11.0.3000.0 (X64) (SQL Server stand-in on SQLite)"), SqlType.NVarChar);
            case "@@SERVERNAME": return new(P("STUB"), SqlType.SysName);
            case "@@SERVICENAME": return new(P("MSSQLSERVER"), SqlType.SysName);
            case "@@LANGUAGE": return new(P("us_english"), SqlType.SysName);
            // Fixed at 7 here, whereas in SQL Server SET DATEFIRST and SET LANGUAGE change it.
            case "@@DATEFIRST": return new("7", new SqlType("tinyint"));
            case "@@NESTLEVEL": return new(P((long)f.Depth), SqlType.Int);
            case "@@MAX_PRECISION": return new("38", new SqlType("tinyint"));
            default: throw new SqlError(137, 15, "Must declare the scalar variable \"" + name + "\".");
        }
    }

    E ColumnRef(ColumnReferenceExpression c)
    {
        if (c.ColumnType == ColumnType.Wildcard) return new("*", null);
        if (c.MultiPartIdentifier == null) throw NotSupported(c);
        var ids = c.MultiPartIdentifier.Identifiers;
        var col = ids[^1].Value;
        string qual = ids.Count > 1 ? ids[^2].Value : null;
        for (int i = scopes.Count - 1; i >= 0; i--)
        {
            foreach (var src in scopes[i])
            {
                if (qual != null && !src.Exposed.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                var found = src.Cols?.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (found != null || (qual != null && src.Cols == null))
                {
                    lastColumn = found;
                    return new((qual != null ? Q(src.Exposed) + "." : "") + Q(col), found?.Type);
                }
                if (qual != null) return new(Q(src.Exposed) + "." + Q(col), null);
            }
        }
        return new((qual != null ? Q(qual) + "." : "") + Q(col), null);
    }

    E Cast(ScalarExpression value, DataTypeReference dt, ScalarExpression style, bool tryCast = false)
    {
        var v = Expr(value);
        var t = SqlType.From(dt);
        if (t.IsString && dt is ParameterizedDataTypeReference pr && pr.Parameters.Count == 0) t.Length = 30;
        var st = style == null ? "NULL" : Expr(style).Sql;
        return new("__cast(" + v.Sql + ", '" + t + "', " + st + ", '" + (v.Type?.ToString() ?? "") + "', " + (tryCast ? 1 : 0) + ")", t);
    }

    static string DatePart(ScalarExpression e) => e is ColumnReferenceExpression c ? "'" + c.MultiPartIdentifier.Identifiers[^1].Value.ToLowerInvariant() + "'"
        : e is IdentifierLiteral il ? "'" + il.Value.ToLowerInvariant() + "'" : null;

    E Function(FunctionCall fc)
    {
        var name = fc.FunctionName.Value.ToUpperInvariant();
        if (fc.CallTarget is MultiPartIdentifierCallTarget || UserFunction(name) != null)
        {
            var m = UserFunction(name) ?? throw new SqlError(4121, 16, "Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + fc.FunctionName.Value + "\", or the name is ambiguous.");
            var ua = fc.Parameters.Select(p => p is DefaultLiteral ? "NULL" : Expr(p).Sql);
            var rt = ((CreateFunctionStatement)m.Ast).ReturnType is ScalarFunctionReturnType sr ? SqlType.From(sr.DataType) : null;
            return new("__udf('" + m.Name.Replace("'", "''") + "'" + string.Concat(ua.Select(x => ", " + x)) + ")", rt);
        }
        if (name is "DATEADD" or "DATEDIFF" or "DATEPART" or "DATENAME" && fc.Parameters.Count > 0 && DatePart(fc.Parameters[0]) is string part)
        {
            var rest = fc.Parameters.Skip(1).Select(Expr).ToList();
            return name switch
            {
                "DATEADD" => new("__dateadd(" + part + ", " + rest[0].Sql + ", " + rest[1].Sql + ")", rest[1].Type?.IsDate == true ? rest[1].Type : SqlType.DateTime),
                "DATEDIFF" => new("__datediff(" + part + ", " + rest[0].Sql + ", " + rest[1].Sql + ")", SqlType.Int),
                "DATEPART" => new("__datepart(" + part + ", " + rest[0].Sql + ")", SqlType.Int),
                _ => new("__datename(" + part + ", " + rest[0].Sql + ")", SqlType.NVarChar),
            };
        }
        var a = fc.Parameters.Select(Expr).ToList();
        string A(int i) => a[i].Sql;
        string all = string.Join(", ", a.Select(x => x.Sql));
        if (fc.OverClause != null)
        {
            var over = new StringBuilder(" OVER (");
            if (fc.OverClause.Partitions.Count > 0) over.Append("PARTITION BY ").Append(string.Join(", ", fc.OverClause.Partitions.Select(p => Expr(p).Sql))).Append(' ');
            if (fc.OverClause.OrderByClause != null) over.Append("ORDER BY ").Append(string.Join(", ", fc.OverClause.OrderByClause.OrderByElements.Select(o => Expr(o.Expression).Sql + (o.SortOrder == SortOrder.Descending ? " DESC" : ""))));
            over.Append(')');
            // RANK, DENSE_RANK and NTILE are typed int here, while SQL Server returns bigint for
            // them.
            var wt = name is "ROW_NUMBER" or "COUNT_BIG" ? SqlType.BigInt : name is "RANK" or "DENSE_RANK" or "NTILE" or "COUNT" ? SqlType.Int : a.Count > 0 ? a[0].Type : SqlType.BigInt;
            return new(name.ToLowerInvariant() + "(" + all + ")" + over, wt);
        }
        string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        switch (name)
        {
            case "COUNT": return new("count(" + distinct + all + ")", SqlType.Int);
            case "COUNT_BIG": return new("count(" + distinct + all + ")", SqlType.BigInt);
            case "SUM": return new("sum(" + distinct + all + ")", a[0].Type?.IsInteger == true && a[0].Type.Name != "bigint" ? SqlType.Int : a[0].Type);
            case "AVG": return new("avg(" + distinct + all + ")", a[0].Type);
            case "MIN": case "MAX": return new(name.ToLowerInvariant() + "(" + distinct + all + ")", a[0].Type);
            // SYSDATETIME and SYSUTCDATETIME are typed datetime here, while SQL Server gives them
            // datetime2(7).
            case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": return new(name.Contains("UTC") ? "__getutcdate()" : "__getdate()", SqlType.DateTime);
            case "ISNULL": return new("ifnull(" + A(0) + ", " + A(1) + ")", a[0].Type ?? a[1].Type);
            case "LEN": return new("length(rtrim(" + A(0) + "))", SqlType.Int);
            case "DATALENGTH": return new("__datalength(" + A(0) + ", '" + (a[0].Type?.Name ?? "") + "')", SqlType.Int);
            case "SUBSTRING": return new("substr(" + all + ")", StrType(a[0].Type));
            case "CHARINDEX": return new("__charindex(" + all + ")", SqlType.Int);
            case "PATINDEX": return new("__patindex(" + all + ")", SqlType.Int);
            case "REPLACE": return new("__replace(" + all + ")", StrType(a[0].Type));
            case "UPPER": case "LOWER": case "REVERSE": return new("__" + name.ToLowerInvariant() + "(" + A(0) + ")", StrType(a[0].Type));
            case "LTRIM": case "RTRIM": return new(name.ToLowerInvariant() + "(" + A(0) + ")", StrType(a[0].Type));
            case "TRIM": return new("trim(" + A(0) + ")", StrType(a[0].Type));
            case "REPLICATE": return new("__replicate(" + all + ")", SqlType.NVarChar);
            case "SPACE": return new("__replicate(' ', " + A(0) + ")", SqlType.NVarChar);
            case "STUFF": return new("__stuff(" + all + ")", StrType(a[0].Type));
            case "STR": return new("__str(" + all + ")", new SqlType("varchar", 10));
            case "CONCAT": return new("__concat(" + all + ")", SqlType.NVarChar);
            // The optional quote-character argument is ignored and brackets are always used. SQL
            // Server honours that argument and returns NULL for input longer than 128 characters.
            case "QUOTENAME": return new("'[' || replace(" + A(0) + ", ']', ']]') || ']'", SqlType.SysName);
            // CHAR is typed nchar(1) here, the same as NCHAR, while SQL Server types CHAR as
            // char(1).
            case "CHAR": case "NCHAR": return new("char(" + A(0) + ")", new SqlType("nchar", 1));
            case "ASCII": case "UNICODE": return new("unicode(" + A(0) + ")", SqlType.Int);
            case "ABS": return new("abs(" + A(0) + ")", a[0].Type);
            case "ROUND": return new("__round(" + all + ")", a[0].Type);
            case "FLOOR": case "CEILING": case "SQRT": case "POWER": case "SIGN": case "EXP": case "LOG": case "LOG10":
                return new("__math('" + name + "', " + all + ")", name is "FLOOR" or "CEILING" or "SIGN" ? a[0].Type : SqlType.Float);
            // Any seed argument is ignored, so RAND(seed) does not give a repeatable value as it
            // does in SQL Server.
            case "RAND": return new("(abs(random()) % 1000000) / 1000000.0", SqlType.Float);
            case "PI": return new("3.14159265358979", SqlType.Float);
            case "NEWID": case "NEWSEQUENTIALID": return new("__newid()", SqlType.Guid);
            case "SCOPE_IDENTITY": return new(P(f.ScopeIdentity), SqlType.Numeric38);
            case "IDENT_CURRENT": return new("__ident_current(" + A(0) + ")", SqlType.Numeric38);
            // Gives 1 for any table, whereas SQL Server returns the seed or increment that the
            // table's identity column was declared with.
            case "IDENT_SEED": case "IDENT_INCR": return new("1", SqlType.Numeric38);
            case "OBJECT_ID": return new("__object_id(" + all + ")", SqlType.Int);
            case "OBJECT_NAME": return new("__object_name(" + A(0) + ")", SqlType.SysName);
            case "OBJECTPROPERTY": return new("__objectproperty(" + all + ")", SqlType.Int);
            case "COLUMNPROPERTY": return new("__columnproperty(" + all + ")", SqlType.Int);
            case "COL_LENGTH": return new("__col_length(" + all + ")", new SqlType("smallint"));
            case "DB_NAME": return new(P(Catalog.Database), SqlType.SysName);
            // DB_ID, SCHEMA_NAME and SCHEMA_ID give fixed values and ignore their arguments. SQL
            // Server looks up the named database or schema, or the given id.
            case "DB_ID": return new("5", new SqlType("smallint"));
            case "SCHEMA_NAME": return new("'dbo'", SqlType.SysName);
            case "SCHEMA_ID": return new("1", SqlType.Int);
            // The user and login functions ignore any id argument, and USER_ID and SUSER_ID are
            // fixed at 1. SQL Server resolves the given id and returns the real ids.
            case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "CURRENT_USER": case "SYSTEM_USER": return new(P(s.User ?? "sa"), SqlType.SysName);
            case "USER_ID": case "SUSER_ID": return new("1", SqlType.Int);
            // Gives the machine name of the process running this code. SQL Server's HOST_NAME
            // gives the workstation name that the client supplied.
            case "HOST_NAME": return new(P(Environment.MachineName), SqlType.NVarChar);
            // Fixed here, while SQL Server returns the application name that the client connection
            // supplied.
            case "APP_NAME": return new("'stub'", SqlType.NVarChar);
            case "SERVERPROPERTY": return new("__serverproperty(" + A(0) + ")", new SqlType("sql_variant"));
            case "PARSENAME": return new("__parsename(" + all + ")", SqlType.SysName);
            case "ERROR_MESSAGE": return new(P(f.CaughtError?.Message), new SqlType("nvarchar", 4000));
            case "ERROR_NUMBER": return new(P(f.CaughtError == null ? null : (long)f.CaughtError.Number), SqlType.Int);
            case "ERROR_SEVERITY": return new(P(f.CaughtError == null ? null : (long)f.CaughtError.Class), SqlType.Int);
            case "ERROR_STATE": return new(P(f.CaughtError == null ? null : (long)f.CaughtError.State), SqlType.Int);
            // Gives 1 whenever an error has been caught, while SQL Server reports the line where
            // the error occurred.
            case "ERROR_LINE": return new(P(f.CaughtError == null ? null : 1L), SqlType.Int);
            case "ERROR_PROCEDURE": return new(P(f.CaughtError?.Proc), SqlType.SysName);
            case "YEAR": case "MONTH": case "DAY": return new("__datepart('" + name.ToLowerInvariant() + "', " + A(0) + ")", SqlType.Int);
            case "ISDATE": return new("__isdate(" + A(0) + ")", SqlType.Int);
            case "ISNUMERIC": return new("__isnumeric(" + A(0) + ")", SqlType.Int);
            // The optional months-to-add argument is ignored. SQL Server adds those months before
            // taking the month's last day.
            case "EOMONTH": return new("__eomonth(" + A(0) + ")", new SqlType("date"));
            case "FORMAT": return new("__format(" + all + ")", SqlType.NVarChar);
            case "CHECKSUM": case "BINARY_CHECKSUM": return new("__checksum(" + all + ")", SqlType.Int);
            case "@@IDENTITY": return Global(name);
            default: throw new SqlError(195, 15, "'" + fc.FunctionName.Value + "' is not a recognized built-in function name.");
        }
    }

    static Module UserFunction(string name)
    {
        lock (Catalog.Lock) return Catalog.Modules.TryGetValue(name, out var m) && m.Type == "FN" ? m : null;
    }

    // ---------------- predicates ----------------

    static string Ci(E a, E b) => a.Type?.IsString == true || b.Type?.IsString == true ? " COLLATE NOCASE" : "";

    string DateLiteral(E other, ScalarExpression e, E self)
    {
        if (other.Type?.IsDate == true && e is StringLiteral sl && Values.TryDate(sl.Value, out var d)) return "'" + Values.FromDate(d) + "'";
        return self.Sql;
    }

    public string Bool(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var l = Expr(c.FirstExpression); var r = Expr(c.SecondExpression);
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=", _ => throw NotSupported(c),
                    };
                    return "(" + DateLiteral(r, c.FirstExpression, l) + " " + op + " " + DateLiteral(l, c.SecondExpression, r) + Ci(l, r) + ")";
                }
            case BooleanBinaryExpression bb: return "(" + Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression) + ")";
            case BooleanNotExpression n: return "(NOT " + Bool(n.Expression) + ")";
            case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
            case BooleanIsNullExpression n: return "(" + Expr(n.Expression).Sql + (n.IsNot ? " IS NOT NULL)" : " IS NULL)");
            case LikePredicate lp:
                {
                    var x = Expr(lp.FirstExpression); var p = Expr(lp.SecondExpression);
                    var esc = lp.EscapeExpression != null ? Expr(lp.EscapeExpression).Sql : "NULL";
                    return "(" + (lp.NotDefined ? "NOT " : "") + "__like(" + x.Sql + ", " + p.Sql + ", " + esc + "))";
                }
            case InPredicate ip:
                {
                    var x = Expr(ip.Expression);
                    string list;
                    if (ip.Subquery != null) list = Query(ip.Subquery.QueryExpression, false).Item1;
                    else list = string.Join(", ", ip.Values.Select(v => { var e = Expr(v); return DateLiteral(x, v, e); }));
                    bool ci = x.Type?.IsString == true;
                    return "(" + x.Sql + (ci ? " COLLATE NOCASE" : "") + (ip.NotDefined ? " NOT IN (" : " IN (") + list + "))";
                }
            case ExistsPredicate ep: return "EXISTS (" + Query(ep.Subquery.QueryExpression, false).Item1 + ")";
            case BooleanTernaryExpression t:
                {
                    var x = Expr(t.FirstExpression); var lo = Expr(t.SecondExpression); var hi = Expr(t.ThirdExpression);
                    return "(" + x.Sql + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ") + DateLiteral(x, t.SecondExpression, lo) + " AND " + DateLiteral(x, t.ThirdExpression, hi) + ")";
                }
            default: throw NotSupported(b);
        }
    }

    // ---------------- DML ----------------

    /// <summary>FROM and WHERE of an UPDATE/DELETE as a query of the target's rowids (plus extra select items).</summary>
    public string TargetRows(string targetExposed, FromClause from, WhereClause where, TopRowFilter top, IEnumerable<Func<string>> extra = null)
    {
        scopes.Add(new List<Source>());
        try
        {
            var fromSql = string.Join(", ", from.TableReferences.Select(TableRef));
            var items = new List<string> { Q(targetExposed) + ".rowid" };
            if (extra != null) items.AddRange(extra.Select(x => x()));
            var sql = "SELECT " + string.Join(", ", items) + " FROM " + fromSql;
            if (where != null) sql += " WHERE " + Bool(where.SearchCondition);
            if (top != null) sql += " LIMIT " + Expr(top.Expression).Sql;
            return sql;
        }
        finally { scopes.RemoveAt(scopes.Count - 1); }
    }

    /// <summary>Name under which the target of an UPDATE/DELETE appears in its FROM clause.</summary>
    public static string TargetExposed(TableReference target, FromClause from)
    {
        string name = target is NamedTableReference n ? (n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value) : target is VariableTableReference v ? v.Variable.Name : null;
        if (from == null) return null;
        foreach (var nt in Flatten(from.TableReferences))
        {
            if (nt is NamedTableReference x && ((x.Alias?.Value ?? "").Equals(name, StringComparison.OrdinalIgnoreCase) || x.SchemaObject.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase)))
                return x.Alias?.Value ?? x.SchemaObject.BaseIdentifier.Value;
            if (nt is VariableTableReference vt && ((vt.Alias?.Value ?? vt.Variable.Name).Equals(name, StringComparison.OrdinalIgnoreCase) || vt.Variable.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
                return vt.Alias?.Value ?? vt.Variable.Name;
        }
        return null;
    }

    public static SchemaObjectName TargetName(TableReference target, FromClause from)
    {
        if (target is NamedTableReference n)
        {
            if (from != null && n.SchemaObject.SchemaIdentifier == null)
                foreach (var nt in Flatten(from.TableReferences))
                    if (nt is NamedTableReference x && x.Alias != null && x.Alias.Value.Equals(n.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase)) return x.SchemaObject;
            return n.SchemaObject;
        }
        return null;
    }

    static IEnumerable<TableReference> Flatten(IEnumerable<TableReference> refs)
    {
        foreach (var r in refs)
        {
            if (r is JoinTableReference j) { foreach (var x in Flatten(new[] { j.FirstTableReference, j.SecondTableReference })) yield return x; }
            else if (r is JoinParenthesisTableReference p) { foreach (var x in Flatten(new[] { p.Join })) yield return x; }
            else yield return r;
        }
    }

    /// <summary>Opens a scope holding one table, for SET and WHERE clauses of single-table statements.</summary>
    public void PushTable(string exposed, string phys, List<Column> cols) => scopes.Add(new List<Source> { new Source { Exposed = exposed, Phys = phys, Cols = cols } });
    public void PopScope() => scopes.RemoveAt(scopes.Count - 1);
    public void PushWith(WithCtesAndXmlNamespaces w, StringBuilder into) { var x = With(w); if (x != null) into.Append(x); else ctes.Add(new()); }
}
