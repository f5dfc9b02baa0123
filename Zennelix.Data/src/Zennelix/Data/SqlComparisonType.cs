#region Using Directives
using System;
#endregion

namespace Zennelix.Data
{
	#region SqlComparisonType Enum

	/// <summary>
	/// Specifies an argument used for building the filter.
	/// </summary>		
	public enum SqlComparisonType
	{
		/// <summary>Equals (=)</summary>
		Equals,
		
		/// <summary>Starts with (Like 'xxx%')</summary>
		StartsWith,
		
		/// <summary>Ends with (Like '%xxx')</summary>
		EndsWith,
		
		/// <summary>Contains (Like '%xxx%')</summary>
		Contains,
		
		/// <summary>Like (Like ...)</summary>
		Like		
	}

	#endregion
}
