#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Zennelix.Entities;

#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// Builds the commands the Sql providers run: either a call to the stored procedure of the
	/// given name, or the same procedure's body, read from the embedded Procedures.xml, run as
	/// a parameterized SQL string.
	/// </summary>
	public static class StoredProcedureProvider
	{
		#region Private members

		/// <summary>
		/// The procedures document embedded in this assembly, loaded once on first use:
		/// &lt;root&gt;&lt;procedures&gt;&lt;procedure owner="dbo" name="User_Insert"&gt;&lt;body&gt;...
		/// </summary>
		private static readonly XmlDocument procedures = LoadProcedures();

		#endregion

		#region GetCommandWrapper

		/// <summary>
		/// Gets the command for the named procedure.
		/// </summary>
		/// <param name="database">The <see cref="Database"/> that creates the command.</param>
		/// <param name="commandName">The procedure name with its owner, for example "dbo.User_Insert".</param>
		/// <param name="useStoredProcedure">True to call the stored procedure; false to run its body as SQL text.</param>
		/// <returns>A command without parameters; the caller adds them.</returns>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(commandName);

			return database.GetSqlStringCommand(GetProcedureBody(commandName));
		}

		/// <summary>
		/// Gets a SELECT command over the table of a Find_Dynamic command, filtered by the given
		/// parameters, in the given order and page.
		/// </summary>
		/// <param name="database">The <see cref="Database"/> that creates the command.</param>
		/// <param name="commandName">The command name with its owner, for example "dbo.User_Find_Dynamic".</param>
		/// <param name="columnEnum">The column enumeration of the table; its <see cref="ColumnEnumAttribute"/>s give the column names.</param>
		/// <param name="parameters">The filter; its values are added by the caller as @Param0..n.</param>
		/// <param name="orderBy">The ORDER BY clause, sans the ORDER BY keywords; empty orders by the primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A command that returns the page, then the number of all matching rows.</returns>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			// "dbo.User_Find_Dynamic" reads the table [User].
			string tableName = commandName.Substring(commandName.IndexOf('.') + 1);
			tableName = tableName.Substring(0, tableName.LastIndexOf("_Find_Dynamic"));

			StringBuilder columns = new StringBuilder();
			string keyColumn = null;
			foreach (Enum column in Enum.GetValues(columnEnum))
			{
				ColumnEnumAttribute attribute = EntityHelper.GetAttribute<ColumnEnumAttribute>(column);
				if (columns.Length > 0)
					columns.Append(", ");
				columns.Append("[").Append(attribute.Name).Append("]");
				if (keyColumn == null && attribute.IsPrimaryKey)
					keyColumn = attribute.Name;
			}

			// Every parameter is an equality on its column.
			StringBuilder where = new StringBuilder();
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					where.Append(i == 0 ? " WHERE " : " AND ");
					where.Append("[").Append(EntityHelper.GetAttribute<ColumnEnumAttribute>(parameters[i].Column).Name).Append("] = ").Append(parameters[i].Name);
				}
			}

			if (String.IsNullOrEmpty(orderBy))
				orderBy = "[" + keyColumn + "]";

			string body = String.Format(
				"SELECT {0} FROM (SELECT ROW_NUMBER() OVER (ORDER BY {1}) AS [RowIndex], {0} FROM [{2}]{3}) AS [Page] " +
				"WHERE [RowIndex] > @PageLowerBound AND [RowIndex] <= @PageUpperBound ORDER BY [RowIndex];\n" +
				"SELECT COUNT(*) FROM [{2}]{3}",
				columns, orderBy, tableName, where);

			DbCommand commandWrapper = database.GetSqlStringCommand(body);
			// The bound is computed in 64 bits so that a page length of int.MaxValue does not wrap.
			database.AddInParameter(commandWrapper, "@PageLowerBound", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageUpperBound", DbType.Int32, (int)Math.Min((long)start + pageLength, int.MaxValue));
			return commandWrapper;
		}

		#endregion

		#region Procedures.xml

		/// <summary>
		/// Gets the body of the named procedure from Procedures.xml.
		/// </summary>
		/// <param name="commandName">The procedure name with its owner, for example "dbo.User_Insert".</param>
		private static string GetProcedureBody(string commandName)
		{
			int dot = commandName.IndexOf('.');
			string owner = commandName.Substring(0, dot);
			string name = commandName.Substring(dot + 1);

			XmlNode body = procedures.SelectSingleNode(String.Format("/root/procedures/procedure[@owner='{0}' and @name='{1}']/body", owner, name));
			if (body == null)
				throw new ArgumentException("No procedure named " + commandName + " in Procedures.xml.", "commandName");

			return body.InnerText;
		}

		/// <summary>
		/// Loads Procedures.xml from this assembly's resources.
		/// </summary>
		private static XmlDocument LoadProcedures()
		{
			XmlDocument document = new XmlDocument();
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zennelix.Data.SqlClient.Procedures.xml"))
			{
				document.Load(stream);
			}
			return document;
		}

		#endregion
	}
}
