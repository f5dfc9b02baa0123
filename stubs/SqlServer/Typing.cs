// Stand-in for SQL Server: gives each result column the type SQL Server would (int for an int column, a literal 1
// or COUNT(*); bit for a bit column or variable; ...), from the declared T-SQL types of the tables and
// variables, and converts the values SQLite returned to the matching CLR types.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlServer
{
	internal static class Typing
	{
		private sealed class Item
		{
			public int Start, End;
			public string Alias;
			public bool Star;
			public string StarQualifier;
		}

		private sealed class Source
		{
			public string Alias;
			public string Table;
			public int Start = -1, End;
		}

		private sealed class Shape
		{
			public List<Token> Tokens;
			public List<Item> Items = new List<Item>();
			public List<Source> Sources = new List<Source>();
			public Shape Outer;
		}

		/// <summary>Type precedence, highest first (a mix of these takes the highest).</summary>
		private static readonly string[] Precedence = { "datetime", "float", "real", "decimal", "numeric", "money", "bigint", "int", "smallint", "tinyint", "bit" };

		private static readonly HashSet<string> NotAliases = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"LEFT", "RIGHT", "FULL", "INNER", "OUTER", "CROSS", "JOIN", "ON", "WHERE", "GROUP", "ORDER", "HAVING", "UNION",
			"END", "NULL"
		};

		/// <summary>Notes the table column each result column comes from, as SQLite reports it.</summary>
		public static void Origins(ResultSet set, SqliteDataReader reader)
		{
			DataTable schema = reader.GetSchemaTable();
			foreach (DataRow row in schema.Rows)
			{
				int ordinal = (int)row["ColumnOrdinal"];
				object table = row["BaseTableName"], column = row["BaseColumnName"];
				if (table is string && column is string && (string)table != "")
					set.Columns[ordinal].TypeName = "origin:" + table + "." + column;
			}
		}

		/// <summary>Sets the names and types of a result set's columns and converts its values.</summary>
		public static void Apply(ResultSet set, List<Token> tokens, Scope scope, Schema schema)
		{
			List<KeyValuePair<string, string>> shape = null;
			if (tokens[0].Is("SELECT"))
			{
				// Names and types come only from the first SELECT of a UNION, whereas SQL Server
				// takes names from the first branch but gives each column the highest-precedence
				// type across all branches.
				int union = Translator.FindTopLevel(tokens, 0, tokens.Count, "UNION");
				shape = Columns(Parse(tokens, 0, union, null), scope, schema);
				if (shape.Count != set.Columns.Count)
					shape = null;
			}
			for (int i = 0; i < set.Columns.Count; i++)
			{
				Column column = set.Columns[i];
				string origin = column.TypeName;
				column.TypeName = null;
				if (shape != null)
				{
					column.Name = shape[i].Key;
					column.TypeName = shape[i].Value;
				}
				else if (!IsIdentifier(column.Name))
					column.Name = "";
				if (column.TypeName == null && origin != null)
				{
					string[] parts = origin.Substring(7).Split(new[] { '.' }, 2);
					column.TypeName = schema.TypeOf(parts[0], parts[1]);
				}
				if (column.TypeName == null)
					column.TypeName = FromValues(set, i);
				column.ClrType = Types.ClrType(column.TypeName);
				foreach (object[] row in set.Rows)
					row[i] = Types.Convert(row[i], column.ClrType);
			}
		}

		private static bool IsIdentifier(string name)
		{
			if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_'))
				return false;
			foreach (char c in name)
				if (!(char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#' || c == '@'))
					return false;
			return true;
		}

		/// <summary>A type from the values SQLite gave, for a column nothing else describes.</summary>
		private static string FromValues(ResultSet set, int ordinal)
		{
			string type = null;
			foreach (object[] row in set.Rows)
			{
				object value = row[ordinal];
				if (value is DBNull) continue;
				if (value is long) { if (type == null || type == "int") type = (long)value >= int.MinValue && (long)value <= int.MaxValue ? "int" : "bigint"; }
				else if (value is int) type = type ?? "int";
				else if (value is double) type = "float";
				else if (value is string) type = "varchar";
				else if (value is Guid) type = "uniqueidentifier";
				else if (value is DateTime) type = "datetime";
				else if (value is bool) type = "bit";
				else if (value is decimal) type = "money";
				else if (value is byte) type = "tinyint";
				else if (value is float) type = "real";
				else if (value is byte[]) type = "varbinary";
			}
			return type ?? "int";
		}

		#region Select shapes

		private static Shape Parse(List<Token> tokens, int start, int end, Shape outer)
		{
			Shape shape = new Shape { Tokens = tokens, Outer = outer };
			int listStart = Translator.SelectListStart(tokens, start);
			int listEnd = Translator.FindTopLevel(tokens, listStart, end, "FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION");
			int depth = 0, from = listStart;
			for (int i = listStart; i <= listEnd; i++)
			{
				if (i < listEnd && tokens[i].IsSymbol("(")) depth++;
				else if (i < listEnd && tokens[i].IsSymbol(")")) depth--;
				else if (i == listEnd || (depth == 0 && tokens[i].IsSymbol(",")))
				{
					if (i > from)
						shape.Items.Add(ParseItem(tokens, from, i));
					from = i + 1;
				}
			}
			if (listEnd < end && tokens[listEnd].Is("FROM"))
			{
				int fromEnd = Translator.FindTopLevel(tokens, listEnd + 1, end, "WHERE", "GROUP", "HAVING", "ORDER", "UNION");
				ParseSources(shape, listEnd + 1, fromEnd);
			}
			return shape;
		}

		private static Item ParseItem(List<Token> tokens, int start, int end)
		{
			Item item = new Item { Start = start, End = end };
			int count = end - start;
			if (tokens[end - 1].IsSymbol("*"))
			{
				item.Star = true;
				if (count >= 3)
					item.StarQualifier = tokens[end - 3].Name;
			}
			else if (count >= 3 && tokens[end - 2].Is("AS"))
			{
				item.Alias = tokens[end - 1].Kind == TokenKind.String ? tokens[end - 1].Value : tokens[end - 1].Name;
				item.End = end - 2;
			}
			else if (count >= 2 && tokens[end - 1].IsName && !NotAliases.Contains(tokens[end - 1].Text) && !tokens[end - 2].IsSymbol(".")
				&& (tokens[end - 2].IsName || tokens[end - 2].IsSymbol(")") || tokens[end - 2].Kind == TokenKind.Number || tokens[end - 2].Kind == TokenKind.String
					|| tokens[end - 2].Kind == TokenKind.Variable))
			{
				item.Alias = tokens[end - 1].Name;
				item.End = end - 1;
			}
			return item;
		}

		private static void ParseSources(Shape shape, int start, int end)
		{
			List<Token> tokens = shape.Tokens;
			bool expect = true;
			for (int i = start; i < end;)
			{
				Token token = tokens[i];
				if (!expect)
				{
					if (token.Is("JOIN") || token.IsSymbol(",")) expect = true;
					i = token.IsSymbol("(") ? Tokenizer.MatchParen(tokens, i, end) + 1 : i + 1;
					continue;
				}
				Source source = new Source();
				if (token.IsSymbol("("))
				{
					int close = Tokenizer.MatchParen(tokens, i, end);
					source.Start = i + 1;
					source.End = close;
					i = close + 1;
				}
				else
				{
					source.Table = token.Name;
					i++;
					while (i + 1 < end && tokens[i].IsSymbol(".") && tokens[i + 1].IsName)
					{
						source.Table = tokens[i + 1].Name;
						i += 2;
					}
				}
				if (i < end && tokens[i].Is("AS")) i++;
				if (i < end && tokens[i].IsName && !NotAliases.Contains(tokens[i].Text))
					source.Alias = tokens[i++].Name;
				shape.Sources.Add(source);
				expect = false;
			}
		}

		/// <summary>The result columns of a SELECT: name ("" for an unnamed expression) and T-SQL type (null if unknown).</summary>
		private static List<KeyValuePair<string, string>> Columns(Shape shape, Scope scope, Schema schema)
		{
			List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
			foreach (Item item in shape.Items)
			{
				if (item.Star)
				{
					foreach (Source source in shape.Sources)
						if (item.StarQualifier == null || Matches(source, item.StarQualifier))
							columns.AddRange(SourceColumns(shape, source, scope, schema));
					continue;
				}
				string name = item.Alias;
				if (name == null)
				{
					Token last = shape.Tokens[item.End - 1];
					bool reference = last.IsName && (item.End - item.Start == 1 || shape.Tokens[item.End - 2].IsSymbol("."));
					name = reference ? last.Name : "";
				}
				columns.Add(new KeyValuePair<string, string>(name, TypeOf(shape.Tokens, item.Start, item.End, shape, scope, schema)));
			}
			return columns;
		}

		private static bool Matches(Source source, string qualifier)
		{
			string name = source.Alias ?? source.Table;
			return name != null && name.Equals(qualifier, StringComparison.OrdinalIgnoreCase);
		}

		private static List<KeyValuePair<string, string>> SourceColumns(Shape shape, Source source, Scope scope, Schema schema)
		{
			if (source.Table != null)
				return (schema == null ? null : schema.Columns(source.Table)) ?? new List<KeyValuePair<string, string>>();
			int union = Translator.FindTopLevel(shape.Tokens, source.Start, source.End, "UNION");
			if (!shape.Tokens[source.Start].Is("SELECT"))
				return new List<KeyValuePair<string, string>>();
			return Columns(Parse(shape.Tokens, source.Start, union, shape.Outer), scope, schema);
		}

		private static string Resolve(Shape shape, string qualifier, string name, Scope scope, Schema schema)
		{
			for (; shape != null; shape = shape.Outer)
				foreach (Source source in shape.Sources)
				{
					if (qualifier != null && !Matches(source, qualifier))
						continue;
					foreach (KeyValuePair<string, string> column in SourceColumns(shape, source, scope, schema))
						if (column.Key.Equals(name, StringComparison.OrdinalIgnoreCase))
							return column.Value;
				}
			return null;
		}

		#endregion

		/// <summary>The T-SQL type of the expression tokens [start, end) outside a SELECT list, or null if unknown.</summary>
		public static string TypeOf(List<Token> tokens, int start, int end, Scope scope, Schema schema)
		{
			return TypeOf(tokens, start, end, null, scope, schema);
		}

		/// <summary>The T-SQL type of the expression tokens [start, end) of a SELECT (shape may be null), or null if unknown.</summary>
		private static string TypeOf(List<Token> tokens, int start, int end, Shape shape, Scope scope, Schema schema)
		{
			while (end - start >= 2 && tokens[start].IsSymbol("(") && Tokenizer.MatchParen(tokens, start, end) == end - 1)
			{
				start++;
				end--;
			}
			if (end <= start)
				return null;
			Token first = tokens[start];
			int count = end - start;
			if (count == 1)
			{
				switch (first.Kind)
				{
					case TokenKind.Number:
						// A literal with a decimal point is numeric and any other is int or
						// bigint. So 1e3 counts as int and 3000000000 as bigint, where SQL Server
						// makes them float and numeric.
						if (first.Text.IndexOf('.') >= 0) return "numeric";
						long number;
						return long.TryParse(first.Text, out number) && number > int.MaxValue ? "bigint" : "int";
					case TokenKind.String:
						return first.Unicode ? "nvarchar" : "varchar";
					case TokenKind.Variable:
						Variable variable = scope.Find(first.Text);
						return variable == null ? null : variable.Type;
					default:
						return first.Is("NULL") ? null : Resolve(shape, null, first.Name, scope, schema);
				}
			}
			if (count == 3 && first.IsName && tokens[start + 1].IsSymbol(".") && tokens[start + 2].IsName)
				return Resolve(shape, first.Name, tokens[start + 2].Name, scope, schema);
			if (first.Kind == TokenKind.Word && tokens[start + 1].IsSymbol("(") && Tokenizer.MatchParen(tokens, start + 1, end) == end - 1)
				return FunctionType(first.Text.ToLowerInvariant(), tokens, start + 2, end - 1, shape, scope, schema);
			if (first.Is("CASE"))
			{
				// Only the first THEN result sets the type, while SQL Server takes the
				// highest-precedence type among all THEN and ELSE results.
				int then = Translator.FindTopLevel(tokens, start, end, "THEN");
				int after = Translator.FindTopLevel(tokens, then + 1, end, "WHEN", "ELSE", "END");
				return TypeOf(tokens, then + 1, after, shape, scope, schema);
			}
			// Operands joined by arithmetic operators.
			List<string> types = new List<string>();
			int depth = 0, from = start;
			for (int i = start; i <= end; i++)
			{
				bool op = i < end && depth == 0 && i > from && (tokens[i].IsSymbol("+") || tokens[i].IsSymbol("-") || tokens[i].IsSymbol("*")
					|| tokens[i].IsSymbol("/") || tokens[i].IsSymbol("%") || tokens[i].IsSymbol("||"));
				if (i < end && tokens[i].IsSymbol("(")) depth++;
				else if (i < end && tokens[i].IsSymbol(")")) depth--;
				if (op || i == end)
				{
					if (from == start && i == end)
						return null;
					types.Add(TypeOf(tokens, from, i, shape, scope, schema));
					from = i + 1;
				}
			}
			string result = null;
			foreach (string type in types)
			{
				if (type == null) continue;
				// Any text operand makes the whole expression text, whereas SQL Server gives '1' +
				// 1 the type int because int ranks above character types.
				if (Types.IsText(type)) return type;
				if (result == null || Rank(type) < Rank(result)) result = type;
			}
			return result;
		}

		private static int Rank(string type)
		{
			int index = Array.IndexOf(Precedence, Types.BaseName(type));
			return index < 0 ? Precedence.Length : index;
		}

		private static string FunctionType(string name, List<Token> tokens, int start, int end, Shape shape, Scope scope, Schema schema)
		{
			List<List<Token>> arguments = Parser.SplitCommas(tokens, start, end);
			switch (name)
			{
				case "count": return "int";
				case "isnull":
					foreach (List<Token> argument in arguments)
					{
						string type = TypeOf(argument, 0, argument.Count, shape, scope, schema);
						if (type != null) return type;
					}
					return null;
				// The argument's type is kept, so SUM over a tinyint or smallint column stays that
				// type, while SQL Server's SUM returns int for them.
				case "max":
				case "sum":
					return arguments.Count == 0 ? null : TypeOf(arguments[0], 0, arguments[0].Count, shape, scope, schema);
				case "cast":
					{
						int at = Translator.FindTopLevel(tokens, start, end, "AS");
						if (at == end) return null;
						int index = at + 1;
						return Parser.ReadType(tokens, ref index);
					}
				case "getdate": return "datetime";
				case "newid": return "uniqueidentifier";
				case "scope_identity": return "numeric";
				default: return null;
			}
		}
	}
}
