#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases
{
	#region ServiceRankFilterBuilder
	
	/// <summary>
	/// Defines the base class for a sql filter builder.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceRankFilterBuilder : SqlFilterBuilder<ServiceRankColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceRankFilterBuilder"/> class.
		/// </summary>
		public ServiceRankFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceRankFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		public ServiceRankFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceRankFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		/// <param name="useAnd">False to use OR when building the filter, otherwise True to use AND.</param>
		public ServiceRankFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion Constructors
	} // end class
	#endregion
}
