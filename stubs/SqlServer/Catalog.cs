// Stand-in for SQL Server's system catalog: tables, modules, extended properties and the catalog views built from them.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub;

class TableInfo
{
    public string Name; public int ObjectId; public DateTime Created = DateTime.Now;
    public List<Column> Columns = new();
    public string PkName; public int PkId; public List<string> PkCols = new();
    public List<List<string>> Uniques = new();
    public long IdentSeed = 1, IdentIncr = 1, IdentLast; public bool IdentUsed;
    public Dictionary<string, string> DefaultNames = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, int> DefaultIds = new(StringComparer.OrdinalIgnoreCase);
    public Column Col(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
    public Column IdentityCol => Columns.FirstOrDefault(c => c.Identity);
}

class Module
{
    public string Name, Type, Definition, Parent; public int ObjectId; public DateTime Created = DateTime.Now;
    public TSqlFragment Ast; public List<Column> ViewColumns;
    public bool OnInsert, OnUpdate, OnDelete;
}

class ExtProp { public string Name, Table, Column; public object Value; }

/// <summary>The database's objects, shared by all sessions. Changes bump Version so sessions refresh their catalog views.</summary>
static class Catalog
{
    public static readonly object Lock = new();
    public static readonly Dictionary<string, TableInfo> Tables = new(StringComparer.OrdinalIgnoreCase);
    public static readonly Dictionary<string, Module> Modules = new(StringComparer.OrdinalIgnoreCase);
    public static readonly List<ExtProp> Props = new();
    public static int Version, NextId = 1000;
    public static string Database = "Vision";

    public static int NewId() { lock (Lock) return NextId += 7; }
    public static void Changed() { lock (Lock) Version++; }

    public static readonly Dictionary<string, (int xtype, int len, int prec)> SysTypes = new()
    {
        ["bigint"] = (127, 8, 19), ["binary"] = (173, 8000, 0), ["bit"] = (104, 1, 1), ["char"] = (175, 8000, 0), ["date"] = (40, 3, 10),
        ["datetime"] = (61, 8, 23), ["datetime2"] = (42, 8, 27), ["decimal"] = (106, 17, 38), ["float"] = (62, 8, 53), ["image"] = (34, 16, 0),
        ["int"] = (56, 4, 10), ["money"] = (60, 8, 19), ["nchar"] = (239, 8000, 0), ["ntext"] = (99, 16, 0), ["numeric"] = (108, 17, 38),
        ["nvarchar"] = (231, 8000, 0), ["real"] = (59, 4, 24), ["smalldatetime"] = (58, 4, 16), ["smallint"] = (52, 2, 5), ["smallmoney"] = (122, 4, 10),
        ["sql_variant"] = (98, 8016, 0), ["text"] = (35, 16, 0), ["time"] = (41, 5, 16), ["timestamp"] = (189, 8, 0), ["tinyint"] = (48, 1, 3),
        ["uniqueidentifier"] = (36, 16, 0), ["varbinary"] = (165, 8000, 0), ["varchar"] = (167, 8000, 0), ["xml"] = (241, -1, 0), ["sysname"] = (231, 256, 0),
    };

    public static int XType(SqlType t) => SysTypes.TryGetValue(t.Name, out var x) ? x.xtype : 231;

    public static string TypeCode(string t) => t switch { "U" => "USER_TABLE", "V" => "VIEW", "P" => "SQL_STORED_PROCEDURE", "FN" => "SQL_SCALAR_FUNCTION", "IF" => "SQL_INLINE_TABLE_VALUED_FUNCTION", "TF" => "SQL_TABLE_VALUED_FUNCTION", "TR" => "SQL_TRIGGER", "PK" => "PRIMARY_KEY_CONSTRAINT", "D" => "DEFAULT_CONSTRAINT", _ => t };

    /// <summary>All objects as (name, id, type, parent id, created).</summary>
    public static List<(string name, int id, string type, int parent, DateTime created)> Objects()
    {
        var l = new List<(string, int, string, int, DateTime)>();
        lock (Lock)
        {
            foreach (var t in Tables.Values)
            {
                l.Add((t.Name, t.ObjectId, "U", 0, t.Created));
                if (t.PkName != null) l.Add((t.PkName, t.PkId, "PK", t.ObjectId, t.Created));
                foreach (var d in t.DefaultNames) l.Add((d.Value, t.DefaultIds[d.Key], "D", t.ObjectId, t.Created));
            }
            foreach (var m in Modules.Values)
                l.Add((m.Name, m.ObjectId, m.Type, m.Parent != null && Tables.TryGetValue(m.Parent, out var p) ? p.ObjectId : 0, m.Created));
        }
        return l;
    }

    /// <summary>
    /// Unlike OBJECT_ID, this keeps only the last part of the name, so 'otherdb.dbo.T' resolves in
    /// this database, and a bare '#name' finds the session's temp table, which SQL Server finds
    /// only as 'tempdb..#name'.
    /// </summary>
    public static int? ObjectId(string name, Session s)
    {
        name = Names.Last(name);
        if (name.StartsWith("#")) return s.TempTables.TryGetValue(name, out var tt) ? tt.ObjectId : null;
        lock (Lock)
        {
            if (Tables.TryGetValue(name, out var t)) return t.ObjectId;
            if (Modules.TryGetValue(name, out var m)) return m.ObjectId;
        }
        foreach (var o in Objects()) if (o.name.Equals(name, StringComparison.OrdinalIgnoreCase)) return o.id;
        return null;
    }

    // ---- catalog views, materialized per session as temp tables ----
    record View(string Cols, Func<Session, IEnumerable<object[]>> Rows);

    static object B(bool b) => b ? 1L : 0L;
    static string Paren(string d) => d == null ? null : d.StartsWith("(") && d.EndsWith(")") ? d : "(" + d + ")";
    static string D(DateTime d) => Values.FromDate(d);

    static IEnumerable<(TableInfo t, Column c, int i)> AllColumns()
    {
        List<TableInfo> ts; lock (Lock) ts = Tables.Values.ToList();
        foreach (var t in ts) for (int i = 0; i < t.Columns.Count; i++) yield return (t, t.Columns[i], i + 1);
    }

    /// <summary>Stored procedures with their parameters as columns (syscolumns lists them; Key marks OUTPUT).</summary>
    static IEnumerable<(string name, int id, List<Column> cols, bool? view)> Parameters()
    {
        List<Module> ms; lock (Lock) ms = Modules.Values.Where(m => m.Ast is ProcedureStatementBody or FunctionStatementBody).ToList();
        return ms.Select(m => (m.Name, m.ObjectId, (m.Ast is ProcedureStatementBody pb ? pb.Parameters : ((FunctionStatementBody)m.Ast).Parameters).Select(p => new Column { Name = p.VariableName.Value, Type = SqlType.From(p.DataType), Key = p.Modifier == ParameterModifier.Output }).ToList(), (bool?)null));
    }

    static IEnumerable<(string name, int id, List<Column> cols, bool? view)> Relations()
    {
        lock (Lock)
        {
            var l = Tables.Values.Select(t => (t.Name, t.ObjectId, t.Columns, (bool?)false)).ToList();
            l.AddRange(Modules.Values.Where(m => m.Type == "V" && m.ViewColumns != null).Select(m => (m.Name, m.ObjectId, m.ViewColumns, (bool?)true)));
            return l;
        }
    }

    static IEnumerable<object[]> TypeRows() => SysTypes.Select(kv => new object[] { kv.Key, (long)(kv.Value.xtype), kv.Key == "sysname" ? 256L : kv.Value.xtype, (long)kv.Value.len, (long)kv.Value.prec, 0L });

    /// <summary>
    /// Every object here sits in schema dbo (schema_id 1), with modify_date equal to create_date
    /// and is_ms_shipped 0, and no system object is listed, so sys.all_objects gives the same rows
    /// as sys.objects and sys.schemas has only dbo; in SQL Server, ALTER moves modify_date and
    /// sys.all_objects also lists the system objects.
    /// </summary>
    static readonly Dictionary<string, View> Views = new(StringComparer.OrdinalIgnoreCase)
    {
        ["sysobjects"] = new("name nvarchar(128), id int, xtype nchar(2), uid smallint, parent_obj int, crdate datetime, refdate datetime, type nchar(2), category int, status int, userstat int, sysstat int, info int, deltrig int, instrig int, updtrig int, seltrig int, schema_ver int, ftcatid int, base_schema_ver int, version int, replinfo int",
            s => Objects().Select(o => new object[] { o.name, (long)o.id, o.type, 1L, (long)o.parent, D(o.created), D(o.created), o.type, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L })),
        ["sys.objects"] = new("name nvarchar(128), object_id int, principal_id int, schema_id int, parent_object_id int, type nchar(2), type_desc nvarchar(60), create_date datetime, modify_date datetime, is_ms_shipped bit, is_published bit, is_schema_published bit",
            s => Objects().Select(o => new object[] { o.name, (long)o.id, null, 1L, (long)o.parent, o.type, TypeCode(o.type), D(o.created), D(o.created), 0L, 0L, 0L })),
        ["sys.all_objects"] = new("name nvarchar(128), object_id int, principal_id int, schema_id int, parent_object_id int, type nchar(2), type_desc nvarchar(60), create_date datetime, modify_date datetime, is_ms_shipped bit",
            s => Objects().Select(o => new object[] { o.name, (long)o.id, null, 1L, (long)o.parent, o.type, TypeCode(o.type), D(o.created), D(o.created), 0L })),
        ["sys.all_parameters"] = new("object_id int, name nvarchar(128), parameter_id int, system_type_id tinyint, user_type_id int, max_length smallint, precision tinyint, scale tinyint, is_output bit, has_default_value bit",
            s => Parameters().SelectMany(r => r.cols.Select((c, i) => new object[] { (long)r.id, c.Name, (long)(i + 1), (long)XType(c.Type), (long)XType(c.Type), (long)c.Type.ByteLength, (long)c.Type.Precision, (long)c.Type.Scale, B(c.Key), 0L }))),
        ["sysindexes"] = new("id int, indid smallint, name nvarchar(128), status int, keycnt smallint, groupid smallint",
            s => { lock (Lock) return Tables.Values.Where(t => t.PkName != null).Select(t => new object[] { (long)t.ObjectId, 1L, t.PkName, 2048L, (long)t.PkCols.Count, 1L }).ToList(); }),
        ["sysindexkeys"] = new("id int, indid smallint, colid smallint, keyno smallint",
            s => { lock (Lock) return Tables.Values.Where(t => t.PkName != null).SelectMany(t => t.PkCols.Select((k, i) => new object[] { (long)t.ObjectId, 1L, (long)(t.Columns.FindIndex(c => c.Name.Equals(k, StringComparison.OrdinalIgnoreCase)) + 1), (long)(i + 1) })).ToList(); }),
        ["sysconstraints"] = new("constid int, id int, colid smallint, spare1 tinyint, status int, actions int, error int",
            s =>
            {
                // The only constraints in these views are primary keys and defaults: the unique
                // keys kept in TableInfo.Uniques show up in none of them, and sysindexes lists
                // only the primary key, at indid 1, where SQL Server also has a row for each heap
                // and for every other index.
                lock (Lock) return Tables.Values.SelectMany(t => t.DefaultIds.Select(d => new object[] { (long)d.Value, (long)t.ObjectId, (long)(t.Columns.FindIndex(c => c.Name.Equals(d.Key, StringComparison.OrdinalIgnoreCase)) + 1), 0L, 5L, 4096L, 0L })
                    .Concat(t.PkName == null ? new object[0][] : new[] { new object[] { (long)t.PkId, (long)t.ObjectId, 0L, 0L, 1L, 4096L, 0L } })).ToList();
            }),
        ["sys.tables"] = new("name nvarchar(128), object_id int, principal_id int, schema_id int, parent_object_id int, type nchar(2), type_desc nvarchar(60), create_date datetime, modify_date datetime, is_ms_shipped bit",
            s => Objects().Where(o => o.type == "U").Select(o => new object[] { o.name, (long)o.id, null, 1L, 0L, "U", "USER_TABLE", D(o.created), D(o.created), 0L })),
        ["sys.views"] = new("name nvarchar(128), object_id int, schema_id int, type nchar(2), create_date datetime, modify_date datetime",
            s => Objects().Where(o => o.type == "V").Select(o => new object[] { o.name, (long)o.id, 1L, "V", D(o.created), D(o.created) })),
        ["sys.procedures"] = new("name nvarchar(128), object_id int, schema_id int, type nchar(2), type_desc nvarchar(60), create_date datetime, modify_date datetime",
            s => Objects().Where(o => o.type == "P").Select(o => new object[] { o.name, (long)o.id, 1L, "P", TypeCode("P"), D(o.created), D(o.created) })),
        ["sys.schemas"] = new("name nvarchar(128), schema_id int, principal_id int", s => new[] { new object[] { "dbo", 1L, 1L } }),
        ["syscolumns"] = new("name nvarchar(128), id int, xtype tinyint, typestat tinyint, xusertype smallint, length smallint, xprec tinyint, xscale tinyint, colid smallint, colorder smallint, cdefault int, domain int, number smallint, status tinyint, type tinyint, usertype smallint, prec smallint, scale int, iscomputed int, isoutparam int, isnullable int, collation nvarchar(128), autoval varbinary(8000), precision smallint",
            s => Relations().Concat(Parameters()).SelectMany(r => r.cols.Select((c, i) => (r, c, i))).Select(x =>
            {
                var (r, c, i) = x; int xt = XType(c.Type);
                Catalog.Tables.TryGetValue(r.name, out var t);
                long def = t != null && t.DefaultIds.TryGetValue(c.Name, out var di) ? di : 0;
                object prec = c.Type.IsString ? (object)(long)c.Type.Length : (long)(c.Type.Precision > 0 ? c.Type.Precision : SysTypes.GetValueOrDefault(c.Type.Name).prec);
                // Columns of tables and views get number 0 and parameters get 1, the collation is
                // fixed at SQL_Latin1_General_CP1_CI_AS whatever the column declares, and type
                // repeats the xtype code, where SQL Server's older type column uses its own codes
                // (39 for varchar).
                return new object[] { c.Name, (long)r.id, (long)xt, 0L, (long)xt, (long)c.Type.ByteLength, prec, (long)c.Type.Scale, (long)(i + 1), (long)(i + 1), def, 0L, r.view == null ? 1L : 0L, (long)(c.Nullable ? 8 : 0), (long)xt, 0L, prec, (long)c.Type.Scale, 0L, B(c.Key), B(c.Nullable), c.Type.IsString ? "SQL_Latin1_General_CP1_CI_AS" : null, c.Identity ? new byte[] { 1 } : null, prec };
            })),
        ["sys.columns"] = new("object_id int, name nvarchar(128), column_id int, system_type_id tinyint, user_type_id int, max_length smallint, precision tinyint, scale tinyint, collation_name nvarchar(128), is_nullable bit, is_identity bit, is_computed bit, default_object_id int",
            s => Relations().SelectMany(r => r.cols.Select((c, i) => (r, c, i))).Select(x =>
            {
                var (r, c, i) = x; int xt = XType(c.Type);
                Catalog.Tables.TryGetValue(r.name, out var t);
                long def = t != null && t.DefaultIds.TryGetValue(c.Name, out var di) ? di : 0;
                // Precision is 0 for every type that IsNumeric does not mark, so date and time
                // columns lose the precision SQL Server reports for them (23 for datetime).
                return new object[] { (long)r.id, c.Name, (long)(i + 1), (long)xt, (long)xt, (long)c.Type.ByteLength, (long)(c.Type.IsNumeric ? (c.Type.Precision > 0 ? c.Type.Precision : SysTypes.GetValueOrDefault(c.Type.Name).prec) : 0), (long)c.Type.Scale, c.Type.IsString ? "SQL_Latin1_General_CP1_CI_AS" : null, B(c.Nullable), B(c.Identity), 0L, def };
            })),
        ["systypes"] = new("name nvarchar(128), xtype tinyint, xusertype smallint, length smallint, prec smallint, scale tinyint, usertype smallint, variable bit, allownulls bit, type tinyint, status tinyint",
            s => TypeRows().Select(r => new object[] { r[0], r[1], r[2], r[3], r[4], r[5], 0L, 0L, 1L, r[1], 0L })),
        ["sys.types"] = new("name nvarchar(128), system_type_id tinyint, user_type_id int, schema_id int, max_length smallint, precision tinyint, scale tinyint, is_nullable bit, is_user_defined bit",
            s => TypeRows().Select(r => new object[] { r[0], r[1], r[2], 4L, r[3], r[4], r[5], 1L, 0L })),
        ["sys.identity_columns"] = new("object_id int, name nvarchar(128), column_id int, system_type_id tinyint, user_type_id int, max_length smallint, is_identity bit, seed_value sql_variant, increment_value sql_variant, last_value sql_variant",
            s => AllColumns().Where(x => x.c.Identity).Select(x => new object[] { (long)x.t.ObjectId, x.c.Name, (long)x.i, (long)XType(x.c.Type), (long)XType(x.c.Type), (long)x.c.Type.ByteLength, 1L, x.t.IdentSeed, x.t.IdentIncr, x.t.IdentUsed ? x.t.IdentLast : null })),
        ["sys.sql_modules"] = new("object_id int, definition nvarchar(max), uses_ansi_nulls bit, uses_quoted_identifier bit",
            s => { lock (Lock) return Modules.Values.Select(m => new object[] { (long)m.ObjectId, m.Definition, 1L, 1L }).ToList(); }),
        ["syscomments"] = new("id int, number smallint, colid smallint, status smallint, ctext varbinary(8000), texttype smallint, language smallint, encrypted bit, compressed bit, text nvarchar(4000)",
            s =>
            {
                var l = new List<object[]>();
                lock (Lock)
                {
                    foreach (var m in Modules.Values)
                        for (int i = 0, n = 1; i < Math.Max(1, m.Definition.Length); i += 4000, n++)
                            l.Add(new object[] { (long)m.ObjectId, 1L, (long)n, 0L, null, 2L, 0L, 0L, 0L, m.Definition.Substring(i, Math.Min(4000, m.Definition.Length - i)) });
                    foreach (var t in Tables.Values)
                        foreach (var d in t.DefaultIds) l.Add(new object[] { (long)d.Value, 0L, 1L, 0L, null, 2L, 0L, 0L, 0L, Paren(t.Col(d.Key)?.Default) });
                }
                return l;
            }),
        ["sys.extended_properties"] = new("class tinyint, class_desc nvarchar(60), major_id int, minor_id int, name nvarchar(128), value sql_variant",
            s => { lock (Lock) return Props.Select(p => { Tables.TryGetValue(p.Table ?? "", out var t); return new object[] { 1L, "OBJECT_OR_COLUMN", (long)(t?.ObjectId ?? 0), (long)(p.Column == null || t == null ? 0 : t.Columns.FindIndex(c => c.Name.Equals(p.Column, StringComparison.OrdinalIgnoreCase)) + 1), p.Name, p.Value }; }).ToList(); }),
        ["INFORMATION_SCHEMA.TABLES"] = new("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
            s => Relations().Select(r => new object[] { Database, "dbo", r.name, r.view == true ? "VIEW" : "BASE TABLE" })),
        ["INFORMATION_SCHEMA.COLUMNS"] = new("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, CHARACTER_OCTET_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_PRECISION_RADIX smallint, NUMERIC_SCALE int, DATETIME_PRECISION smallint, CHARACTER_SET_CATALOG nvarchar(128), CHARACTER_SET_SCHEMA nvarchar(128), CHARACTER_SET_NAME nvarchar(128), COLLATION_CATALOG nvarchar(128), COLLATION_SCHEMA nvarchar(128), COLLATION_NAME nvarchar(128), DOMAIN_CATALOG nvarchar(128), DOMAIN_SCHEMA nvarchar(128), DOMAIN_NAME nvarchar(128)",
            s => Relations().SelectMany(r => r.cols.Select((c, i) =>
            {
                var t = c.Type; bool str = t.IsString || t.Name is "varbinary" or "binary" or "image";
                object prec = t.IsNumeric && t.Name != "bit" ? (long)(t.Precision > 0 ? t.Precision : SysTypes.GetValueOrDefault(t.Name).prec) : null;
                object len = str ? (long)(t.Length < 0 || t.Name is "ntext" or "text" or "image" or "xml" ? (t.Name is "ntext" ? 1073741823 : t.Length < 0 && t.Name != "text" && t.Name != "image" ? -1 : 2147483647) : t.Length) : null;
                // CHARACTER_SET_NAME is UNICODE for every string column and DATETIME_PRECISION is
                // 3 for every type IsDate marks, where SQL Server reports iso_1 for char and
                // varchar under this collation and, for example, 0 for date and 7 for datetime2.
                return new object[] { Database, "dbo", r.name, c.Name, (long)(i + 1), Paren(c.Default), c.Nullable ? "YES" : "NO", t.Name, len, str ? (len is long l && l > 0 && t.Name is "nvarchar" or "nchar" ? l * 2 : len) : null, prec, prec == null ? null : (t.Name is "float" or "real" ? 2L : 10L), t.IsNumeric && t.Name != "bit" && !(t.Name is "float" or "real") ? (long)t.Scale : null, t.IsDate ? 3L : null, null, null, t.IsString ? "UNICODE" : null, null, null, t.IsString ? "SQL_Latin1_General_CP1_CI_AS" : null, null, null, null };
            }))),
        ["INFORMATION_SCHEMA.KEY_COLUMN_USAGE"] = new("CONSTRAINT_CATALOG nvarchar(128), CONSTRAINT_SCHEMA nvarchar(128), CONSTRAINT_NAME nvarchar(128), TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int",
            s => { lock (Lock) return Tables.Values.Where(t => t.PkName != null).SelectMany(t => t.PkCols.Select((c, i) => new object[] { Database, "dbo", t.PkName, Database, "dbo", t.Name, t.Col(c)?.Name ?? c, (long)(i + 1) })).ToList(); }),
        ["INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE"] = new("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), CONSTRAINT_CATALOG nvarchar(128), CONSTRAINT_SCHEMA nvarchar(128), CONSTRAINT_NAME nvarchar(128)",
            s => { lock (Lock) return Tables.Values.Where(t => t.PkName != null).SelectMany(t => t.PkCols.Select(c => new object[] { Database, "dbo", t.Name, t.Col(c)?.Name ?? c, Database, "dbo", t.PkName })).ToList(); }),
        ["INFORMATION_SCHEMA.TABLE_CONSTRAINTS"] = new("CONSTRAINT_CATALOG nvarchar(128), CONSTRAINT_SCHEMA nvarchar(128), CONSTRAINT_NAME nvarchar(128), TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), CONSTRAINT_TYPE varchar(11), IS_DEFERRABLE varchar(2), INITIALLY_DEFERRED varchar(2)",
            s => { lock (Lock) return Tables.Values.Where(t => t.PkName != null).Select(t => new object[] { Database, "dbo", t.PkName, Database, "dbo", t.Name, "PRIMARY KEY", "NO", "NO" }).ToList(); }),
        ["INFORMATION_SCHEMA.ROUTINES"] = new("SPECIFIC_NAME nvarchar(128), ROUTINE_CATALOG nvarchar(128), ROUTINE_SCHEMA nvarchar(128), ROUTINE_NAME nvarchar(128), ROUTINE_TYPE nvarchar(20), ROUTINE_DEFINITION nvarchar(4000), CREATED datetime, LAST_ALTERED datetime",
            s => { lock (Lock) return Modules.Values.Where(m => m.Type is "P" or "FN" or "IF" or "TF").Select(m => new object[] { m.Name, Database, "dbo", m.Name, m.Type == "P" ? "PROCEDURE" : "FUNCTION", m.Definition.Length > 4000 ? m.Definition[..4000] : m.Definition, D(m.Created), D(m.Created) }).ToList(); }),
        ["INFORMATION_SCHEMA.VIEWS"] = new("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), VIEW_DEFINITION nvarchar(4000)",
            s => { lock (Lock) return Modules.Values.Where(m => m.Type == "V").Select(m => new object[] { Database, "dbo", m.Name, m.Definition.Length > 4000 ? m.Definition[..4000] : m.Definition }).ToList(); }),
    };

    /// <summary>The catalog view's physical name and columns, or null when the name is no catalog view.</summary>
    public static TableInfo SystemView(string schema, string name)
    {
        // Any schema other than sys or INFORMATION_SCHEMA is dropped, so dbo.sysobjects matches as
        // it does in SQL Server, but sys.sysobjects and the other compatibility views named under
        // sys find nothing here, though SQL Server accepts them.
        string key = schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) ? schema + "." + name : name;
        var k = Views.Keys.FirstOrDefault(x => x.Equals(key, StringComparison.OrdinalIgnoreCase));
        if (k == null) return null;
        var t = new TableInfo { Name = k };
        foreach (var part in Views[k].Cols.Split(", "))
        {
            int sp = part.IndexOf(' ');
            t.Columns.Add(new Column { Name = part[..sp], Type = SqlType.Parse(part[(sp + 1)..]), Table = k });
        }
        return t;
    }

    /// <summary>Fills the session's temp copy of a catalog view when the catalog changed since it was filled.</summary>
    public static void Materialize(Session s, TableInfo v)
    {
        // Unlike SQL Server's views, which are read live, each view here is a per-session copy
        // that is refilled only when Version differs from the one recorded in SysVersions, so a
        // change made without a call to Changed stays out of it until the next bump.
        int ver = Version;
        if (s.SysVersions.TryGetValue(v.Name, out var have) && have == ver) return;
        if (!s.SysVersions.ContainsKey(v.Name))
            s.Exec("CREATE TEMP TABLE IF NOT EXISTS " + Names.Q(v.Name) + " (" + string.Join(", ", v.Columns.Select(c => Names.Q(c.Name) + " " + Names.Decl(c.Type))) + ")");
        s.Exec("DELETE FROM temp." + Names.Q(v.Name));
        var sql = "INSERT INTO temp." + Names.Q(v.Name) + " VALUES (" + string.Join(",", v.Columns.Select(_ => "?")) + ")";
        foreach (var row in Views[v.Name].Rows(s)) s.Exec(sql, row);
        s.SysVersions[v.Name] = ver;
    }
}

static class Names
{
    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Last(string name)
    {
        name = name.Trim();
        var parts = Split(name);
        return parts.Count == 0 ? name : parts[^1];
    }
    /// <summary>Splits "db.dbo.[My Table]" into its unquoted parts (empty parts kept out).</summary>
    public static List<string> Split(string name)
    {
        var l = new List<string>(); var cur = new System.Text.StringBuilder(); bool br = false, dq = false;
        foreach (var ch in name)
        {
            if (ch == '[' && !dq && !br) { br = true; continue; }
            if (ch == ']' && br) { br = false; continue; }
            if (ch == '"' && !br) { dq = !dq; continue; }
            if (ch == '.' && !br && !dq) { l.Add(cur.ToString()); cur.Clear(); continue; }
            cur.Append(ch);
        }
        l.Add(cur.ToString());
        return l.Where(x => x != "").ToList();
    }
    /// <summary>The SQLite column declaration for a SQL Server type: the type's own text, case-insensitive for strings.</summary>
    public static string Decl(SqlType t) => t.ToString().Replace("(max)", "(-1)").ToUpperInvariant() + (t.IsString || t.Name == "uniqueidentifier" ? " COLLATE NOCASE" : "");
}
