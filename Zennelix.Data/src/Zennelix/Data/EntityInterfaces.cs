#region Using Directives
using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;

using System.ComponentModel.Design;

#endregion

namespace Zennelix.Data
{	
	#region DeepLoad Enums

	/// <summary>
	/// Deep Loading Type
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>
		/// All collections defined will be included
		/// in the Deep Load Operation.
		/// </summary>
		IncludeChildren = 1,
		
		/// <summary>
		/// All collections defined will be exlcluded
		/// in the Deep Load Operation.
		/// </summary>
		ExcludeChildren = 2,
		
		/// <summary>
		/// All collection will be ignored or excluded in the Deep Load Operation.
		/// All collections will be null when the operation has finished.
		/// </summary>
		Ignore = 3
	}

	#endregion
	
	#region DeepSave Enums

	/// <summary>
	/// Deep Saving Type
	/// </summary>
	public enum DeepSaveType
	{
		/// <summary>
		/// All collections defined will be included
		/// in the Deep Save Operation.
		/// </summary>
		IncludeChildren = 1,
		
		/// <summary>
		/// All collections defined will be exlcluded
		/// in the Deep Save Operation.
		/// </summary>
		ExcludeChildren = 2,
		
		/// <summary>
		/// All collection will be ignored or excluded in the Deep Save Operation.
		/// All collections will be null when the operation has finished.
		/// </summary>
		Ignore = 3		
	}
	#endregion
}
