using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for UserTypeParameterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class UserTypeParameterBuilder : ParameterizedSqlFilterBuilder<Zennelix.Entities.UserTypeColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserTypeParameterBuilder class.
		/// </summary>
		public UserTypeParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the UserTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public UserTypeParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the UserTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public UserTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
