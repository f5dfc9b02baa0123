// Stand-in for SQL Server: turns one T-SQL statement into SQLite SQL. [names] -> "names", N'..' -> '..',
// TOP n -> LIMIT n, ISNULL -> ifnull, GETDATE() -> local time text, NEWID() -> new Guid text, CAST -> SQLite CAST,
// SCOPE_IDENTITY() -> last_insert_rowid(), string + string -> ||, CREATE TABLE with T-SQL types.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
	internal static class Translator
	{
		private const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
		/// <summary>
		/// NEWID() yields lower-case text here, whereas SQL Server returns a uniqueidentifier,
		/// which converts to upper-case text.
		/// </summary>
		private const string NewGuid = "(lower(hex(randomblob(4)))||'-'||lower(hex(randomblob(2)))||'-4'||substr(lower(hex(randomblob(2))),2)||'-'"
			+ "||substr('89ab',1+(abs(random())%4),1)||substr(lower(hex(randomblob(2))),2)||'-'||lower(hex(randomblob(6))))";

		/// <summary>Words that end an operand chain when looking for string concatenation.</summary>
		private static readonly HashSet<string> Separators = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "CASE", "WHEN", "THEN", "ELSE", "END", "AS", "ON", "SET", "VALUES",
			"ORDER", "BY", "GROUP", "HAVING", "IN", "LIKE", "IS", "BETWEEN", "TOP", "UNION", "JOIN", "LEFT", "RIGHT", "INNER",
			"OUTER", "FULL", "CROSS", "INTO", "DISTINCT", "ALL", "ASC", "DESC", "EXISTS", "UPDATE", "INSERT", "DELETE"
		};

		public static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>Translates a whole statement.</summary>
		public static string Translate(List<Token> tokens, Scope scope)
		{
			tokens = new List<Token>(tokens);
			if (tokens[0].Is("UPDATE"))
				StripSetQualifiers(tokens);
			return Range(tokens, 0, tokens.Count, scope);
		}

		/// <summary>SQLite's UPDATE does not take "SET Table.Column = ...": drop the qualifiers.</summary>
		private static void StripSetQualifiers(List<Token> tokens)
		{
			int depth = 0;
			bool inSet = false;
			for (int i = 0; i < tokens.Count; i++)
			{
				Token token = tokens[i];
				if (token.IsSymbol("(")) depth++;
				else if (token.IsSymbol(")")) depth--;
				else if (depth == 0 && token.Is("SET")) inSet = true;
				else if (depth == 0 && (token.Is("WHERE") || token.Is("FROM"))) inSet = false;
				else if (inSet && depth == 0 && token.IsName && i + 3 < tokens.Count && tokens[i + 1].IsSymbol(".") && tokens[i + 2].IsName
					&& tokens[i + 3].IsSymbol("=") && (tokens[i - 1].Is("SET") || tokens[i - 1].IsSymbol(",")))
				{
					tokens[i + 2] = new Token { Kind = tokens[i + 2].Kind, Text = tokens[i + 2].Text, Value = tokens[i + 2].Value, SpaceBefore = token.SpaceBefore };
					tokens.RemoveRange(i, 2);
				}
			}
		}

		private static bool IsSelectStart(List<Token> tokens, int i)
		{
			return i > 0 && tokens[i - 1].Is("SELECT");
		}

		/// <summary>Translates tokens [start, end); parentheses are translated recursively, so TOP applies to its own SELECT.</summary>
		public static string Range(List<Token> tokens, int start, int end, Scope scope)
		{
			StringBuilder sql = new StringBuilder();
			HashSet<int> concatenations = Concatenations(tokens, start, end, scope);
			string limit = null;
			for (int i = start; i < end; i++)
			{
				Token token = tokens[i];
				string space = sql.Length > 0 && (token.SpaceBefore || (IsWordChar(sql[sql.Length - 1]) && token.Kind != TokenKind.Symbol)) ? " " : "";
				Token next = i + 1 < end ? tokens[i + 1] : null;
				bool call = next != null && next.IsSymbol("(") && token.Kind == TokenKind.Word;
				int close = call ? Tokenizer.MatchParen(tokens, i + 1, end) : -1;
				switch (token.Kind)
				{
					case TokenKind.Symbol:
						if (token.IsSymbol("("))
						{
							int match = Tokenizer.MatchParen(tokens, i, end);
							sql.Append(space).Append("(").Append(Range(tokens, i + 1, match, scope)).Append(")");
							i = match;
						}
						else if (concatenations.Contains(i))
							sql.Append(space).Append("||");
						else
							sql.Append(space).Append(token.Text);
						continue;
					case TokenKind.String:
						sql.Append(space).Append("'").Append(token.Value.Replace("'", "''")).Append("'");
						continue;
					case TokenKind.Quoted:
						sql.Append(space).Append(Quote(token.Value));
						continue;
					case TokenKind.Variable:
						sql.Append(space).Append("@").Append(token.Text.Substring(1).ToLowerInvariant());
						continue;
					case TokenKind.Number:
						sql.Append(space).Append(token.Text);
						continue;
				}
				// A word.
				string word = token.Text.ToLowerInvariant();
				// Only the one token after TOP becomes the LIMIT, so TOP (n) fails with a missing
				// ')' error and PERCENT or WITH TIES pass through as plain words; SQL Server takes
				// all of these.
				if (word == "top" && IsSelectStart(tokens, i) && next != null)
				{
					limit = Range(tokens, i + 1, i + 2, scope);
					i++;
					continue;
				}
				if (call)
				{
					string function = Function(word, tokens, i + 2, close, scope);
					if (function != null)
					{
						sql.Append(space).Append(function);
						i = close;
						continue;
					}
				}
				sql.Append(space).Append(token.Text);
			}
			if (limit != null)
				sql.Append(" LIMIT ").Append(limit);
			return sql.ToString();
		}

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		/// <summary>The SQLite form of a T-SQL function call whose arguments are tokens [start, end), or null to keep it as is.</summary>
		private static string Function(string name, List<Token> tokens, int start, int end, Scope scope)
		{
			switch (name)
			{
				case "isnull":
					return "ifnull(" + Range(tokens, start, end, scope) + ")";
				case "getdate":
					return Now;
				case "newid":
					return NewGuid;
				// last_insert_rowid() counts any insert on the connection and gives 0 before the
				// first one, while SQL Server's SCOPE_IDENTITY() counts only identity inserts in
				// the current scope and gives NULL when there is none.
				case "scope_identity":
					return "last_insert_rowid()";
				case "cast":
					{
						int depth = 0, at = -1;
						for (int i = start; i < end; i++)
						{
							if (tokens[i].IsSymbol("(")) depth++;
							else if (tokens[i].IsSymbol(")")) depth--;
							else if (depth == 0 && tokens[i].Is("AS")) at = i;
						}
						int index = at + 1;
						string type = Parser.ReadType(tokens, ref index);
						return "CAST(" + Range(tokens, start, at, scope) + " AS " + Types.SqliteCastType(type) + ")";
					}
				default:
					return null;
			}
		}

		/// <summary>
		/// The "+" tokens (outside parentheses, in [start, end)) that join strings: in a chain of operands with a string
		/// literal, a text variable or a CAST to text, "+" is concatenation.
		/// </summary>
		private static HashSet<int> Concatenations(List<Token> tokens, int start, int end, Scope scope)
		{
			HashSet<int> result = new HashSet<int>();
			List<int> pluses = new List<int>();
			bool stringy = false;
			for (int i = start; i <= end; i++)
			{
				Token token = i < end ? tokens[i] : null;
				bool separator = token == null || token.IsSymbol(",") || token.IsSymbol("=") || token.IsSymbol("<") || token.IsSymbol(">")
					|| token.IsSymbol("<=") || token.IsSymbol(">=") || token.IsSymbol("<>") || token.IsSymbol("!=")
					|| (token.Kind == TokenKind.Word && Separators.Contains(token.Text));
				if (separator)
				{
					if (stringy)
						result.UnionWith(pluses);
					pluses.Clear();
					stringy = false;
					continue;
				}
				if (token.IsSymbol("+"))
					pluses.Add(i);
				else if (token.IsSymbol("("))
				{
					int close = Tokenizer.MatchParen(tokens, i, end);
					Token before = i > start ? tokens[i - 1] : null;
					if (before == null || before.Kind != TokenKind.Word)
						stringy |= IsStringy(tokens, i + 1, close, scope);
					i = close;
				}
				else if (token.Kind == TokenKind.String)
					stringy = true;
				else if (token.Kind == TokenKind.Variable)
				{
					// Table columns are never looked at, so two varchar columns joined by + keep
					// the +, which SQLite treats as numeric addition, while SQL Server
					// concatenates them.
					Variable variable = scope.Find(token.Text);
					stringy |= variable != null && Types.IsText(variable.Type);
				}
				else if (token.Kind == TokenKind.Word && i + 1 < end && tokens[i + 1].IsSymbol("("))
				{
					int close = Tokenizer.MatchParen(tokens, i + 1, end);
					string word = token.Text.ToLowerInvariant();
					if (word == "cast")
						stringy |= Types.IsText(Typing.TypeOf(tokens, i, close + 1, scope, null));
					else if (word == "isnull")
						stringy |= IsStringy(tokens, i + 2, close, scope);
					i = close;
				}
			}
			return result;
		}

		private static bool IsStringy(List<Token> tokens, int start, int end, Scope scope)
		{
			List<Token> range = tokens.GetRange(start, end - start);
			List<Token> marked = new List<Token>(range);
			marked.Add(new Token { Kind = TokenKind.Symbol, Text = "+" });
			marked.Add(new Token { Kind = TokenKind.Number, Text = "0" });
			return Concatenations(marked, 0, marked.Count, scope).Count > 0;
		}

		/// <summary>The parameter names (@name, lower-cased) in translated SQLite SQL.</summary>
		public static List<string> ParameterNames(string sql)
		{
			List<string> names = new List<string>();
			foreach (Token token in Tokenizer.Tokenize(sql))
				if (token.Kind == TokenKind.Variable && !names.Contains(token.Text))
					names.Add(token.Text);
			return names;
		}

		#region SELECT @v = ...

		/// <summary>The index just after SELECT [TOP n].</summary>
		public static int SelectListStart(List<Token> tokens, int select)
		{
			int i = select + 1;
			if (i < tokens.Count && tokens[i].Is("TOP"))
				i += 2;
			return i;
		}

		/// <summary>The index of the first of the given words outside parentheses in [start, end), or end.</summary>
		public static int FindTopLevel(List<Token> tokens, int start, int end, params string[] words)
		{
			int depth = 0;
			for (int i = start; i < end; i++)
			{
				if (tokens[i].IsSymbol("(")) depth++;
				else if (tokens[i].IsSymbol(")")) depth--;
				else if (depth == 0)
					foreach (string word in words)
						if (tokens[i].Is(word))
							return i;
			}
			return end;
		}

		public static bool IsAssignmentSelect(List<Token> tokens)
		{
			int i = SelectListStart(tokens, 0);
			return i + 1 < tokens.Count && tokens[i].Kind == TokenKind.Variable && tokens[i + 1].IsSymbol("=");
		}

		/// <summary>Turns "SELECT @a = x, @b = y FROM ..." into "SELECT x, y FROM ..." and gives the variables.</summary>
		public static List<Token> StripAssignments(List<Token> tokens, Scope scope, out List<Variable> targets)
		{
			int listStart = SelectListStart(tokens, 0);
			int listEnd = FindTopLevel(tokens, listStart, tokens.Count, "FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION");
			targets = new List<Variable>();
			List<Token> result = tokens.GetRange(0, listStart);
			foreach (List<Token> item in Parser.SplitCommas(tokens, listStart, listEnd))
			{
				if (item.Count < 3 || item[0].Kind != TokenKind.Variable || !item[1].IsSymbol("="))
					throw new SqlServerException("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
				targets.Add(scope.Get(item[0].Text));
				if (targets.Count > 1)
					result.Add(new Token { Kind = TokenKind.Symbol, Text = "," });
				Token first = item[2];
				result.Add(new Token { Kind = first.Kind, Text = first.Text, Value = first.Value, Unicode = first.Unicode, SpaceBefore = true });
				result.AddRange(item.GetRange(3, item.Count - 3));
			}
			result.AddRange(tokens.GetRange(listEnd, tokens.Count - listEnd));
			return result;
		}

		#endregion

		/// <summary>
		/// "SELECT ... ORDER BY a.x, y" as "SELECT * FROM (SELECT ...) ORDER BY x, y", so that the ORDER BY names bind to
		/// the select list as in SQL Server; null when there is no ORDER BY.
		/// </summary>
		public static string WrapOrderBy(List<Token> tokens, Scope scope)
		{
			int order = FindTopLevel(tokens, 0, tokens.Count, "ORDER");
			if (order == tokens.Count)
				return null;
			List<Token> select = tokens.GetRange(0, order);
			string limit = null;
			int listStart = SelectListStart(select, 0);
			int top = FindTopLevel(select, 1, listStart, "TOP");
			if (top < listStart)
			{
				limit = Range(select, top + 1, listStart, scope);
				select.RemoveRange(top, listStart - top);
			}
			List<Token> orderBy = new List<Token>();
			for (int i = order; i < tokens.Count; i++)
			{
				if (tokens[i].IsName && i + 2 < tokens.Count && tokens[i + 1].IsSymbol(".") && tokens[i + 2].IsName)
				{
					Token column = tokens[i + 2];
					orderBy.Add(new Token { Kind = column.Kind, Text = column.Text, Value = column.Value, SpaceBefore = tokens[i].SpaceBefore });
					i += 2;
					continue;
				}
				orderBy.Add(tokens[i]);
			}
			return "SELECT * FROM (" + Range(select, 0, select.Count, scope) + ") " + Range(orderBy, 0, orderBy.Count, scope)
				+ (limit == null ? "" : " LIMIT " + limit);
		}

		/// <summary>CREATE TABLE with T-SQL types: keeps the T-SQL type names (Mono.Data.Sqlite reads them back with the right
		/// CLR types), makes text columns COLLATE NOCASE and an IDENTITY column INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
		public static string CreateTable(List<Token> tokens, Scope scope, out string table, out List<KeyValuePair<string, string>> columns)
		{
			int open = 2;
			while (open < tokens.Count && !tokens[open].IsSymbol("(")) open++;
			table = tokens[open - 1].Name;
			int close = Tokenizer.MatchParen(tokens, open, tokens.Count);
			columns = new List<KeyValuePair<string, string>>();
			List<string> definitions = new List<string>();
			foreach (List<Token> definition in Parser.SplitCommas(tokens, open + 1, close))
			{
				string name = definition[0].Name;
				int i = 1;
				string type = Parser.ReadType(definition, ref i);
				columns.Add(new KeyValuePair<string, string>(name, type));
				StringBuilder column = new StringBuilder(Quote(name));
				string sqliteType = type.EndsWith("(max)") ? type.Substring(0, type.Length - 5) : type;
				bool isIdentity = false;
				StringBuilder attributes = new StringBuilder();
				for (; i < definition.Count; i++)
				{
					Token token = definition[i];
					if (token.Is("IDENTITY"))
					{
						isIdentity = true;
						// The seed and increment are skipped, so AUTOINCREMENT starts at 1 and
						// steps by 1, unlike SQL Server, which honours IDENTITY(seed, increment).
						if (i + 1 < definition.Count && definition[i + 1].IsSymbol("("))
							i = Tokenizer.MatchParen(definition, i + 1, definition.Count);
					}
					else if (token.Is("NOT") && i + 1 < definition.Count && definition[i + 1].Is("NULL")) { attributes.Append(" NOT NULL"); i++; }
					else if (token.Is("NULL")) { }
					else if (token.Is("PRIMARY") && i + 1 < definition.Count && definition[i + 1].Is("KEY"))
					{
						if (!isIdentity)
							attributes.Append(" PRIMARY KEY");
						i++;
					}
					else
						throw new SqlServerException("The SQL Server stand-in does not take '" + token.Text + "' in CREATE TABLE.");
				}
				if (isIdentity)
					column.Append(" INTEGER PRIMARY KEY AUTOINCREMENT");
				else
					column.Append(" ").Append(sqliteType);
				column.Append(attributes);
				// NOCASE folds only ASCII letters, so non-ASCII letters still compare by case
				// here, while case-insensitive SQL Server collations ignore case for all letters.
				if (Types.IsText(type) || Types.BaseName(type) == "uniqueidentifier")
					column.Append(" COLLATE NOCASE");
				definitions.Add(column.ToString());
			}
			return "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", definitions) + ")";
		}
	}
}
