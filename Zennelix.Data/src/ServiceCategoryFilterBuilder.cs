#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases
{
	#region ServiceCategoryFilterBuilder
	
	/// <summary>
	/// Defines the base class for a sql filter builder.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceCategoryFilterBuilder : SqlFilterBuilder<ServiceCategoryColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryFilterBuilder"/> class.
		/// </summary>
		public ServiceCategoryFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		public ServiceCategoryFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		/// <param name="useAnd">False to use OR when building the filter, otherwise True to use AND.</param>
		public ServiceCategoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion Constructors
	} // end class
	#endregion
}
