// Stand-in for the Data part of Microsoft Enterprise Library (Microsoft.Practices.EnterpriseLibrary.Data),
// which no registry here serves. It holds only the members the NetTiers providers and their helpers call,
// written from those callers: a Database over a DbProviderFactory and a connection string, and SqlDatabase,
// which talks to the SQL Server stand-in (stubs/SqlServer).
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached through an ADO.NET provider factory and a connection string.
	/// Without a transaction each Execute call opens its own connection and closes it when done
	/// (an ExecuteReader closes it when the reader is closed).
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;
		private readonly DbProviderFactory dbProviderFactory;

		/// <summary>Creates a database for the given connection string and provider.</summary>
		protected Database(string connectionString, DbProviderFactory dbProviderFactory)
		{
			this.connectionString = connectionString;
			this.dbProviderFactory = dbProviderFactory;
		}

		#region Connections and commands

		/// <summary>Creates a new, closed connection to this database.</summary>
		private DbConnection CreateConnection()
		{
			DbConnection connection = dbProviderFactory.CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		/// <summary>Creates a command that runs the given T-SQL text.</summary>
		public DbCommand GetSqlStringCommand(string query)
		{
			return CreateCommandByCommandType(CommandType.Text, query);
		}

		/// <summary>Creates a command that calls the given stored procedure.</summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return CreateCommandByCommandType(CommandType.StoredProcedure, storedProcedureName);
		}

		private DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
		{
			DbCommand command = dbProviderFactory.CreateCommand();
			command.CommandType = commandType;
			command.CommandText = commandText;
			return command;
		}

		/// <summary>A stored-procedure command with the given values as its parameters, in order.</summary>
		private DbCommand GetStoredProcCommand(string storedProcedureName, object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			for (int i = 0; parameterValues != null && i < parameterValues.Length; i++)
			{
				DbParameter parameter = dbProviderFactory.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = parameterValues[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		#endregion

		#region Parameters

		/// <summary>Adds an input parameter; a null value is sent as NULL.</summary>
		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
		}

		/// <summary>Adds an output parameter, read back with <see cref="GetParameterValue"/> after execution.</summary>
		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
		}

		private void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
		{
			DbParameter parameter = dbProviderFactory.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = direction;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>Sets the value of a parameter already added to the command.</summary>
		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		/// <summary>Gets the value of a parameter, e.g. an output parameter after execution.</summary>
		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		#endregion

		#region Running commands

		private DbConnection OpenConnection(DbCommand command)
		{
			DbConnection connection = CreateConnection();
			connection.Open();
			command.Connection = connection;
			return connection;
		}

		private static void PrepareCommand(DbCommand command, DbTransaction transaction)
		{
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
		}

		#region ExecuteNonQuery

		/// <summary>Runs the command on its own connection; returns the rows affected.</summary>
		public int ExecuteNonQuery(DbCommand command)
		{
			using (OpenConnection(command))
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>Runs the command within the transaction; returns the rows affected.</summary>
		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			PrepareCommand(command, transaction);
			return command.ExecuteNonQuery();
		}

		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommandByCommandType(commandType, commandText));
		}

		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommandByCommandType(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteReader

		/// <summary>Runs the command on its own connection, which closes when the reader is closed.</summary>
		public IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = OpenConnection(command);
			try
			{
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		/// <summary>Runs the command within the transaction; closing the reader leaves the connection open.</summary>
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			PrepareCommand(command, transaction);
			return command.ExecuteReader();
		}

		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommandByCommandType(commandType, commandText));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommandByCommandType(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteScalar

		/// <summary>Runs the command on its own connection; returns the first column of the first row, or null.</summary>
		public object ExecuteScalar(DbCommand command)
		{
			using (OpenConnection(command))
			{
				return command.ExecuteScalar();
			}
		}

		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			PrepareCommand(command, transaction);
			return command.ExecuteScalar();
		}

		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommandByCommandType(commandType, commandText));
		}

		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommandByCommandType(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteDataSet

		/// <summary>Runs the command and fills a DataSet with every result set (tables Table, Table1, ...).</summary>
		private DataSet FillDataSet(DbCommand command)
		{
			using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
			{
				adapter.SelectCommand = command;
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet);
				return dataSet;
			}
		}

		/// <summary>Runs the command on its own connection, filling a DataSet.</summary>
		public DataSet ExecuteDataSet(DbCommand command)
		{
			using (OpenConnection(command))
			{
				return FillDataSet(command);
			}
		}

		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			PrepareCommand(command, transaction);
			return FillDataSet(command);
		}

		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommandByCommandType(commandType, commandText));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommandByCommandType(commandType, commandText), transaction);
		}

		#endregion

		#endregion
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>The SQL Server database: here, the SQL Server stand-in (stubs/SqlServer).</summary>
	public class SqlDatabase : Database
	{
		/// <summary>Creates a database for the connection string ("Data Source=&lt;file&gt;").</summary>
		public SqlDatabase(string connectionString)
			: base(connectionString, global::SqlServer.SqlServerFactory.Instance)
		{
		}
	}
}
