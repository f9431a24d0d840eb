// Stand-in for SQL Server's built-in functions, registered as SQLite functions on each session's connection.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static object N(object v) => v is DBNull ? null : v;
    static object R(object v) => v ?? DBNull.Value;

    public static void Register(Session s, SqliteConnection c)
    {
        void F(string name, Func<object[], object> fn) => c.CreateFunction<object>(name, args =>
        {
            try { return R(fn(args.Select(N).ToArray())); }
            catch (SqlError e) { s.PendingError = e; throw; }
        }, false);

        F("__getdate", a => Values.FromDate(DateTime.Now));
        F("__getutcdate", a => Values.FromDate(DateTime.UtcNow));
        F("__newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        F("__ident", a => s.NextIdentity((string)a[0]));
        F("__ident_current", a => { lock (Catalog.Lock) return Catalog.Tables.TryGetValue(Names.Last(Values.ToStr(a[0])), out var t) ? (t.IdentUsed ? t.IdentLast : t.IdentSeed) : null; });
        F("__cast", a => Cast(a[0], Values.ToStr(a[1]), a[2] == null ? -1 : (int)Values.ToLong(a[2]), Values.ToStr(a[3]), Values.ToLong(a[4]) == 1));
        F("__add", a => a[0] == null || a[1] == null ? null : a[0] is string x && a[1] is string y ? x + y
            : a[0] is long l && a[1] is long r ? l + r : (object)(Values.ToDouble(a[0]) + Values.ToDouble(a[1])));
        F("__idiv", a => a[0] == null || a[1] == null ? null : Values.ToLong(a[1]) == 0 ? throw new SqlError(8134, 16, "Divide by zero error encountered.") : Values.ToLong(a[0]) / Values.ToLong(a[1]));
        F("__div", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            if (Values.ToDouble(a[1]) == 0) throw new SqlError(8134, 16, "Divide by zero error encountered.");
            return a[0] is long l && a[1] is long r ? l / r : Values.ToDouble(a[0]) / Values.ToDouble(a[1]);
        });
        F("__dateadd", a => a[1] == null || a[2] == null ? null : Values.FromDate(DateAdd((string)a[0], Values.ToLong(a[1]), Values.ToDate(a[2]))));
        F("__datediff", a => a[1] == null || a[2] == null ? null : DateDiff((string)a[0], Values.ToDate(a[1]), Values.ToDate(a[2])));
        F("__datepart", a => a[1] == null ? null : DatePart((string)a[0], Values.ToDate(a[1])));
        F("__datename", a => a[1] == null ? null : ((string)a[0]) switch
        {
            "month" or "mm" or "m" => Values.ToDate(a[1]).ToString("MMMM", Inv),
            "weekday" or "dw" => Values.ToDate(a[1]).ToString("dddd", Inv),
            var p => DatePart(p, Values.ToDate(a[1])).ToString(),
        });
        F("__right", a => a[0] == null || a[1] == null ? null : Right(Values.ToStr(a[0]), (int)Values.ToLong(a[1])));
        F("__charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            var find = Values.ToStr(a[0]); var str = Values.ToStr(a[1]);
            int start = a.Length > 2 && a[2] != null ? Math.Max(1, (int)Values.ToLong(a[2])) : 1;
            if (start > str.Length) return 0L;
            return (long)(str.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        });
        // PATINDEX here strips every leading and trailing % from the pattern and then searches
        // anywhere in the string. So 'abc' or 'abc%' finds a match at position 2 in 'xabc'. SQL
        // Server gives 0 for those, because a pattern without a leading % must match from the
        // first character.
        F("__patindex", a => a[0] == null || a[1] == null ? null : (object)(long)(LikeRegex(Values.ToStr(a[0]).Trim('%'), null, false).Match(Values.ToStr(a[1])) is var m && m.Success ? m.Index + 1 : 0));
        F("__replace", a => a[0] == null || a[1] == null || a[2] == null ? null : Values.ToStr(a[1]) == "" ? Values.ToStr(a[0]) : Values.ToStr(a[0]).Replace(Values.ToStr(a[1]), Values.ToStr(a[2]), StringComparison.OrdinalIgnoreCase));
        F("__upper", a => Values.ToStr(a[0])?.ToUpperInvariant());
        F("__lower", a => Values.ToStr(a[0])?.ToLowerInvariant());
        F("__reverse", a => a[0] == null ? null : new string(Values.ToStr(a[0]).Reverse().ToArray()));
        F("__replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(Values.ToStr(a[0]), (int)Math.Max(0, Values.ToLong(a[1])))));
        F("__stuff", a =>
        {
            if (a[0] == null || a[1] == null || a[2] == null) return null;
            var str = Values.ToStr(a[0]); int st = (int)Values.ToLong(a[1]), len = (int)Values.ToLong(a[2]);
            if (st < 1 || st > str.Length || len < 0) return null;
            return str[..(st - 1)] + (Values.ToStr(a[3]) ?? "") + (st - 1 + len < str.Length ? str[(st - 1 + len)..] : "");
        });
        F("__str", a =>
        {
            if (a[0] == null) return null;
            int len = a.Length > 1 ? (int)Values.ToLong(a[1]) : 10, dec = a.Length > 2 ? (int)Values.ToLong(a[2]) : 0;
            var r = Math.Round(Values.ToDouble(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
            return r.Length > len ? new string('*', len) : r.PadLeft(len);
        });
        F("__concat", a => string.Concat(a.Select(x => Values.ToStr(x) ?? "")));
        F("__round", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            int d = (int)Values.ToLong(a[1]); bool trunc = a.Length > 2 && a[2] != null && Values.ToLong(a[2]) != 0;
            if (a[0] is long l && d >= 0) return l;
            var x = Values.ToDecimal(a[0]); var p = (decimal)Math.Pow(10, d);
            var r = trunc ? Math.Truncate(x * p) / p : d >= 0 ? Math.Round(x, d, MidpointRounding.AwayFromZero) : Math.Round(x * p, MidpointRounding.AwayFromZero) / p;
            return a[0] is long ? (long)r : (double)r;
        });
        F("__math", a =>
        {
            if (a[1] == null) return null;
            double x = Values.ToDouble(a[1]);
            double r = ((string)a[0]) switch
            {
                "FLOOR" => Math.Floor(x), "CEILING" => Math.Ceiling(x), "SQRT" => Math.Sqrt(x), "POWER" => Math.Pow(x, Values.ToDouble(a[2])),
                "SIGN" => Math.Sign(x), "EXP" => Math.Exp(x), "LOG" => Math.Log(x), _ => Math.Log10(x),
            };
            return a[1] is long && (string)a[0] is "FLOOR" or "CEILING" or "SIGN" or "POWER" ? (long)r : r;
        });
        // Every integer value reports 8 bytes here because it arrives as a long, while SQL Server
        // gives 4 for int, 2 for smallint and 1 for tinyint.
        F("__datalength", a => a[0] switch
        {
            null => null, byte[] b => b.Length, long => 8L, double => 8L,
            var v => (long)(((string)a[1]).StartsWith("n") || (string)a[1] == "" ? Values.ToStr(v).Length * 2 : Encoding.Latin1.GetByteCount(Values.ToStr(v))),
        });
        F("__object_id", a =>
        {
            if (a[0] == null) return null;
            var id = Catalog.ObjectId(Values.ToStr(a[0]), s);
            if (id == null || a.Length < 2 || a[1] == null) return id;
            var type = Values.ToStr(a[1]).Trim();
            return Catalog.Objects().Any(o => o.id == id && o.type.Equals(type, StringComparison.OrdinalIgnoreCase)) || (type == "U" && Values.ToStr(a[0]).Contains('#')) ? id : null;
        });
        F("__object_name", a => a[0] == null ? null : Catalog.Objects().Where(o => o.id == Values.ToLong(a[0])).Select(o => o.name).FirstOrDefault());
        // 'IsMSShipped' is always 0 and 'OwnerId'/'SchemaId' are always 1 here, whatever the
        // object, whereas SQL Server reports the object's actual schema id.
        F("__objectproperty", a =>
        {
            if (a[0] == null) return null;
            var o = Catalog.Objects().FirstOrDefault(x => x.id == Values.ToLong(a[0]));
            if (o.name == null) return null;
            var p = Values.ToStr(a[1]).ToLowerInvariant();
            return p switch
            {
                "isprocedure" => o.type == "P", "isview" => o.type == "V", "isusertable" or "istable" => o.type == "U", "istrigger" => o.type == "TR",
                "isscalarfunction" => o.type == "FN", "istablefunction" => o.type is "IF" or "TF", "isinlinefunction" => o.type == "IF",
                "isprimarykey" => o.type == "PK", "isdefaultcnst" => o.type == "D", "isconstraint" => o.type is "PK" or "D", "ismsshipped" => false,
                "tablehasidentity" => o.type == "U" && Catalog.Tables.TryGetValue(o.name, out var t) && t.IdentityCol != null,
                "tablehasprimarykey" => o.type == "U" && Catalog.Tables.TryGetValue(o.name, out var t2) && t2.PkName != null,
                "ownerid" or "schemaid" => (object)1L,
                _ => null,
            } switch { bool b => b ? 1L : 0L, var x => x };
        });
        // 'IsComputed' is always 0 in this stub, where SQL Server gives 1 for a computed column.
        F("__columnproperty", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            var t = Catalog.Tables.Values.FirstOrDefault(x => x.ObjectId == Values.ToLong(a[0]));
            var col = t?.Col(Values.ToStr(a[1]));
            if (col == null) return null;
            return Values.ToStr(a[2]).ToLowerInvariant() switch
            {
                "isidentity" => col.Identity ? 1L : 0L, "allowsnull" => col.Nullable ? 1L : 0L, "iscomputed" => 0L,
                "precision" => (long)(col.Type.IsString ? col.Type.Length : col.Type.Precision), "scale" => (long)col.Type.Scale, _ => null,
            };
        });
        F("__col_length", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            TableInfo t; lock (Catalog.Lock) Catalog.Tables.TryGetValue(Names.Last(Values.ToStr(a[0])), out t);
            var col = t?.Col(Values.ToStr(a[1]));
            return col == null ? null : (long)col.Type.ByteLength;
        });
        // These are fixed strings and numbers rather than values read from a running server, and
        // any property not listed gives null.
        F("__serverproperty", a => Values.ToStr(a[0])?.ToLowerInvariant() switch
        {
            "productversion" => "11.0.3000.0", "productlevel" => "SP1", "edition" => "Developer Edition (64-bit)", "engineedition" => 3L,
            "servername" or "machinename" => "STUB", "collation" => "SQL_Latin1_General_CP1_CI_AS", "isintegratedsecurityonly" => 0L, _ => null,
        });
        F("__parsename", a =>
        {
            if (a[0] == null) return null;
            var parts = Values.ToStr(a[0]).Split('.');
            int i = parts.Length - (int)Values.ToLong(a[1]);
            return i >= 0 && i < parts.Length && parts[i] != "" ? parts[i].Trim('[', ']') : null;
        });
        F("__isdate", a => a[0] is string str && Values.TryDate(str, out _) ? 1L : 0L);
        F("__isnumeric", a => a[0] is long or double || (a[0] is string str && double.TryParse(str.Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Inv, out _)) ? 1L : 0L);
        F("__eomonth", a => a[0] == null ? null : Values.FromDate(Values.ToDate(a[0]).Date.AddDays(1 - Values.ToDate(a[0]).Day).AddMonths(1).AddDays(-1)));
        F("__format", a => a[0] == null ? null : Values.TryDate(a[0], out var d) && a[0] is string ? d.ToString(Values.ToStr(a[1]), Inv) : Values.ToDouble(a[0]).ToString(Values.ToStr(a[1]), Inv));
        // CHECKSUM here is .NET's string hash of the joined text, which is randomized per process,
        // so the same values give a different result after each restart, unlike SQL Server, whose
        // CHECKSUM stays the same across runs.
        F("__checksum", a => (long)string.Join("|", a.Select(x => Values.ToStr(x))).GetHashCode());
        F("__like", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            return LikeRegex(Values.ToStr(a[1]), Values.ToStr(a[2]), true).IsMatch(Values.ToStr(a[0])) ? 1L : 0L;
        });
        F("__udf", a => s.CallFunction((string)a[0], a.Skip(1).ToArray()));
    }

    static readonly Dictionary<string, Regex> likeCache = new();

    /// <summary>T-SQL LIKE pattern (%, _, [set], [^set]) as a case-insensitive regex.</summary>
    static Regex LikeRegex(string pattern, string esc, bool whole)
    {
        var key = pattern + "\0" + esc + whole;
        lock (likeCache) if (likeCache.TryGetValue(key, out var cached)) return cached;
        var sb = new StringBuilder(whole ? "^" : "");
        for (int i = 0; i < pattern.Length; i++)
        {
            char ch = pattern[i];
            if (esc != null && esc.Length > 0 && ch == esc[0] && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
            if (ch == '%') sb.Append(".*");
            else if (ch == '_') sb.Append('.');
            else if (ch == '[')
            {
                int end = pattern.IndexOf(']', i + 1);
                if (end < 0) { sb.Append("\\["); continue; }
                var set = pattern.Substring(i + 1, end - i - 1);
                sb.Append('[').Append(set.StartsWith("^") ? "^" + Regex.Escape(set[1..]).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']');
                i = end;
            }
            else sb.Append(Regex.Escape(ch.ToString()));
        }
        if (whole) sb.Append('$');
        var r = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        lock (likeCache) { if (likeCache.Count > 2000) likeCache.Clear(); likeCache[key] = r; }
        return r;
    }

    static string Right(string s, int n) => n <= 0 ? "" : n >= s.Length ? s : s[^n..];

    static DateTime DateAdd(string part, long n, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n), "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n), "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(7 * n), "hour" or "hh" => d.AddHours(n), "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n), "millisecond" or "ms" => d.AddMilliseconds(n), _ => d.AddDays(n),
    };

    static long DateDiff(string part, DateTime a, DateTime b) => part switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year,
        "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "week" or "wk" or "ww" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
        "hour" or "hh" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" or "mi" or "n" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" or "ss" or "s" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" or "ms" => (long)(b - a).TotalMilliseconds,
        _ => (long)(b.Date - a.Date).TotalDays,
    };

    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    /// <summary>
    /// Weekday and week count Sunday as the first day, as SQL Server does under the us_english
    /// default of DATEFIRST 7, but this code reads no SET DATEFIRST setting, so changing it has no
    /// effect on these results.
    /// </summary>
    static long DatePart(string part, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.Year, "quarter" or "qq" or "q" => (d.Month - 1) / 3 + 1, "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear, "week" or "wk" or "ww" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" or "dw" => (int)d.DayOfWeek + 1, "hour" or "hh" => d.Hour, "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second, "millisecond" or "ms" => d.Millisecond, _ => d.Day,
    };

    /// <summary>CAST/CONVERT: the value in the target type's engine form, with CONVERT's date styles.</summary>
    static object Cast(object v, string typeText, int style, string src, bool tryCast)
    {
        if (v == null) return null;
        var t = SqlType.Parse(typeText);
        var st = string.IsNullOrEmpty(src) ? null : SqlType.Parse(src);
        try
        {
            if (t.IsString)
            {
                string s;
                if ((st?.IsDate == true || (st == null && style >= 0 && v is string)) && Values.TryDate(v, out var d)) s = DateText(d, style < 0 ? 0 : style, st);
                else if (st != null && (st.Name is "decimal" or "numeric") && v is not string) s = Values.ToDecimal(v).ToString("F" + st.Scale, Inv);
                else if (st != null && st.Name.EndsWith("money") && v is not string) s = Values.ToDecimal(v).ToString(style == 1 ? "#,0.00" : style == 2 ? "F4" : "F2", Inv);
                else if (st != null && st.Name is "float" or "real" && v is not string) s = Values.ToDouble(v).ToString(style == 0 || style < 0 ? "G6" : "G17", Inv);
                else s = v is byte[] b && t.Name is "varchar" or "char" ? Encoding.Latin1.GetString(b) : Values.ToStr(v);
                return Values.Coerce(s, t);
            }
            if (t.IsDate && v is string str && style > 0)
            {
                var fmts = style switch
                {
                    101 => new[] { "MM/dd/yyyy" }, 103 => new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" }, 104 => new[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss" },
                    105 => new[] { "dd-MM-yyyy" }, 112 => new[] { "yyyyMMdd" }, 111 => new[] { "yyyy/MM/dd" }, _ => null,
                };
                if (fmts != null && DateTime.TryParseExact(str.Trim(), fmts, Inv, DateTimeStyles.None, out var pd)) return Values.Coerce(Values.FromDate(pd), t);
            }
            if (t.Name is "int" or "bigint" or "smallint" or "tinyint" && v is string sv && !long.TryParse(sv.Trim(), out _) && !tryCast && double.TryParse(sv.Trim(), NumberStyles.Float, Inv, out _))
                throw new SqlError(245, 16, "Conversion failed when converting the varchar value '" + sv + "' to data type " + t.Name + ".");
            return Values.Coerce(v, t);
        }
        catch (SqlError) when (tryCast) { return null; }
        catch (FormatException) when (tryCast) { return null; }
    }

    static string DateText(DateTime d, int style, SqlType src)
    {
        string mon = d.ToString("MMM", Inv);
        if (src?.Name == "date" && style == 0) style = 23;
        return style switch
        {
            0 or 100 => $"{mon} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d:mm}{(d.Hour < 12 ? "AM" : "PM")}",
            1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
            2 => d.ToString("yy.MM.dd", Inv), 102 => d.ToString("yyyy.MM.dd", Inv),
            3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
            4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv),
            5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
            6 => d.ToString("dd MMM yy", Inv), 106 => d.ToString("dd MMM yyyy", Inv),
            8 or 108 => d.ToString("HH:mm:ss", Inv), 10 => d.ToString("MM-dd-yy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
            11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv), 12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
            13 or 113 => d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv), 14 or 114 => d.ToString("HH:mm:ss:fff", Inv),
            20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 25 or 121 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
            23 => d.ToString("yyyy-MM-dd", Inv), 126 or 127 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
            _ => src?.Name == "date" ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("MMM dd yyyy h:mmtt", Inv),
        };
    }
}
