// Stand-in for SQL Server's sqlcmd: runs a GO-separated T-SQL script against a database file (created if missing),
// printing PRINT messages and result sets; on an error it prints it and exits with code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: SqlServer.exe <database-file> <script.sql>");
				return 2;
			}
			Batch.Print = Console.WriteLine;
			List<string> batches = new List<string>();
			StringBuilder batch = new StringBuilder();
			int line = 0, batchLine = 1;
			List<int> batchLines = new List<int>();
			foreach (string text in File.ReadAllLines(args[1]))
			{
				line++;
				// A GO with a repeat count does not match and stays inside the batch, unlike
				// sqlcmd, which runs the batch that many times.
				if (Regex.IsMatch(text, @"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase))
				{
					batches.Add(batch.ToString());
					batchLines.Add(batchLine);
					batch.Clear();
					batchLine = line + 1;
					continue;
				}
				batch.AppendLine(text);
			}
			batches.Add(batch.ToString());
			batchLines.Add(batchLine);

			using (SqlServerConnection connection = new SqlServerConnection("Data Source=" + args[0]))
			{
				connection.Open();
				for (int i = 0; i < batches.Count; i++)
				{
					if (batches[i].Trim().Length == 0)
						continue;
					try
					{
						using (SqlServerCommand command = (SqlServerCommand)connection.CreateCommand())
						{
							command.CommandText = batches[i];
							using (SqlServerDataReader reader = (SqlServerDataReader)command.ExecuteReader())
							{
								do
								{
									if (reader.FieldCount == 0)
										continue;
									string[] names = new string[reader.FieldCount];
									for (int c = 0; c < names.Length; c++)
										names[c] = reader.GetName(c) + ":" + reader.GetDataTypeName(c);
									Console.WriteLine(string.Join("\t", names));
									while (reader.Read())
									{
										string[] values = new string[reader.FieldCount];
										for (int c = 0; c < values.Length; c++)
											values[c] = reader.IsDBNull(c) ? "NULL" : Convert.ToString(reader.GetValue(c), System.Globalization.CultureInfo.InvariantCulture);
										Console.WriteLine(string.Join("\t", values));
									}
								} while (reader.NextResult());
								if (reader.RecordsAffected >= 0)
									Console.WriteLine("(" + reader.RecordsAffected + " rows affected)");
							}
						}
					}
					catch (Exception e)
					{
						Console.Error.WriteLine(args[1] + ": batch at line " + batchLines[i] + ": " + e.Message);
						// This stops at the first failing batch, whereas sqlcmd without -b goes on
						// with the next one.
						return 1;
					}
				}
			}
			return 0;
		}
	}
}
