// Stand-in for SQL Server: its data types, the CLR types SqlClient gives for them, and how values are kept in SQLite.
using System;
using System.Data;
using System.Globalization;

namespace SqlServer
{
	internal static class Types
	{
		/// <summary>How datetime values are written to SQLite (text that sorts and compares in time order).</summary>
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

		/// <summary>The base name of a T-SQL type: "varchar(50)" gives "varchar".</summary>
		public static string BaseName(string type)
		{
			int paren = type.IndexOf('(');
			return (paren < 0 ? type : type.Substring(0, paren)).Trim().ToLowerInvariant();
		}

		/// <summary>The CLR type SqlClient returns for a T-SQL type.</summary>
		public static Type ClrType(string type)
		{
			switch (BaseName(type))
			{
				case "int": return typeof(int);
				case "smallint": return typeof(short);
				case "tinyint": return typeof(byte);
				case "bigint": return typeof(long);
				case "bit": return typeof(bool);
				case "money": case "smallmoney": case "decimal": case "numeric": return typeof(decimal);
				case "real": return typeof(float);
				case "float": return typeof(double);
				case "uniqueidentifier": return typeof(Guid);
				case "datetime": case "smalldatetime": case "date": case "datetime2": return typeof(DateTime);
				case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return typeof(byte[]);
				default: return typeof(string);
			}
		}

		public static bool IsText(string type)
		{
			return type != null && ClrType(type) == typeof(string);
		}

		/// <summary>The T-SQL type SqlClient sends for a parameter's DbType.</summary>
		public static string FromDbType(DbType dbType)
		{
			switch (dbType)
			{
				case DbType.Int32: return "int";
				case DbType.Byte: return "tinyint";
				case DbType.Int64: return "bigint";
				case DbType.Boolean: return "bit";
				case DbType.Currency: return "money";
				case DbType.Single: return "real";
				case DbType.Double: return "float";
				case DbType.Guid: return "uniqueidentifier";
				case DbType.DateTime: return "datetime";
				case DbType.AnsiString: return "varchar(max)";
				default: return "nvarchar(max)";
			}
		}

		/// <summary>The SQLite type a CAST/CONVERT to this T-SQL type becomes.</summary>
		public static string SqliteCastType(string type)
		{
			Type clr = ClrType(type);
			if (clr == typeof(int) || clr == typeof(short) || clr == typeof(byte) || clr == typeof(long) || clr == typeof(bool))
				return "INTEGER";
			if (clr == typeof(float) || clr == typeof(double))
				return "REAL";
			if (clr == typeof(decimal))
				return "NUMERIC";
			if (clr == typeof(byte[]))
				return "BLOB";
			return "TEXT";
		}

		/// <summary>Converts a value to the CLR type of a T-SQL type (null and DBNull give DBNull).</summary>
		public static object Convert(object value, string type)
		{
			return Convert(value, ClrType(type));
		}

		public static object Convert(object value, Type target)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (value.GetType() == target)
				return value;
			CultureInfo invariant = CultureInfo.InvariantCulture;
			if (target == typeof(string))
				return ToText(value);
			if (target == typeof(Guid))
				return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
			if (target == typeof(DateTime))
				return DateTime.Parse(value.ToString(), invariant);
			if (target == typeof(bool))
			{
				string text = value as string;
				if (text != null)
					return text.Trim() == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
				return System.Convert.ToDouble(value, invariant) != 0;
			}
			if (target == typeof(byte[]))
				return value;
			if (value is string && target != typeof(decimal) && target != typeof(double) && target != typeof(float))
			{
				// A text such as "12.0" going into an integer type.
				decimal number = decimal.Parse((string)value, NumberStyles.Float, invariant);
				return System.Convert.ChangeType(decimal.Truncate(number), target, invariant);
			}
			if (value is string)
				return System.Convert.ChangeType(decimal.Parse((string)value, NumberStyles.Float, invariant), target, invariant);
			if ((value is double || value is float) && (target == typeof(int) || target == typeof(long) || target == typeof(short) || target == typeof(byte)))
				value = Math.Truncate(System.Convert.ToDouble(value, invariant));
			return System.Convert.ChangeType(value, target, invariant);
		}

		/// <summary>A value as T-SQL would print or concatenate it.</summary>
		public static string ToText(object value)
		{
			if (value == null || value is DBNull)
				return "";
			if (value is DateTime)
				return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
			if (value is bool)
				return (bool)value ? "1" : "0";
			if (value is Guid)
				return value.ToString().ToUpperInvariant();
			return System.Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>A value as it is bound to SQLite: Guids and datetimes as text, booleans as 1/0.</summary>
		public static object ToSqlite(object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (value is Guid)
				return value.ToString();
			if (value is DateTime)
				return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
			if (value is bool)
				return (bool)value ? 1L : 0L;
			if (value is decimal || value is float)
				return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
			if (value is byte || value is short || value is int || value is long || value is sbyte || value is ushort || value is uint || value is Enum)
				return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
			if (value is char)
				return value.ToString();
			return value;
		}
	}
}
