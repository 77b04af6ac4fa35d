// Part of the SQL Server stand-in (see Provider.cs): the T-SQL functions SQLite lacks, registered as
// SQLite functions. Dates are read as SQL Server reads text (month first) or, for a number, as days
// from 1900-01-01; they are handed back as 'yyyy-MM-dd HH:mm:ss'.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    internal static class TSqlFunctions
    {
        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
            SqliteFunction.RegisterFunction(typeof(DateAddFunction));
            SqliteFunction.RegisterFunction(typeof(YearFunction));
            SqliteFunction.RegisterFunction(typeof(MonthFunction));
        }

        internal static DateTime? ToDate(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime) return (DateTime)value;
            if (value is long || value is double || value is int) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(value));
            DateTime date;
            if (DateTime.TryParse(Convert.ToString(value), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
            return null;
        }

        internal static string FromDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// CONVERT(varchar(n) or nvarchar(n), value[, style]): a date (a value given a style, or text in
    /// the 'yyyy-MM-dd' form) becomes text in style 103 (dd/mm/yyyy) or, with no style, 'Mon dd yyyy
    /// hh:miAM'; other values become their text. The text is cut to n characters.
    /// </summary>
    [SqliteFunction(Name = "tsql_convert", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class ConvertFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull) return DBNull.Value;
            string text = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            bool styled = args.Length > 2 && !(args[2] is DBNull);
            DateTime? date = styled || Regex.IsMatch(text, @"^\d{4}-\d{2}-\d{2}") ? TSqlFunctions.ToDate(args[1]) : null;
            if (date.HasValue)
            {
                DateTime d = date.Value;
                text = styled && Convert.ToInt32(args[2]) == 103
                    ? d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                    : d.ToString("MMM", CultureInfo.InvariantCulture) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " "
                      + d.ToString("h:mm", CultureInfo.InvariantCulture).PadLeft(5) + d.ToString("tt", CultureInfo.InvariantCulture);
            }
            Match length = Regex.Match(Convert.ToString(args[0]), @"\((\d+)\)");
            if (length.Success && text.Length > int.Parse(length.Groups[1].Value)) text = text.Substring(0, int.Parse(length.Groups[1].Value));
            return text;
        }
    }

    /// <summary>DATEADD(part, n, date) for the parts year, month and day.</summary>
    [SqliteFunction(Name = "tsql_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class DateAddFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? date = TSqlFunctions.ToDate(args[2]);
            if (!date.HasValue || args[1] is DBNull) return DBNull.Value;
            int n = Convert.ToInt32(args[1]);
            switch (Convert.ToString(args[0]).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return TSqlFunctions.FromDate(date.Value.AddYears(n));
                case "month": case "mm": case "m": return TSqlFunctions.FromDate(date.Value.AddMonths(n));
                default: return TSqlFunctions.FromDate(date.Value.AddDays(n));
            }
        }
    }

    [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class YearFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? date = TSqlFunctions.ToDate(args[0]);
            return date.HasValue ? (object)date.Value.Year : DBNull.Value;
        }
    }

    [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class MonthFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? date = TSqlFunctions.ToDate(args[0]);
            return date.HasValue ? (object)date.Value.Month : DBNull.Value;
        }
    }
}
