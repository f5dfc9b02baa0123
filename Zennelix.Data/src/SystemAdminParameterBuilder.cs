using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for SystemAdminParameterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class SystemAdminParameterBuilder : ParameterizedSqlFilterBuilder<Zennelix.Entities.SystemAdminColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the SystemAdminParameterBuilder class.
		/// </summary>
		public SystemAdminParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SystemAdminParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public SystemAdminParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the SystemAdminParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public SystemAdminParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
