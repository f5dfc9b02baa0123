// Stand-in for SQL Server: runs one T-SQL batch on the SQLite file underneath a SqlServerConnection.
// Accepted: DECLARE, SET @variable, SELECT @v = ..., IF/ELSE, IF EXISTS, BEGIN/END, WHILE/BREAK, PRINT,
// EXEC sp_executesql @sql [, parameter list, values] for dynamic SQL, and the statements SELECT/INSERT/UPDATE/DELETE/
// CREATE TABLE, which Translator turns into SQLite SQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServer
{
	/// <summary>A column of a result set, with its T-SQL type and the CLR type SQL Server gives for it.</summary>
	internal sealed class Column
	{
		public string Name;
		public string TypeName;
		public Type ClrType;
	}

	internal sealed class ResultSet
	{
		public List<Column> Columns = new List<Column>();
		public List<object[]> Rows = new List<object[]>();
	}

	/// <summary>What a batch gave back: its result sets and the rows its DML statements affected (-1 if none ran).</summary>
	internal sealed class BatchResult
	{
		public List<ResultSet> ResultSets = new List<ResultSet>();
		public int RecordsAffected = -1;
	}

	/// <summary>A T-SQL variable (or command parameter) with its declared type.</summary>
	internal sealed class Variable
	{
		public string Name;
		public string Type;
		public object Value = DBNull.Value;
	}

	internal sealed class Scope
	{
		public readonly Dictionary<string, Variable> Variables = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);

		public Variable Find(string name)
		{
			Variable variable;
			return Variables.TryGetValue(name.TrimStart('@'), out variable) ? variable : null;
		}

		public Variable Get(string name)
		{
			Variable variable = Find(name);
			if (variable == null)
				throw new SqlServerException("Must declare the scalar variable \"" + name + "\".");
			return variable;
		}

		public void Declare(string name, string type, object value)
		{
			name = name.TrimStart('@');
			if (Variables.ContainsKey(name))
				throw new SqlServerException("The variable name '@" + name + "' has already been declared.");
			Variable variable = new Variable { Name = name, Type = type };
			variable.Value = Types.Convert(value, type);
			Variables.Add(name, variable);
		}
	}

	internal enum Flow { Next, Break }

	/// <summary>Runs a batch: parses it into statements and carries them out one by one.</summary>
	internal sealed class Batch
	{
		/// <summary>Where PRINT messages go (the runner prints them; the provider drops them).</summary>
		public static Action<string> Print;

		private readonly SqlServerConnection connection;
		private readonly SqlServerParameterCollection parameters;
		private readonly BatchResult result = new BatchResult();

		public Batch(SqlServerConnection connection, SqlServerParameterCollection parameters)
		{
			this.connection = connection;
			this.parameters = parameters;
		}

		public BatchResult Run(string sql)
		{
			Scope scope = new Scope();
			foreach (SqlServerParameter parameter in parameters)
			{
				string type = Types.FromDbType(parameter.DbType);
				scope.Declare(parameter.ParameterName, type, parameter.Direction == ParameterDirection.Output ? DBNull.Value : parameter.Value);
			}
			try
			{
				RunText(sql, scope);
			}
			catch (SqliteException e)
			{
				// Mono.Data.Sqlite's message is "SQLite error\n<what went wrong>".
				int newline = e.Message.IndexOf('\n');
				throw new SqlServerException(newline < 0 ? e.Message : e.Message.Substring(newline + 1), e);
			}
			foreach (SqlServerParameter parameter in parameters)
				if (parameter.Direction != ParameterDirection.Input)
					parameter.Value = scope.Get(parameter.ParameterName).Value;
			return result;
		}

		private void RunText(string sql, Scope scope)
		{
			List<Token> tokens = Tokenizer.Tokenize(sql);
			Parser parser = new Parser(tokens);
			List<Statement> statements = parser.ParseAll();
			// As in SQL Server, a variable exists (NULL) from the start of the batch wherever its DECLARE is.
			foreach (Statement statement in statements)
				Hoist(statement, scope);
			foreach (Statement statement in statements)
				Execute(statement, scope);
		}

		#region Statements

		private static void Hoist(Statement statement, Scope scope)
		{
			if (statement == null)
				return;
			if (statement.Kind == StatementKind.Declare)
				foreach (Declaration declaration in statement.Declarations)
					scope.Declare(declaration.Name, declaration.Type, DBNull.Value);
			if (statement.Body != null)
				foreach (Statement inner in statement.Body)
					Hoist(inner, scope);
			Hoist(statement.Then, scope);
			Hoist(statement.Else, scope);
		}

		private Flow Execute(Statement statement, Scope scope)
		{
			switch (statement.Kind)
			{
				case StatementKind.Block:
					foreach (Statement inner in statement.Body)
					{
						Flow flow = Execute(inner, scope);
						if (flow != Flow.Next)
							return flow;
					}
					return Flow.Next;
				case StatementKind.If:
					if (Condition(statement.Tokens, scope))
						return Execute(statement.Then, scope);
					return statement.Else == null ? Flow.Next : Execute(statement.Else, scope);
				case StatementKind.While:
					while (Condition(statement.Tokens, scope))
					{
						if (Execute(statement.Then, scope) == Flow.Break)
							break;
					}
					return Flow.Next;
				case StatementKind.Break: return Flow.Break;
				case StatementKind.Declare:
					return Flow.Next;
				case StatementKind.Set:
					Set(statement.Tokens, scope);
					return Flow.Next;
				case StatementKind.Print:
					object message = Evaluate(statement.Tokens, scope);
					if (Print != null)
						Print(Types.ToText(message));
					return Flow.Next;
				case StatementKind.Exec:
					Exec(statement.Tokens, scope);
					return Flow.Next;
				default:
					Sql(statement.Tokens, scope);
					return Flow.Next;
			}
		}

		private void Set(List<Token> tokens, Scope scope)
		{
			// Only SET @variable = expression is accepted; any other SET form that reaches here
			// throws, whereas SQL Server also accepts session options such as SET NOCOUNT ON.
			if (tokens.Count < 3 || tokens[0].Kind != TokenKind.Variable || !tokens[1].IsSymbol("="))
				throw new SqlServerException("Incorrect syntax near 'SET'.");
			Variable variable = scope.Get(tokens[0].Text);
			variable.Value = Types.Convert(Evaluate(tokens.GetRange(2, tokens.Count - 2), scope), variable.Type);
		}

		/// <summary>
		/// EXEC sp_executesql @stmt [, N'@p type, ...', value, ...]: runs the text as a batch of its own, whose only
		/// variables are the listed parameters with the values that follow.
		/// </summary>
		private void Exec(List<Token> tokens, Scope scope)
		{
			// Any EXEC other than sp_executesql throws here, whereas SQL Server would run the
			// named stored procedure; this stub keeps none, so callers must send T-SQL text rather
			// than procedure calls.
			if (tokens.Count < 2 || !tokens[0].Is("sp_executesql"))
				throw new SqlServerException("The SQL Server stand-in keeps no stored procedures: EXEC " + (tokens.Count > 0 ? tokens[0].Text : "") + ".");
			List<List<Token>> arguments = Parser.SplitCommas(tokens, 1, -1);
			Scope inner = new Scope();
			if (arguments.Count > 1)
			{
				List<Declaration> declarations = new Parser(Tokenizer.Tokenize("DECLARE " + Types.ToText(Evaluate(arguments[1], scope)))).ParseAll()[0].Declarations;
				for (int i = 0; i < declarations.Count; i++)
					inner.Declare(declarations[i].Name, declarations[i].Type, Evaluate(arguments[i + 2], scope));
			}
			RunText(Types.ToText(Evaluate(arguments[0], scope)), inner);
		}

		/// <summary>SELECT/INSERT/UPDATE/DELETE/CREATE: translated to SQLite and run there.</summary>
		private void Sql(List<Token> tokens, Scope scope)
		{
			Token first = tokens[0];
			if (first.Is("SELECT") && Translator.IsAssignmentSelect(tokens))
			{
				AssignmentSelect(tokens, scope);
				return;
			}
			if (first.Is("CREATE") && tokens.Count > 1 && tokens[1].Is("TABLE"))
			{
				CreateTable(tokens, scope);
				return;
			}
			if (first.Is("SELECT"))
			{
				Select(tokens, scope);
				return;
			}
			int affected = NonQuery(Translator.Translate(tokens, scope), scope);
			if (first.Is("INSERT") || first.Is("UPDATE") || first.Is("DELETE"))
				result.RecordsAffected = Math.Max(result.RecordsAffected, 0) + affected;
		}

		private void CreateTable(List<Token> tokens, Scope scope)
		{
			List<KeyValuePair<string, string>> columns;
			string table;
			string sql = Translator.CreateTable(tokens, scope, out table, out columns);
			NonQuery(sql, scope);
			connection.Schema.Define(connection.Sqlite, table, columns);
		}

		private void AssignmentSelect(List<Token> tokens, Scope scope)
		{
			List<Variable> targets;
			List<Token> select = Translator.StripAssignments(tokens, scope, out targets);
			object[] last = null;
			using (SqliteCommand command = Command(Translator.Translate(select, scope), scope))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					last = new object[reader.FieldCount];
					reader.GetValues(last);
				}
			}
			if (last != null)
				for (int i = 0; i < targets.Count; i++)
					targets[i].Value = Types.Convert(last[i], targets[i].Type);
		}

		private void Select(List<Token> tokens, Scope scope)
		{
			string sql = Translator.Translate(tokens, scope);
			ResultSet set;
			try
			{
				set = Query(sql, scope);
			}
			catch (SqliteException e)
			{
				// SQL Server binds an ORDER BY name to the select list first; SQLite may find it ambiguous among the tables.
				string wrapped = e.Message.Contains("ambiguous column name") ? Translator.WrapOrderBy(tokens, scope) : null;
				if (wrapped == null)
					throw;
				set = Query(wrapped, scope);
			}
			Typing.Apply(set, tokens, scope, connection.Schema);
			result.ResultSets.Add(set);
		}

		#endregion

		#region SQLite

		private SqliteCommand Command(string sql, Scope scope)
		{
			SqliteCommand command = new SqliteCommand(sql, connection.Sqlite);
			foreach (string name in Translator.ParameterNames(sql))
				command.Parameters.Add(new SqliteParameter(name, Types.ToSqlite(scope.Get(name).Value)));
			return command;
		}

		private int NonQuery(string sql, Scope scope)
		{
			using (SqliteCommand command = Command(sql, scope))
				return command.ExecuteNonQuery();
		}

		/// <summary>Runs a query, keeping the raw values (typed later by Typing.Apply).</summary>
		private ResultSet Query(string sql, Scope scope)
		{
			ResultSet set = new ResultSet();
			using (SqliteCommand command = Command(sql, scope))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				for (int i = 0; i < reader.FieldCount; i++)
					set.Columns.Add(new Column { Name = reader.GetName(i) });
				Typing.Origins(set, reader);
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					for (int i = 0; i < row.Length; i++)
						row[i] = reader.GetValue(i);
					set.Rows.Add(row);
				}
			}
			return set;
		}

		/// <summary>The value of a T-SQL expression, computed by SQLite.</summary>
		private object Evaluate(List<Token> expression, Scope scope)
		{
			List<Token> select = new List<Token>();
			select.Add(new Token { Kind = TokenKind.Word, Text = "SELECT" });
			select.AddRange(expression);
			string sql = Translator.Translate(select, scope);
			using (SqliteCommand command = Command(sql, scope))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				if (!reader.Read())
					return DBNull.Value;
				object value = reader.GetValue(0);
				string type = Typing.TypeOf(expression, 0, expression.Count, scope, connection.Schema);
				return type == null ? value : Types.Convert(value, type);
			}
		}

		private bool Condition(List<Token> condition, Scope scope)
		{
			List<Token> expression = new List<Token>();
			expression.Add(new Token { Kind = TokenKind.Word, Text = "CASE" });
			expression.Add(new Token { Kind = TokenKind.Word, Text = "WHEN", SpaceBefore = true });
			expression.Add(new Token { Kind = TokenKind.Symbol, Text = "(", SpaceBefore = true });
			expression.AddRange(condition);
			expression.Add(new Token { Kind = TokenKind.Symbol, Text = ")" });
			expression.Add(new Token { Kind = TokenKind.Word, Text = "THEN", SpaceBefore = true });
			expression.Add(new Token { Kind = TokenKind.Number, Text = "1", SpaceBefore = true });
			expression.Add(new Token { Kind = TokenKind.Word, Text = "ELSE", SpaceBefore = true });
			expression.Add(new Token { Kind = TokenKind.Number, Text = "0", SpaceBefore = true });
			expression.Add(new Token { Kind = TokenKind.Word, Text = "END", SpaceBefore = true });
			object value = Evaluate(expression, scope);
			return Convert.ToInt64(value, CultureInfo.InvariantCulture) == 1;
		}

		#endregion
	}
}
