#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;

using Zennelix.Entities;
using Zennelix.Entities.Tracking;


using Zennelix.Data;

using Zennelix.Data.Internal;

#endregion
namespace Zennelix.Data.Bases
{
	#region IUserFilterBuilder
	
	/// <summary>
	/// Used to create SQL WHERE filters on a SqlClient connection.
	/// </summary>
	/// <remarks>
	/// Instead of this:
	/// 
	/// <code>
	/// string whereSql = "ColumnName1 = 'Gentle' AND ColumnName2 = 15";
	/// </code>
	///	
	/// You would write this:
	/// 
	/// <code>
	/// SqlFilterBuilder filter = new SqlFilterBuilder();
	/// filter.Append(IUserColumn.ColumnName1, "Gentle");
	/// filter.AppendAnd(IUserColumn.ColumnName2, 15);
	/// string whereSql = filter.ToString();
	/// </code>
	/// 
	/// or
	/// 
	/// <code>
	/// whereSql = new SqlFilterBuilder().Append(IUserColumn.ColumnName1, "Gentle").AppendAnd(IUserColumn.ColumnName2, 15).ToString();
	/// </code>
	/// 
	/// You can also use the ColumnNames property to explicitly specify the column name (as defined by the underlying datasource).
	/// 
	/// <code>
	/// whereSql = "[Ld#k_'] = 'Gentle' AND [xx Icky#] = 15";
	/// </code>
	/// 
	/// You would write this instead:
	/// 
	/// <code>
	/// SqlFilterBuilder filter = new SqlFilterBuilder();
	/// filter.AppendIsEqual(filter.ColumnNames.ColumnName1, "Gentle");
	/// filter.AppendAnd(filter.ColumnNames.ColumnName2, 15);
	/// whereSql = filter.ToString();
	/// </code>
	/// 
	/// or
	/// 
	/// <code>
	/// whereSql = new SqlFilterBuilder().AppendIsEqual(filter.ColumnNames.ColumnName1, "Gentle").AppendAnd(filter.ColumnNames.ColumnName2, 15).ToString();
	/// </code>
	/// </remarks>
	[CLSCompliant(true)]
	public class IUserFilterBuilder : SqlFilterBuilder<IUserColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IUserFilterBuilder"/> class.
		/// </summary>
		public IUserFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="IUserFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public IUserFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="IUserFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public IUserFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	} //End Class

	#endregion IUserFilterBuilder

	#region IUserParameterBuilder
	
		/// <summary>
		/// This class is derived from SqlFilterBuilder and can be used to 
		/// filter a query on a SqlClient connection.
		/// It replaces the literal value with the SQL parameter.
		/// </summary>
		/// 
		/// <remarks>
		/// 
		/// Instead of this:
		/// 
		/// <code>
		/// string whereSql = "ColumnName1 = 'Gentle' AND ColumnName2 = 15";
		/// </code>
		/// 	
		/// You would write this:
		/// 
		/// <code>
		/// 	SqlParameterFilterBuilder filter = new SqlParameterFilterBuilder();
		/// 	filter.Append(IUserColumn.ColumnName1, "Gentle");
		///		filter.AppendAnd(IUserColumn.ColumnName2, 15);
		///		string whereSql = filter.ToString();
		///</code>
		/// 
		/// Instead of this:
		/// 
		/// <code>
		/// string whereSql = "ColumnName1 = 'Gentle' AND ColumnName2 = 15";
		/// </code>
		///	
		/// You would write this:
		/// 
		/// <code>
		/// 	ParameterizedSqlFilterBuilder filter = new ParameterizedSqlFilterBuilder();
		/// 	filter.AppendEquals(IUserColumn.ColumnName1, "Gentle");
		///		filter.AppendAnd(IUserColumn.ColumnName2, 15);
		///		string whereSql = filter.ToString();
		///
		///		SqlCommand cmd = new SqlCommand();
		///		
		///		for(int i = 0; i < filter.Count; i++)
		///		{
		///			cmd.Parameters.Add (filter[i].ParameterName, filter[i].DbType).Value = filter[i].ParameterValue;
		///		}
		///		cmd.CommandText = sqlFilter;
		///</code>
		///
		///or
		///
		///<code>
		///	whereSql = new ParameterizedSqlFilterBuilder().AppendEquals(IUserColumn.ColumnName1, "Gentle").AppendAnd(IUserColumn.ColumnName2, 15).ToString();
		///</code>
		///
		/// your WHERE clause would be:  
		/// 
		///		"LastName = @LastName AND FirstName LIKE @FirstName0 AND (Age >= @Age AND Age < @Age2)"
		///
		/// your collection of SqlParameter objects would include:
		///		
		///		@LastName
		///		@FirstName0
		///		@Age
		///		@Age2
		///
		///you could create your SqlParameters like so:
		///
		/// <code>
		/// 	
		///		SqlCommand cmd = new SqlCommand();
		///		
		///		for(int i = 0; i < filter.Count; i++)
		///		{
		///			cmd.Parameters.Add (filter[i].ParameterName, filter[i].DbType).Value = filter[i].ParameterValue;
		///		}
		///		cmd.CommandText = sqlFilter;
		///		
		///		SqlDataAdapter adapter = new SqlDataAdapter();
		///		adapter.SelectCommand = cmd;
		///		DataSet dataSet = new DataSet();
		///		adapter.Fill(dataSet);
		///     
		///	</code>
		///
		/// </remarks>
		[CLSCompliant(true)]
		public class IUserParameterBuilder : ParameterizedSqlFilterBuilder<IUserColumn>
		{
			#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IUserParameterBuilder"/> class.
		/// </summary>
			public IUserParameterBuilder() : base() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="IUserParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
			public IUserParameterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="IUserParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
			public IUserParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		#endregion Constructors
		}

	#endregion IUserParameterBuilder
	
} // end namespace
