#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;

#endregion

namespace Zennelix.Entities
{
	#region ServiceCategoryColumn Enum

	/// <summary>
	/// Enumerate the columns in the ServiceCategory table.
	/// </summary>
	[CLSCompliant(true)]
	public enum ServiceCategoryColumn
	{
		/// <summary>
		/// 
		/// </summary>
		CategoryID,
		/// <summary>
		/// 
		/// </summary>
		ParentID,
		/// <summary>
		/// 
		/// </summary>
		CategoryCode,
		/// <summary>
		/// 
		/// </summary>
		CategoryName,
		/// <summary>
		/// 
		/// </summary>
		Description,
		/// <summary>
		/// 
		/// </summary>
		CreateDateTime
	}//End enum
	#endregion ServiceCategoryColumn Enum

} // end namespace
