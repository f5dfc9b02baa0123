using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for UserTypeFilterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class UserTypeFilterBuilder : SqlFilterBuilder<Zennelix.Entities.UserTypeColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserTypeFilterBuilder class.
		/// </summary>
		public UserTypeFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the UserTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public UserTypeFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the UserTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public UserTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
