// Stand-in for SQL Server's type system: declared types and the conversions between them and SQLite values.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub;

/// <summary>A SQL Server type: lower-case name, length in characters or bytes (-1 = max), precision and scale.</summary>
class SqlType
{
    public string Name; public int Length; public int Precision; public int Scale;
    public SqlType(string name, int length = 0, int precision = 0, int scale = 0) { Name = name; Length = length; Precision = precision; Scale = scale; }

    public static readonly SqlType Int = new("int"), BigInt = new("bigint"), Bit = new("bit"), Float = new("float"),
        DateTime = new("datetime"), NVarChar = new("nvarchar", 4000), NVarCharMax = new("nvarchar", -1),
        Guid = new("uniqueidentifier"), Numeric38 = new("numeric", 0, 38, 0), VarBinary = new("varbinary", -1), SysName = new("nvarchar", 128);

    public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "xml" or "sysname" or "sql_variant";
    public bool IsNumeric => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit" or "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney";
    public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2" or "datetimeoffset";

    /// <summary>Text as SQL Server would write it in DDL, e.g. "nvarchar(50)".</summary>
    public override string ToString() => Name switch
    {
        "nvarchar" or "varchar" or "nchar" or "char" or "varbinary" or "binary" => Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")",
        "decimal" or "numeric" => Name + "(" + (Precision == 0 ? 18 : Precision) + "," + Scale + ")",
        _ => Name,
    };

    /// <summary>Bytes SQL Server reports as the column length (syscolumns.length, max_length).</summary>
    public int ByteLength => Name switch
    {
        "nvarchar" or "nchar" => Length < 0 ? -1 : Length * 2,
        "varchar" or "char" or "varbinary" or "binary" => Length,
        "int" or "real" or "smalldatetime" or "smallmoney" => 4,
        "bigint" or "float" or "datetime" or "money" or "timestamp" => 8,
        "smallint" => 2, "tinyint" or "bit" => 1, "uniqueidentifier" => 16,
        "decimal" or "numeric" => (Precision == 0 ? 18 : Precision) <= 9 ? 5 : (Precision == 0 ? 18 : Precision) <= 19 ? 9 : 13,
        "date" => 3, "ntext" or "text" or "image" => 16,
        _ => Length,
    };

    public static SqlType Parse(string text)
    {
        text = text.Trim().Trim('[', ']').ToLowerInvariant();
        int p = text.IndexOf('(');
        string name = (p < 0 ? text : text[..p]).Trim().Trim('[', ']');
        var args = p < 0 ? new string[0] : text[(p + 1)..].TrimEnd(')').Split(',');
        return Make(name, args.Select(a => a.Trim()).ToArray());
    }

    public static SqlType From(DataTypeReference r)
    {
        if (r == null) return NVarChar;
        var name = r.Name.BaseIdentifier.Value.ToLowerInvariant();
        var args = r is ParameterizedDataTypeReference pr ? pr.Parameters.Select(l => l is MaxLiteral ? "max" : l.Value).ToArray() : new string[0];
        return Make(name, args);
    }

    static SqlType Make(string name, string[] args)
    {
        int A(int i, int def) => args.Length > i ? (args[i] == "max" ? -1 : int.Parse(args[i], CultureInfo.InvariantCulture)) : def;
        switch (name)
        {
            case "integer": return new SqlType("int");
            case "sysname": return new SqlType("nvarchar", 128);
            // A missing length gives 1 here in every context, but SQL Server gives 1 only in
            // declarations and uses 30 when CAST or CONVERT names the type without a length.
            case "nvarchar": case "varchar": return new SqlType(name, A(0, 1));
            case "nchar": case "char": case "binary": return new SqlType(name, A(0, 1));
            case "varbinary": return new SqlType(name, A(0, 1));
            case "decimal": case "numeric": return new SqlType(name, 0, A(0, 18), A(1, 0));
            case "character": return new SqlType("char", A(0, 1));
            case "double": return new SqlType("float");
            case "rowversion": return new SqlType("timestamp");
            default: return new SqlType(name);
        }
    }
}

class Column
{
    public string Name; public SqlType Type; public bool Nullable = true, Identity, Key;
    public string Table, Default; // Default: T-SQL text of the default expression
    public Column Clone() => (Column)MemberwiseClone();
}

class ResultSet { public List<Column> Columns = new(); public List<object[]> Rows = new(); }

class SqlError : Exception
{
    public int Number, Class, State = 1;
    public string Proc = "";
    public SqlError(int number, int cls, string msg) : base(msg) { Number = number; Class = cls; }
}

/// <summary>Engine values are SQLite's: null, long, double, string, byte[]. These helpers convert to and from .NET types.</summary>
static class Values
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    public static object FromDecimal(decimal d) => d == Math.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
    public static string FromDate(DateTime d) => d.ToString(DateFormat, Inv);

    /// <summary>
    /// A string like '1.5' becomes 1 here through the double fallback, while SQL Server fails to
    /// convert a string with a decimal point to int and raises error 245.
    /// </summary>
    public static long ToLong(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s => long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) ? l
            : double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? (long)d
            : s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? 0
            : throw new SqlError(245, 16, "Conversion failed when converting the nvarchar value '" + s + "' to data type int."),
        byte[] b => b.Length >= 8 ? BitConverter.ToInt64(b) : b.Aggregate(0L, (a, x) => (a << 8) | x),
        _ => 0,
    };

    public static bool ToBool(object v) => v is string s && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase))
        ? s.Equals("true", StringComparison.OrdinalIgnoreCase) : ToLong(v) != 0;

    public static double ToDouble(object v) => v switch
    {
        long l => l, double d => d,
        string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? d : throw new SqlError(8114, 16, "Error converting data type nvarchar to float."),
        _ => 0,
    };

    public static decimal ToDecimal(object v) => v switch
    {
        long l => l, double d => (decimal)d,
        string s => decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? d : throw new SqlError(8114, 16, "Error converting data type nvarchar to numeric."),
        _ => 0,
    };

    static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fffffff", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "yyyy.MM.dd", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss" };

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        switch (v)
        {
            case string s:
                s = s.Trim();
                return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out d) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);
            case long l: d = new DateTime(1900, 1, 1).AddDays(l); return true;
            case double x: d = new DateTime(1900, 1, 1).AddDays(x); return true;
        }
        return false;
    }

    public static DateTime ToDate(object v) => TryDate(v, out var d) ? d
        : throw new SqlError(241, 16, "Conversion failed when converting date and/or time from character string.");

    public static Guid ToGuid(object v) => v is byte[] b && b.Length == 16 ? new Guid(b)
        : Guid.TryParse(ToStr(v), out var g) ? g : throw new SqlError(8169, 16, "Conversion failed when converting from a character string to uniqueidentifier.");

    public static byte[] ToBytes(object v) => v switch
    {
        byte[] b => b, string s => System.Text.Encoding.Unicode.GetBytes(s), long l => BitConverter.GetBytes(l), double d => BitConverter.GetBytes(d), _ => new byte[0],
    };

    public static string ToStr(object v) => v switch
    {
        null => null,
        string s => s,
        long l => l.ToString(Inv),
        double d => d == Math.Floor(d) && Math.Abs(d) < 1e15 ? d.ToString("0.0###############", Inv).TrimEnd('0').TrimEnd('.') : d.ToString("R", Inv),
        byte[] b => "0x" + Convert.ToHexString(b),
        _ => Convert.ToString(v, Inv),
    };

    /// <summary>Converts a value to the engine form of a declared type (what assigning it to a variable or column does).</summary>
    public static object Coerce(object v, SqlType t)
    {
        if (v == null || t == null) return v;
        switch (t.Name)
        {
            // In this stub there is no range check, so any long is accepted. SQL Server raises an
            // arithmetic overflow error when a value does not fit int, smallint or tinyint.
            case "int": case "bigint": case "smallint": case "tinyint": return ToLong(v);
            case "bit": return ToBool(v) ? 1L : 0L;
            case "float": case "real": return ToDouble(v);
            case "decimal": case "numeric": case "money": case "smallmoney":
                {
                    var d = ToDecimal(v);
                    int s = t.Name.EndsWith("money") ? 4 : t.Scale;
                    return FromDecimal(Math.Round(d, s, MidpointRounding.AwayFromZero));
                }
            case "datetime": case "smalldatetime": case "date": case "datetime2":
                {
                    var d = ToDate(v);
                    if (t.Name == "date") d = d.Date;
                    // In this stub smalldatetime drops the seconds. SQL Server instead rounds to
                    // the nearest minute, so 10:30:45 becomes 10:31. Plain datetime also keeps
                    // whole milliseconds here, where SQL Server rounds them to .000, .003 or .007.
                    if (t.Name == "smalldatetime") d = d.AddSeconds(-d.Second).AddMilliseconds(-d.Millisecond);
                    return FromDate(d);
                }
            case "uniqueidentifier": return ToGuid(v).ToString().ToUpperInvariant();
            case "varbinary": case "binary": case "image": case "timestamp": return ToBytes(v);
            default:
                if (t.IsString)
                {
                    var s = v is string str ? str : v is byte[] ? System.Text.Encoding.Unicode.GetString((byte[])v) : ToStr(v);
                    // Over-long text is cut without error even when it goes into a column. SQL
                    // Server cuts it silently only when assigning to a variable, and raises a
                    // truncation error on a column insert or update while ANSI_WARNINGS is on.
                    if (t.Length > 0 && s.Length > t.Length && t.Name != "ntext" && t.Name != "text") s = s[..t.Length];
                    return s;
                }
                return v;
        }
    }
}
