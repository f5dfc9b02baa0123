#region Using directives

using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using Zennelix.Entities.Validation;

using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using Microsoft.Practices.EnterpriseLibrary.Common;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

#endregion

namespace Zennelix.Entities
{
	#region Column Enum

	#region NewsTypeColumn

	///<summary>
	/// Enumerate the NewsType table
	/// </summary>
	[Serializable]
	public enum NewsTypeColumn
	{
		///<summary>
		/// TypeId : 
		///</summary>
		[EnumTextValueAttribute("TypeId")]
		[ColumnEnum("TypeId", typeof (Int32), DbType.Int32, true, true, false)] TypeId = 1,

		///<summary>
		/// ParentId : 
		///</summary>
		[EnumTextValueAttribute("ParentId")]
		[ColumnEnum("ParentId", typeof (Int32), DbType.Int32, false, false, true)] ParentId = 2,

		///<summary>
		/// TypeName : 
		///</summary>
		[EnumTextValueAttribute("TypeName")]
		[ColumnEnum("TypeName", typeof (String), DbType.String, false, false, true, 255)] TypeName = 3,

		///<summary>
		/// Property : 
		///</summary>
		[EnumTextValueAttribute("Property")]
		[ColumnEnum("Property", typeof (Byte), DbType.Byte, false, false, false)] Property = 4,

		///<summary>
		/// Description : 
		///</summary>
		[EnumTextValueAttribute("Description")]
		[ColumnEnum("Description", typeof (String), DbType.String, false, false, true)] Description = 5,

		///<summary>
		/// ReadOnly : 
		///</summary>
		[EnumTextValueAttribute("ReadOnly")]
		[ColumnEnum("ReadOnly", typeof (Boolean), DbType.Boolean, false, false, true)] ReadOnly = 6,

		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof (DateTime), DbType.DateTime, false, false, true)] CreateDateTime = 7,
	}

	#endregion

	#endregion
}
