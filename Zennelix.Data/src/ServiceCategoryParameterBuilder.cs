#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases
{
	#region ServiceCategoryParameterBuilder
	
	/// <summary>
	/// Defines a builder of parameters class for a sql filter builder.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceCategoryParameterBuilder : ParameterizedSqlFilterBuilder<ServiceCategoryColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryParameterBuilder"/> class.
		/// </summary>
		public ServiceCategoryParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		public ServiceCategoryParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		/// <param name="useAnd">False to use OR when building the filter, otherwise True to use AND.</param>
		public ServiceCategoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion Constructors
	} // end class
	#endregion
}
