// Stand-in for SQL Server: splits a T-SQL batch into statements (statements need no ";" between them).
using System;
using System.Collections.Generic;

namespace SqlServer
{
	/// <summary>
	/// There is no kind for CONTINUE or RETURN, so batches using them stop with a syntax error
	/// here, while SQL Server runs them.
	/// </summary>
	internal enum StatementKind { Sql, Block, If, While, Break, Declare, Set, Print, Exec }

	internal sealed class Declaration
	{
		public string Name;
		public string Type;
	}

	/// <summary>A parsed statement. Tokens: the SQL statement, the IF/WHILE condition, or what follows SET/PRINT/EXEC.</summary>
	internal sealed class Statement
	{
		public StatementKind Kind;
		public List<Token> Tokens;
		public List<Statement> Body;
		public Statement Then;
		public Statement Else;
		public List<Declaration> Declarations;
	}

	internal sealed class Parser
	{
		private static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "ELSE", "WHILE", "BEGIN", "END", "PRINT", "EXEC",
			"BREAK", "CREATE"
		};

		private readonly List<Token> tokens;
		private int pos;

		public Parser(List<Token> tokens)
		{
			this.tokens = tokens;
		}

		public List<Statement> ParseAll()
		{
			List<Statement> statements = new List<Statement>();
			while (SkipSemicolons() < tokens.Count)
				statements.Add(ParseStatement());
			return statements;
		}

		private int SkipSemicolons()
		{
			while (pos < tokens.Count && tokens[pos].IsSymbol(";"))
				pos++;
			return pos;
		}

		private Token Peek(int offset = 0)
		{
			return pos + offset < tokens.Count ? tokens[pos + offset] : null;
		}

		private Exception Error()
		{
			return new SqlServerException("Incorrect syntax near '" + (pos < tokens.Count ? tokens[pos].Text : "end of batch") + "'.");
		}

		private Statement ParseStatement()
		{
			SkipSemicolons();
			Token token = Peek();
			if (token == null)
				throw Error();
			if (token.Is("BEGIN"))
			{
				pos++;
				Statement block = new Statement { Kind = StatementKind.Block, Body = new List<Statement>() };
				while (SkipSemicolons() < tokens.Count && !tokens[pos].Is("END"))
					block.Body.Add(ParseStatement());
				if (pos >= tokens.Count)
					throw Error();
				pos++;
				return block;
			}
			if (token.Is("IF") || token.Is("WHILE"))
			{
				pos++;
				Statement statement = new Statement { Kind = token.Is("IF") ? StatementKind.If : StatementKind.While };
				statement.Tokens = ReadExpression();
				statement.Then = ParseStatement();
				if (statement.Kind == StatementKind.If)
				{
					int save = pos;
					if (SkipSemicolons() < tokens.Count && tokens[pos].Is("ELSE"))
					{
						pos++;
						statement.Else = ParseStatement();
					}
					else
						pos = save;
				}
				return statement;
			}
			if (token.Is("BREAK")) { pos++; return new Statement { Kind = StatementKind.Break }; }
			// Only names and types are read, so DECLARE @n int = 0 ends in a syntax error at the
			// "=", though SQL Server accepts an initial value there.
			if (token.Is("DECLARE")) return ParseDeclare();
			if (token.Is("SET")) return Simple(StatementKind.Set);
			if (token.Is("PRINT")) return Simple(StatementKind.Print);
			// Only the short keyword is recognised. EXECUTE, which SQL Server also accepts, gives
			// a syntax error in this stub.
			if (token.Is("EXEC")) return Simple(StatementKind.Exec);
			// Statements starting with other keywords SQL Server accepts, such as WITH, MERGE or
			// TRUNCATE, fall through to the syntax error below.
			if (token.Is("SELECT") || token.Is("INSERT") || token.Is("UPDATE") || token.Is("DELETE") || token.Is("CREATE"))
				return new Statement { Kind = StatementKind.Sql, Tokens = ReadSql() };
			throw Error();
		}

		private Statement Simple(StatementKind kind)
		{
			pos++;
			return new Statement { Kind = kind, Tokens = ReadExpression() };
		}

		private Statement ParseDeclare()
		{
			pos++;
			Statement statement = new Statement { Kind = StatementKind.Declare, Declarations = new List<Declaration>() };
			while (true)
			{
				Token name = Peek();
				if (name == null || name.Kind != TokenKind.Variable)
					throw Error();
				pos++;
				Declaration declaration = new Declaration { Name = name.Text };
				declaration.Type = ReadType(tokens, ref pos);
				statement.Declarations.Add(declaration);
				if (Peek() == null || !Peek().IsSymbol(","))
					return statement;
				pos++;
			}
		}

		/// <summary>Reads a T-SQL type name such as int, varchar(50), decimal(18, 2) or nvarchar(max), lower-cased.</summary>
		public static string ReadType(List<Token> tokens, ref int index)
		{
			if (index >= tokens.Count || !tokens[index].IsName)
				throw new SqlServerException("Incorrect syntax: a type name is expected.");
			string type = tokens[index++].Name.ToLowerInvariant();
			if (index < tokens.Count && tokens[index].IsSymbol("("))
			{
				int close = Tokenizer.MatchParen(tokens, index, tokens.Count);
				type += "(";
				for (int i = index + 1; i < close; i++)
					type += tokens[i].Text.ToLowerInvariant();
				type += ")";
				index = close + 1;
			}
			return type;
		}

		/// <summary>
		/// Reads up to the start of the next statement (a statement keyword outside parentheses and CASE), ";" or
		/// the end.
		/// </summary>
		private List<Token> ReadExpression()
		{
			int start = pos;
			int depth = 0, cases = 0;
			for (; pos < tokens.Count; pos++)
			{
				Token token = tokens[pos];
				if (token.IsSymbol("(")) depth++;
				else if (token.IsSymbol(")")) depth--;
				else if (depth == 0)
				{
					if (token.Is("CASE")) cases++;
					else if (token.Is("END") && cases > 0) cases--;
					else if (cases == 0 && (token.IsSymbol(";") || IsStatementStart(pos)))
						break;
				}
			}
			return tokens.GetRange(start, pos - start);
		}

		private bool IsStatementStart(int index)
		{
			Token token = tokens[index];
			return token.Kind == TokenKind.Word && StatementStarts.Contains(token.Text);
		}

		/// <summary>Reads one SQL statement: up to the next statement keyword, keeping UNION SELECT and UPDATE ... SET.</summary>
		private List<Token> ReadSql()
		{
			int start = pos;
			Token first = tokens[pos++];
			bool allowSet = first.Is("UPDATE");
			int depth = 0, cases = 0;
			for (; pos < tokens.Count; pos++)
			{
				Token token = tokens[pos];
				if (token.IsSymbol("(")) { depth++; continue; }
				if (token.IsSymbol(")")) { depth--; continue; }
				if (depth > 0) continue;
				if (token.Is("CASE")) { cases++; continue; }
				if (token.Is("END") && cases > 0) { cases--; continue; }
				if (cases > 0) continue;
				if (token.IsSymbol(";")) break;
				if (!IsStatementStart(pos)) continue;
				Token previous = tokens[pos - 1];
				if (token.Is("SELECT") && previous.Is("UNION"))
					continue;
				if (token.Is("SET") && allowSet) { allowSet = false; continue; }
				break;
			}
			return tokens.GetRange(start, pos - start);
		}

		/// <summary>Splits tokens [start, end) at commas outside parentheses (end -1: to the last token).</summary>
		public static List<List<Token>> SplitCommas(List<Token> tokens, int start, int end)
		{
			if (end < 0) end = tokens.Count;
			List<List<Token>> parts = new List<List<Token>>();
			int depth = 0, from = start;
			for (int i = start; i < end; i++)
			{
				if (tokens[i].IsSymbol("(")) depth++;
				else if (tokens[i].IsSymbol(")")) depth--;
				else if (depth == 0 && tokens[i].IsSymbol(","))
				{
					parts.Add(tokens.GetRange(from, i - from));
					from = i + 1;
				}
			}
			if (end > from)
				parts.Add(tokens.GetRange(from, end - from));
			return parts;
		}
	}
}
