// Stand-in for SQL Server: keeps the declared T-SQL type of every table column in a side table of the SQLite file
// (sqlserver_columns), so that values come back with the CLR types SQL Server would give.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace SqlServer
{
	internal sealed class Schema
	{
		private readonly Dictionary<string, List<KeyValuePair<string, string>>> tables =
			new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Reads the side table (creating it in a new file).</summary>
		public static Schema Load(SqliteConnection connection)
		{
			Schema schema = new Schema();
			using (SqliteCommand command = new SqliteCommand("CREATE TABLE IF NOT EXISTS sqlserver_columns (TableName TEXT COLLATE NOCASE, Ordinal INTEGER, ColumnName TEXT, TypeName TEXT)", connection))
				command.ExecuteNonQuery();
			using (SqliteCommand command = new SqliteCommand("SELECT TableName, ColumnName, TypeName FROM sqlserver_columns ORDER BY TableName, Ordinal", connection))
			using (SqliteDataReader reader = command.ExecuteReader())
				while (reader.Read())
					schema.Add(reader.GetString(0), reader.GetString(1), reader.GetString(2));
			return schema;
		}

		private void Add(string table, string column, string type)
		{
			List<KeyValuePair<string, string>> columns;
			if (!tables.TryGetValue(table, out columns))
				tables.Add(table, columns = new List<KeyValuePair<string, string>>());
			columns.Add(new KeyValuePair<string, string>(column, type));
		}

		/// <summary>The columns of a table (name, T-SQL type) in order, or null for an unknown table.</summary>
		public List<KeyValuePair<string, string>> Columns(string table)
		{
			List<KeyValuePair<string, string>> columns;
			return tables.TryGetValue(table, out columns) ? columns : null;
		}

		public string TypeOf(string table, string column)
		{
			List<KeyValuePair<string, string>> columns = Columns(table);
			if (columns != null)
				foreach (KeyValuePair<string, string> entry in columns)
					if (entry.Key.Equals(column, StringComparison.OrdinalIgnoreCase))
						return entry.Value;
			return null;
		}

		/// <summary>Records a new table's columns.</summary>
		public void Define(SqliteConnection connection, string table, List<KeyValuePair<string, string>> columns)
		{
			tables.Remove(table);
			for (int i = 0; i < columns.Count; i++)
			{
				Add(table, columns[i].Key, columns[i].Value);
				using (SqliteCommand command = new SqliteCommand("INSERT INTO sqlserver_columns (TableName, Ordinal, ColumnName, TypeName) VALUES (@t, @o, @c, @y)", connection))
				{
					command.Parameters.Add(new SqliteParameter("@t", table));
					command.Parameters.Add(new SqliteParameter("@o", (long)i));
					command.Parameters.Add(new SqliteParameter("@c", columns[i].Key));
					command.Parameters.Add(new SqliteParameter("@y", columns[i].Value));
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
