#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases
{
	#region ServiceEvaluationFilterBuilder
	
	/// <summary>
	/// Defines the base class for a sql filter builder.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceEvaluationFilterBuilder : SqlFilterBuilder<ServiceEvaluationColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceEvaluationFilterBuilder"/> class.
		/// </summary>
		public ServiceEvaluationFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceEvaluationFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		public ServiceEvaluationFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceEvaluationFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case-insensitive filtering ?</param>
		/// <param name="useAnd">False to use OR when building the filter, otherwise True to use AND.</param>
		public ServiceEvaluationFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion Constructors
	} // end class
	#endregion
}
