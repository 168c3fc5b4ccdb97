// Stand-in for Microsoft SQL Server: T-SQL built-in functions registered in SQLite, and value conversions
// between T-SQL types, SQLite storage and DataTable columns.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    internal static class Functions
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>The collation of literals, variables and typed expressions (SQL Server's default: case and trailing spaces
        /// ignored), registered as FnCollateTSql; it wins over the NOCASE of text columns in a compare. Columns keep NOCASE.</summary>
        public const string CollateText = " COLLATE TSQL";
        private static bool registered;
        private static readonly Regex DateLike = new Regex(
            @"^\s*(\d{4}[-/.]\d{1,2}[-/.]\d{1,2}|\d{1,2}/\d{1,2}/\d{4})([ T]\d{1,2}:\d{1,2}(:\d{1,2}(\.\d+)?)?(\s*[AP]M)?)?\s*$", RegexOptions.IgnoreCase);
        private static readonly string[] DateFormats =
        {
            "yyyy-M-d H:m:s", "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m", "yyyy-M-d", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy/M/d", "yyyy.M.d", "yyyy.M.d H:m:s",
            "M/d/yyyy h:m:s tt", "M/d/yyyy H:m:s", "M/d/yyyy h:m tt", "M/d/yyyy H:m", "M/d/yyyy", "yyyy-M-dTH:m:s", "yyyy-M-dTH:m:s.FFFFFFF", "yyyy/M/d h:m:s tt", "yyyyMMdd"
        };

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (var t in typeof(Functions).Assembly.GetTypes())
                if (t.IsSubclassOf(typeof(SqliteFunction)) && t.Namespace == typeof(Functions).Namespace) SqliteFunction.RegisterFunction(t);
        }

        #region Dates
        public static string FormatDate(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss", Inv); }

        /// <summary>Date-looking text ('2026/12/13 0:00:00', '12/13/2026', '2026-12-13') in the stored form yyyy-MM-dd HH:mm:ss; other text as it is.</summary>
        public static string NormalizeDateLiteral(string s)
        {
            if (s.Length < 8 || s.Length > 30 || !DateLike.IsMatch(s)) return s;
            DateTime d;
            return DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d) ? FormatDate(d) : s;
        }

        public static DateTime ParseDate(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            string s = Convert.ToString(v, Inv).Trim();
            if (s.Length == 0) return new DateTime(1900, 1, 1);
            DateTime d;
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d) || DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d) || DateTime.TryParse(s, out d)) return d;
            throw new FormatException("Conversion failed when converting date and/or time from character string '" + s + "'.");
        }

        private static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
            }
            throw new ArgumentException("'" + p + "' is not a recognized datepart option.");
        }

        public static object DateAdd(object part, object n, object d)
        {
            if (n is DBNull || d is DBNull) return DBNull.Value;
            var x = ParseDate(d);
            double k = Convert.ToDouble(n, Inv);
            switch (Part((string)part))
            {
                case "year": x = x.AddYears((int)k); break;
                case "quarter": x = x.AddMonths(3 * (int)k); break;
                case "month": x = x.AddMonths((int)k); break;
                case "week": x = x.AddDays(7 * (int)k); break;
                case "hour": x = x.AddHours((int)k); break;
                case "minute": x = x.AddMinutes((int)k); break;
                case "second": x = x.AddSeconds((int)k); break;
                case "millisecond": x = x.AddMilliseconds((int)k); break;
                default: x = x.AddDays((int)k); break;
            }
            return FormatDate(x);
        }

        public static object DateDiff(object part, object a, object b)
        {
            if (a is DBNull || b is DBNull) return DBNull.Value;
            DateTime x = ParseDate(a), y = ParseDate(b);
            switch (Part((string)part))
            {
                case "year": return (long)(y.Year - x.Year);
                case "quarter": return (long)(y.Year * 4 + (y.Month - 1) / 3 - x.Year * 4 - (x.Month - 1) / 3);
                case "month": return (long)(y.Year * 12 + y.Month - x.Year * 12 - x.Month);
                case "week": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7);
                case "hour": return (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours;
                case "minute": return (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": return (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds;
                case "millisecond": return (long)(y - x).TotalMilliseconds;
                default: return (long)(y.Date - x.Date).Days;
            }
        }

        private static DateTime Trunc(DateTime d, long ticks) { return new DateTime(d.Ticks - d.Ticks % ticks); }

        public static object DatePart(object part, object d)
        {
            if (d is DBNull) return DBNull.Value;
            var x = ParseDate(d);
            switch (Part((string)part))
            {
                case "year": return (long)x.Year;
                case "quarter": return (long)((x.Month - 1) / 3 + 1);
                case "month": return (long)x.Month;
                case "dayofyear": return (long)x.DayOfYear;
                case "week": return (long)Inv.Calendar.GetWeekOfYear(x, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                // Always numbers Sunday as 1, as SQL Server does under its us_english default
                // DATEFIRST 7; SQL Server changes this with SET DATEFIRST, which this stub
                // ignores.
                case "weekday": return (long)x.DayOfWeek + 1;
                case "hour": return (long)x.Hour;
                case "minute": return (long)x.Minute;
                case "second": return (long)x.Second;
                case "millisecond": return (long)x.Millisecond;
                default: return (long)x.Day;
            }
        }

        public static object DateName(object part, object d)
        {
            if (d is DBNull) return DBNull.Value;
            var x = ParseDate(d);
            switch (Part((string)part))
            {
                case "month": return x.ToString("MMMM", Inv);
                case "weekday": return x.DayOfWeek.ToString();
                default: return Convert.ToString(DatePart(part, d), Inv);
            }
        }
        #endregion

        #region Conversions
        private static string BaseType(string type, out int length, out int scale)
        {
            length = -1; scale = -1;
            type = (type ?? "").ToLowerInvariant().Trim();
            int p = type.IndexOf('(');
            if (p < 0) return type;
            var args = type.Substring(p + 1).TrimEnd(')').Split(',');
            int.TryParse(args[0], out length);
            if (args.Length > 1) int.TryParse(args[1], out scale);
            return type.Substring(0, p);
        }

        /// <summary>.NET type of a declared T-SQL (or SQLite) column type; null when unknown.</summary>
        public static Type ClrType(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            int len, scale;
            string t = BaseType(decl, out len, out scale);
            if (t.Contains("char") || t.Contains("text") || t == "sysname" || t == "uniqueidentifier" || t == "xml") return typeof(string);
            if (t.Contains("date") || t == "smalldatetime") return typeof(DateTime);
            if (t == "bigint" || t == "integer") return typeof(long);
            if (t.Contains("int")) return typeof(int);
            if (t == "bit" || t == "boolean") return typeof(bool);
            if (t == "numeric" || t == "decimal" || t.Contains("money")) return typeof(decimal);
            if (t == "float" || t == "real" || t == "double") return typeof(double);
            if (t.Contains("binary") || t == "image" || t == "blob") return typeof(byte[]);
            return null;
        }

        public static string SqlType(Type t)
        {
            if (t == typeof(decimal)) return "numeric(24,6)";
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte)) return "int";
            if (t == typeof(long)) return "bigint";
            if (t == typeof(bool)) return "bit";
            if (t == typeof(DateTime)) return "datetime";
            if (t == typeof(double) || t == typeof(float)) return "float";
            if (t == typeof(byte[])) return "varbinary";
            return "nvarchar(4000) COLLATE NOCASE";
        }

        /// <summary>A value as SQLite takes it (numbers as long/double, dates as text).</summary>
        public static object ToDb(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is decimal || v is float) return Convert.ToDouble(v, Inv);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is int || v is short || v is byte) return Convert.ToInt64(v, Inv);
            if (v is DateTime) return FormatDate((DateTime)v);
            if (v is Guid) return v.ToString();
            return v;
        }

        private static string Text(object v)
        {
            if (v is double) return ((double)v).ToString("0.##########", Inv);
            if (v is DateTime) return FormatDate((DateTime)v);
            return Convert.ToString(v, Inv);
        }

        private static double Number(object v)
        {
            if (v is string) { var s = ((string)v).Trim(); return s.Length == 0 ? 0 : double.Parse(s, NumberStyles.Float, Inv); }
            if (v is bool) return (bool)v ? 1 : 0;
            return Convert.ToDouble(v, Inv);
        }

        /// <summary>A value converted to a declared T-SQL type (variables, CAST, CONVERT).</summary>
        public static object Coerce(string type, object v, object style = null)
        {
            if (v == null || v is DBNull) return null;
            if (string.IsNullOrEmpty(type)) return v;
            int len, scale;
            string t = BaseType(type, out len, out scale);
            var clr = ClrType(t);
            if (clr == typeof(string))
            {
                string s = v is string && style != null && !(style is DBNull) && DateLike.IsMatch((string)v) ? DateStyle(ParseDate(v), Convert.ToInt32(style, Inv)) : Text(v);
                // A type without a length keeps the whole text here (length -1), whereas SQL
                // Server's CAST and CONVERT to a char type with no length cut the result to 30
                // characters.
                return len > 0 && s.Length > len ? s.Substring(0, len) : s;
            }
            if (clr == typeof(DateTime)) { var d = ParseDate(v); return FormatDate(t == "date" ? d.Date : d); }
            // Any numeric text is truncated here ('1.5' gives 1) and nothing is checked against
            // the int range, while SQL Server raises a conversion error for '1.5' cast to int and
            // an overflow for out-of-range values.
            if (clr == typeof(int) || clr == typeof(long)) return (long)Math.Truncate(Number(v));
            // Text other than 'true' or '1' gives false here, so '2' gives 0, while SQL Server
            // gives 1 for any nonzero numeric text and raises a conversion error for non-numeric
            // text such as 'abc'.
            if (clr == typeof(bool)) return v is string ? ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase) || ((string)v).Trim() == "1" : Number(v) != 0;
            if (clr == typeof(decimal))
            {
                var d = v is decimal ? (decimal)v : (decimal)Number(v);
                if (t.Contains("money")) scale = 4; else if (scale < 0) scale = len > 0 ? 0 : (t == "numeric" || t == "decimal" ? 0 : 6);
                return Math.Round(d, Math.Min(scale, 28), MidpointRounding.AwayFromZero);
            }
            if (clr == typeof(double)) return Number(v);
            return v;
        }

        private static string DateStyle(DateTime d, int style)
        {
            switch (style)
            {
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 8: case 24: case 108: return d.ToString("HH:mm:ss", Inv);
                case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 21: case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                // Styles not listed, including 0 and 100, give yyyy-MM-dd HH:mm:ss here, while SQL
                // Server's styles 0 and 100 give the form 'mon dd yyyy hh:miAM'.
                default: return FormatDate(d);
            }
        }

        /// <summary>A stored value as the DataTable column type.</summary>
        public static object To(Type t, object v)
        {
            try
            {
                if (t.IsInstanceOfType(v)) return v;
                if (t == typeof(string)) return Text(v);
                if (t == typeof(DateTime)) return ParseDate(v);
                if (t == typeof(bool)) return v is string ? ((string)v).Trim() == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase) : Number(v) != 0;
                if (t == typeof(decimal)) return v is string ? decimal.Parse(((string)v).Trim().Length == 0 ? "0" : (string)v, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);
                if (t == typeof(int) || t == typeof(long)) return Convert.ChangeType(Math.Truncate(Number(v)), t, Inv);
                return Convert.ChangeType(v, t, Inv);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return DBNull.Value; }
        }

        /// <summary>T-SQL +: concatenation of text, addition of numbers (text beside a number is read as a number when it is one).</summary>
        public static object Add(object a, object b)
        {
            if (a == null || b == null || a is DBNull || b is DBNull) return DBNull.Value;
            bool ta = a is string, tb = b is string;
            double x;
            // Text that is not a number beside a number is concatenated here ('a' + 1 gives 'a1'),
            // while SQL Server tries to convert the text to the number's type and raises a
            // conversion error.
            if (ta && tb || ta && !double.TryParse((string)a, NumberStyles.Float, Inv, out x) || tb && !double.TryParse((string)b, NumberStyles.Float, Inv, out x)) return Text(a) + Text(b);
            if ((a is long || a is int) && (b is long || b is int)) return Convert.ToInt64(a) + Convert.ToInt64(b);
            return Number(a) + Number(b);
        }
        #endregion

        public static object CharIndex(object[] a)
        {
            if (a[0] is DBNull || a[1] is DBNull) return DBNull.Value;
            string find = Text(a[0]), s = Text(a[1]);
            int start = a.Length > 2 && !(a[2] is DBNull) ? Math.Max(1, Convert.ToInt32(a[2])) : 1;
            if (start > s.Length) return 0L;
            return (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }

        public static object Round(object v, bool up)
        {
            if (v is DBNull) return v;
            if (v is long) return v;
            double d = Number(v);
            return up ? Math.Ceiling(d) : Math.Floor(d);
        }
    }

    [SqliteFunction(Name = "TSQL", FuncType = FunctionType.Collation)]
    internal class FnCollateTSql : SqliteFunction
    {
        /// <summary>
        /// Compares by ordinal code points, ignoring only letter case and trailing spaces, so the
        /// order of punctuation and accented letters can differ from SQL Server's default
        /// collation, which sorts linguistically and treats accented letters as distinct.
        /// </summary>
        public override int Compare(string x, string y) { return string.Compare(x.TrimEnd(' '), y.TrimEnd(' '), StringComparison.OrdinalIgnoreCase); }
    }
    [SqliteFunction(Name = "tsql_add", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class FnAdd : SqliteFunction { public override object Invoke(object[] a) { return Functions.Add(a[0], a[1]); } }
    /// <summary>
    /// Drops milliseconds because FormatDate keeps whole seconds, while SQL Server's GETDATE
    /// returns fractional seconds.
    /// </summary>
    [SqliteFunction(Name = "tsql_getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class FnGetDate : SqliteFunction { public override object Invoke(object[] a) { return Functions.FormatDate(SqlDatabase.GetDate()); } }
    [SqliteFunction(Name = "tsql_convert", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class FnConvert : SqliteFunction { public override object Invoke(object[] a) { return Functions.ToDb(Functions.Coerce((string)a[0], a[1], a.Length > 2 ? a[2] : null)) ?? DBNull.Value; } }
    [SqliteFunction(Name = "tsql_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class FnDateAdd : SqliteFunction { public override object Invoke(object[] a) { return Functions.DateAdd(a[0], a[1], a[2]); } }
    [SqliteFunction(Name = "tsql_datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class FnDateDiff : SqliteFunction { public override object Invoke(object[] a) { return Functions.DateDiff(a[0], a[1], a[2]); } }
    [SqliteFunction(Name = "tsql_datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class FnDatePart : SqliteFunction { public override object Invoke(object[] a) { return Functions.DatePart(a[0], a[1]); } }
    [SqliteFunction(Name = "tsql_datename", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class FnDateName : SqliteFunction { public override object Invoke(object[] a) { return Functions.DateName(a[0], a[1]); } }
    [SqliteFunction(Name = "tsql_charindex", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class FnCharIndex : SqliteFunction { public override object Invoke(object[] a) { return Functions.CharIndex(a); } }
    [SqliteFunction(Name = "tsql_ceiling", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class FnCeiling : SqliteFunction { public override object Invoke(object[] a) { return Functions.Round(a[0], true); } }
    [SqliteFunction(Name = "tsql_floor", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class FnFloor : SqliteFunction { public override object Invoke(object[] a) { return Functions.Round(a[0], false); } }
    [SqliteFunction(Name = "tsql_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class FnRight : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a[0] is DBNull) return a[0];
            string s = Convert.ToString(a[0], CultureInfo.InvariantCulture);
            // A negative length is treated as 0 and gives an empty string, while SQL Server's
            // RIGHT raises an invalid length error.
            int n = Math.Max(0, Convert.ToInt32(a[1]));
            return n >= s.Length ? s : s.Substring(s.Length - n);
        }
    }
    [SqliteFunction(Name = "tsql_isnumeric", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class FnIsNumeric : SqliteFunction
    {
        public override object Invoke(object[] a) { double d; return a[0] is long || a[0] is double || a[0] is string && double.TryParse((string)a[0], NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? 1L : 0L; }
    }
    [SqliteFunction(Name = "tsql_replicate", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class FnReplicate : SqliteFunction
    {
        /// <summary>
        /// A negative count gives an empty string here, while SQL Server's REPLICATE returns NULL.
        /// </summary>
        public override object Invoke(object[] a) { return a[0] is DBNull ? a[0] : new System.Text.StringBuilder().Insert(0, Convert.ToString(a[0], CultureInfo.InvariantCulture), Math.Max(0, Convert.ToInt32(a[1]))).ToString(); }
    }
    [SqliteFunction(Name = "tsql_replace", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class FnReplace : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a.Any(x => x is DBNull)) return DBNull.Value;
            string[] t = a.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)).ToArray();
            return t[1].Length == 0 ? t[0] : Regex.Replace(t[0], Regex.Escape(t[1]), t[2].Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
    [SqliteFunction(Name = "tsql_space", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class FnSpace : SqliteFunction { public override object Invoke(object[] a) { return new string(' ', Math.Max(0, Convert.ToInt32(a[0]))); } }
    [SqliteFunction(Name = "tsql_newid", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class FnNewId : SqliteFunction { public override object Invoke(object[] a) { return Guid.NewGuid().ToString().ToUpperInvariant(); } }
}
