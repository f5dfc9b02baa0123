using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for NewsParameterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class NewsParameterBuilder : ParameterizedSqlFilterBuilder<Zennelix.Entities.NewsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the NewsParameterBuilder class.
		/// </summary>
		public NewsParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the NewsParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public NewsParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the NewsParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public NewsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
