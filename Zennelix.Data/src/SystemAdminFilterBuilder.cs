using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for SystemAdminFilterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class SystemAdminFilterBuilder : SqlFilterBuilder<Zennelix.Entities.SystemAdminColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the SystemAdminFilterBuilder class.
		/// </summary>
		public SystemAdminFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SystemAdminFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public SystemAdminFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the SystemAdminFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public SystemAdminFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
