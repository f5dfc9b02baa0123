// Stand-in for SQL Server: splits T-SQL text into tokens (part of the SQLite-backed stand-in, see Batch.cs).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
	internal enum TokenKind { Word, Quoted, Variable, Number, String, Symbol }

	/// <summary>One T-SQL token. For Quoted and String tokens, Value is the unescaped content.</summary>
	internal sealed class Token
	{
		public TokenKind Kind;
		public string Text;
		public string Value;
		public bool Unicode;
		public bool SpaceBefore;

		/// <summary>True for a bare word equal (ignoring case) to the given keyword.</summary>
		public bool Is(string word)
		{
			return Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsSymbol(string symbol)
		{
			return Kind == TokenKind.Symbol && Text == symbol;
		}

		/// <summary>A name: a word or a [bracketed] / "quoted" identifier.</summary>
		public bool IsName { get { return Kind == TokenKind.Word || Kind == TokenKind.Quoted; } }

		/// <summary>The name without brackets or quotes.</summary>
		public string Name { get { return Kind == TokenKind.Quoted ? Value : Text; } }

		public override string ToString() { return Text; }
	}

	internal static class Tokenizer
	{
		public static List<Token> Tokenize(string sql)
		{
			List<Token> tokens = new List<Token>();
			int i = 0;
			bool space = false;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
				if (c == '-' && At(sql, i + 1) == '-')
				{
					while (i < sql.Length && sql[i] != '\n') i++;
					space = true;
					continue;
				}
				Token token = new Token { SpaceBefore = space };
				space = false;
				int start = i;
				if (c == '\'' || ((c == 'N' || c == 'n') && At(sql, i + 1) == '\''))
				{
					token.Kind = TokenKind.String;
					token.Unicode = c != '\'';
					if (c != '\'') i++;
					token.Value = ReadDelimited(sql, ref i, '\'', '\'');
				}
				else if (c == '[')
				{
					token.Kind = TokenKind.Quoted;
					token.Value = ReadDelimited(sql, ref i, '[', ']');
				}
				else if (c == '"')
				{
					token.Kind = TokenKind.Quoted;
					token.Value = ReadDelimited(sql, ref i, '"', '"');
				}
				else if (c == '@')
				{
					token.Kind = TokenKind.Variable;
					i++;
					while (i < sql.Length && IsWordChar(sql[i])) i++;
				}
				else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(sql, i + 1))))
				{
					// A 0x binary constant splits into the number 0 followed by a word, where SQL
					// Server reads it as one varbinary value.
					token.Kind = TokenKind.Number;
					while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
					if ((At(sql, i) == 'e' || At(sql, i) == 'E') && (char.IsDigit(At(sql, i + 1)) || ((At(sql, i + 1) == '-' || At(sql, i + 1) == '+') && char.IsDigit(At(sql, i + 2)))))
					{
						i += 2;
						while (i < sql.Length && char.IsDigit(sql[i])) i++;
					}
				}
				else if (char.IsLetter(c) || c == '_' || c == '#')
				{
					token.Kind = TokenKind.Word;
					while (i < sql.Length && IsWordChar(sql[i])) i++;
				}
				else
				{
					token.Kind = TokenKind.Symbol;
					string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
					i += two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" ? 2 : 1;
				}
				token.Text = sql.Substring(start, i - start);
				tokens.Add(token);
			}
			return tokens;
		}

		private static char At(string s, int i)
		{
			return i < s.Length ? s[i] : '\0';
		}

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';
		}

		private static string ReadDelimited(string sql, ref int i, char open, char close)
		{
			StringBuilder value = new StringBuilder();
			i++;
			while (true)
			{
				if (i >= sql.Length)
					throw new SqlServerException("Unclosed quotation mark after the character string '" + value + "'.");
				if (sql[i] == close)
				{
					if (At(sql, i + 1) == close) { value.Append(close); i += 2; continue; }
					i++;
					return value.ToString();
				}
				value.Append(sql[i++]);
			}
		}

		/// <summary>The index of the ")" matching the "(" at index open.</summary>
		public static int MatchParen(List<Token> tokens, int open, int end)
		{
			int depth = 0;
			for (int i = open; i < end; i++)
			{
				if (tokens[i].IsSymbol("(")) depth++;
				else if (tokens[i].IsSymbol(")") && --depth == 0) return i;
			}
			throw new SqlServerException("Incorrect syntax: missing ')'.");
		}
	}
}
