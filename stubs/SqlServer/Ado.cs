// Stand-in for SQL Server and its ADO.NET client (SqlConnection, SqlCommand, ...): the application's T-SQL
// batches run on an SQLite file through Mono.Data.Sqlite (see Batch.cs for the T-SQL this stand-in accepts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
	/// <summary>Creates the stand-in's ADO.NET objects.</summary>
	public sealed class SqlServerFactory : DbProviderFactory
	{
		public static readonly SqlServerFactory Instance = new SqlServerFactory();

		private SqlServerFactory() { }

		public override DbConnection CreateConnection() { return new SqlServerConnection(); }
		public override DbCommand CreateCommand() { return new SqlServerCommand(); }
		public override DbParameter CreateParameter() { return new SqlServerParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
	}

	/// <summary>An error raised by a T-SQL batch.</summary>
	public class SqlServerException : DbException
	{
		public SqlServerException(string message) : base(message) { }
		public SqlServerException(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>A connection to a database file; connection string "Data Source=&lt;path&gt;" (other keys are ignored).</summary>
	public sealed class SqlServerConnection : DbConnection
	{
		private string connectionString = "";
		private SqliteConnection sqlite;

		public SqlServerConnection() { }
		public SqlServerConnection(string connectionString) { ConnectionString = connectionString; }

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? ""; }
		}

		public override string DataSource
		{
			get
			{
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = connectionString;
				object path;
				return builder.TryGetValue("Data Source", out path) ? (string)path : "";
			}
		}

		public override string Database { get { return System.IO.Path.GetFileNameWithoutExtension(DataSource); } }
		/// <summary>
		/// Reports a fixed "10.00" for any file opened, unlike SqlConnection, which returns the
		/// connected server's actual version.
		/// </summary>
		public override string ServerVersion { get { return "10.00"; } }
		public override ConnectionState State { get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

		/// <summary>The open SQLite connection underneath.</summary>
		internal SqliteConnection Sqlite { get { return sqlite; } }

		/// <summary>The declared T-SQL type of each column, per table (kept in the file's side table).</summary>
		internal Schema Schema { get; private set; }

		public override void Open()
		{
			if (sqlite != null)
				throw new InvalidOperationException("The connection is already open.");
			SqliteConnection connection = new SqliteConnection("Data Source=" + DataSource + ";Default Timeout=30");
			connection.Open();
			sqlite = connection;
			Schema = Schema.Load(connection);
		}

		public override void Close()
		{
			if (sqlite == null)
				return;
			sqlite.Dispose();
			sqlite = null;
		}

		/// <summary>
		/// Always throws here, whereas SqlConnection.ChangeDatabase switches the connection to the
		/// named database.
		/// </summary>
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		/// <summary>
		/// Transactions are not supported in this stub: BeginTransaction always throws, while
		/// SqlConnection starts a server transaction.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }

		protected override DbCommand CreateDbCommand()
		{
			SqlServerCommand command = new SqlServerCommand();
			command.Connection = this;
			return command;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}

	/// <summary>A T-SQL batch with its parameters (text mode only: the stand-in keeps no stored procedures).</summary>
	public sealed class SqlServerCommand : DbCommand
	{
		private readonly SqlServerParameterCollection parameters = new SqlServerParameterCollection();

		public SqlServerCommand() { CommandType = CommandType.Text; CommandText = ""; }

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbConnection DbConnection { get; set; }
		protected override DbTransaction DbTransaction { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		/// <summary>
		/// Cancel and Prepare do nothing here, while SqlCommand can cancel a running command and
		/// prepare one on the server.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new SqlServerParameter(); }

		/// <summary>Runs the whole batch; its result sets are kept for the reader.</summary>
		private BatchResult Run()
		{
			SqlServerConnection connection = DbConnection as SqlServerConnection;
			if (connection == null || connection.State != ConnectionState.Open)
				throw new InvalidOperationException("The command needs an open connection.");
			if (CommandType != CommandType.Text)
				throw new NotSupportedException("The SQL Server stand-in keeps no stored procedures; send the T-SQL text (" + CommandText + ").");
			return new Batch(connection, parameters).Run(CommandText);
		}

		public override int ExecuteNonQuery()
		{
			return Run().RecordsAffected;
		}

		public override object ExecuteScalar()
		{
			BatchResult result = Run();
			if (result.ResultSets.Count == 0 || result.ResultSets[0].Rows.Count == 0)
				return null;
			return result.ResultSets[0].Rows[0][0];
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			BatchResult result = Run();
			// The whole batch runs and all of its rows are held in memory before the reader is
			// returned, unlike SqlDataReader, which streams rows from the server as Read is
			// called.
			return new SqlServerDataReader(result, (behavior & CommandBehavior.CloseConnection) != 0 ? DbConnection : null);
		}
	}

	/// <summary>A named parameter of a command; output parameters get the variable's final value.</summary>
	public sealed class SqlServerParameter : DbParameter
	{
		private DbType dbType = DbType.String;
		private string parameterName = "";

		public override DbType DbType { get { return dbType; } set { dbType = value; } }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get { return parameterName; } set { parameterName = value ?? ""; } }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; } = "";
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { dbType = DbType.String; }
	}

	/// <summary>The parameters of a command, found by name with or without the leading @, ignoring case.</summary>
	public sealed class SqlServerParameterCollection : DbParameterCollection
	{
		private readonly List<SqlServerParameter> items = new List<SqlServerParameter>();

		private static string Bare(string name)
		{
			return (name ?? "").TrimStart('@');
		}

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }

		public override int Add(object value) { items.Add((SqlServerParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object value in values) Add(value); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((SqlServerParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((SqlServerParameter)value); }

		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => string.Equals(Bare(p.ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase));
		}

		public override void Insert(int index, object value) { items.Insert(index, (SqlServerParameter)value); }
		public override void Remove(object value) { items.Remove((SqlServerParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOfExisting(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[IndexOfExisting(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlServerParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOfExisting(parameterName)] = (SqlServerParameter)value; }

		private int IndexOfExisting(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0)
				throw new IndexOutOfRangeException("The command has no parameter " + parameterName + ".");
			return index;
		}
	}

	/// <summary>Fills DataSets from the stand-in's commands.</summary>
	public sealed class SqlServerDataAdapter : DbDataAdapter
	{
	}

	/// <summary>Reads the result sets of a batch (already run), with the CLR types SQL Server gives.</summary>
	public sealed class SqlServerDataReader : DbDataReader
	{
		private readonly BatchResult result;
		private readonly DbConnection closeConnection;
		private int resultIndex;
		private int rowIndex = -1;
		private bool closed;

		internal SqlServerDataReader(BatchResult result, DbConnection closeConnection)
		{
			this.result = result;
			this.closeConnection = closeConnection;
		}

		private ResultSet Current
		{
			get
			{
				if (closed)
					throw new InvalidOperationException("The reader is closed.");
				return resultIndex < result.ResultSets.Count ? result.ResultSets[resultIndex] : null;
			}
		}

		private object[] Row
		{
			get
			{
				ResultSet current = Current;
				if (current == null || rowIndex < 0 || rowIndex >= current.Rows.Count)
					throw new InvalidOperationException("No row is current.");
				return current.Rows[rowIndex];
			}
		}

		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return Current == null ? 0 : Current.Columns.Count; } }
		public override bool HasRows { get { return Current != null && Current.Rows.Count > 0; } }
		public override bool IsClosed { get { return closed; } }
		public override int RecordsAffected { get { return result.RecordsAffected; } }

		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override bool Read()
		{
			ResultSet current = Current;
			if (current == null || rowIndex >= current.Rows.Count)
				return false;
			rowIndex++;
			return rowIndex < current.Rows.Count;
		}

		public override bool NextResult()
		{
			if (Current == null)
				return false;
			resultIndex++;
			rowIndex = -1;
			return Current != null;
		}

		public override void Close()
		{
			if (closed)
				return;
			closed = true;
			if (closeConnection != null)
				closeConnection.Close();
		}

		public override string GetName(int ordinal) { return Current.Columns[ordinal].Name; }
		public override Type GetFieldType(int ordinal) { return Current.Columns[ordinal].ClrType; }
		public override string GetDataTypeName(int ordinal) { return Current.Columns[ordinal].TypeName; }

		public override int GetOrdinal(string name)
		{
			List<Column> columns = Current.Columns;
			for (int i = 0; i < columns.Count; i++)
				if (columns[i].Name == name)
					return i;
			for (int i = 0; i < columns.Count; i++)
				if (string.Equals(columns[i].Name, name, StringComparison.OrdinalIgnoreCase))
					return i;
			throw new IndexOutOfRangeException(name);
		}

		public override object GetValue(int ordinal) { return Row[ordinal]; }

		public override int GetValues(object[] values)
		{
			object[] row = Row;
			int count = Math.Min(values.Length, row.Length);
			Array.Copy(row, values, count);
			return count;
		}

		public override bool IsDBNull(int ordinal) { return Row[ordinal] is DBNull; }
		public override bool GetBoolean(int ordinal) { return (bool)Row[ordinal]; }
		public override byte GetByte(int ordinal) { return (byte)Row[ordinal]; }
		public override char GetChar(int ordinal) { return ((string)Row[ordinal])[0]; }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)Row[ordinal]; }
		public override decimal GetDecimal(int ordinal) { return (decimal)Row[ordinal]; }
		public override double GetDouble(int ordinal) { return (double)Row[ordinal]; }
		public override float GetFloat(int ordinal) { return (float)Row[ordinal]; }
		public override Guid GetGuid(int ordinal) { return (Guid)Row[ordinal]; }
		public override short GetInt16(int ordinal) { return (short)Row[ordinal]; }
		public override int GetInt32(int ordinal) { return (int)Row[ordinal]; }
		public override long GetInt64(int ordinal) { return (long)Row[ordinal]; }
		public override string GetString(int ordinal) { return (string)Row[ordinal]; }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			byte[] data = (byte[])Row[ordinal];
			if (buffer == null)
				return data.Length;
			int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			Array.Copy(data, dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string data = (string)Row[ordinal];
			if (buffer == null)
				return data.Length;
			int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }

		/// <summary>Describes the columns of the current result set (used by DataAdapter.Fill).</summary>
		public override DataTable GetSchemaTable()
		{
			ResultSet current = Current;
			if (current == null)
				return null;
			DataTable table = new DataTable("SchemaTable");
			table.Columns.Add("ColumnName", typeof(string));
			table.Columns.Add("ColumnOrdinal", typeof(int));
			table.Columns.Add("ColumnSize", typeof(int));
			table.Columns.Add("NumericPrecision", typeof(short));
			table.Columns.Add("NumericScale", typeof(short));
			table.Columns.Add("DataType", typeof(Type));
			table.Columns.Add("ProviderType", typeof(int));
			table.Columns.Add("IsLong", typeof(bool));
			table.Columns.Add("AllowDBNull", typeof(bool));
			table.Columns.Add("IsReadOnly", typeof(bool));
			table.Columns.Add("IsRowVersion", typeof(bool));
			table.Columns.Add("IsUnique", typeof(bool));
			table.Columns.Add("IsKey", typeof(bool));
			table.Columns.Add("IsAutoIncrement", typeof(bool));
			table.Columns.Add("IsHidden", typeof(bool));
			table.Columns.Add("IsExpression", typeof(bool));
			table.Columns.Add("IsAliased", typeof(bool));
			table.Columns.Add("BaseSchemaName", typeof(string));
			table.Columns.Add("BaseCatalogName", typeof(string));
			table.Columns.Add("BaseTableName", typeof(string));
			table.Columns.Add("BaseColumnName", typeof(string));
			table.Columns.Add("DataTypeName", typeof(string));
			for (int i = 0; i < current.Columns.Count; i++)
			{
				Column column = current.Columns[i];
				// Every column is reported with ColumnSize -1, AllowDBNull true and no key,
				// unique, base table or precision data. SqlDataReader fills these from the
				// server's metadata.
				table.Rows.Add(column.Name, i, -1, DBNull.Value, DBNull.Value, column.ClrType, 0, false, true, false, false,
					false, false, false, false, false, false, DBNull.Value, DBNull.Value, DBNull.Value, column.Name, column.TypeName);
			}
			return table;
		}
	}
}
