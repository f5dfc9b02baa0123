#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases
{
	#region ServiceFilterBuilder
	
	/// <summary>
	/// Defines the base class for a sql filter builder.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceFilterBuilder : SqlFilterBuilder<ServiceColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceFilterBuilder"/> class.
		/// </summary>
		public ServiceFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		public ServiceFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		/// <param name="useAnd">False to use OR when building the filter, otherwise True to use AND.</param>
		public ServiceFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion Constructors
	} // end class
	#endregion
}
