using System;
using System.Data.SqlClient;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provides filtering, sorting, and paging functionality for NewsFilterBuilder.
	/// </summary>	
	[CLSCompliant(true)]
	public class NewsFilterBuilder : SqlFilterBuilder<Zennelix.Entities.NewsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the NewsFilterBuilder class.
		/// </summary>
		public NewsFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the NewsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public NewsFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the NewsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		public NewsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
			
		}
		
		#endregion Constructors
	}
}
