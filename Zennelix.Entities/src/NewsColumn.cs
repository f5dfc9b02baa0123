#region Using directives

using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using Zennelix.Entities.Validation;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using Microsoft.Practices.EnterpriseLibrary.Common;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

#endregion

namespace Zennelix.Entities
{
	#region Column Enum

	#region NewsColumn

	///<summary>
	/// Enumerate the News table
	/// </summary>
	[Serializable]
	public enum NewsColumn
	{
		///<summary>
		/// NewsID : 
		///</summary>
		[EnumTextValueAttribute("NewsID")]
		[ColumnEnum("NewsID", typeof (Guid), DbType.Guid, true, false, false)] NewsID = 1,

		///<summary>
		/// TypeID : 
		///</summary>
		[EnumTextValueAttribute("TypeID")]
		[ColumnEnum("TypeID", typeof (Int32), DbType.Int32, false, false, false)] TypeID = 2,

		///<summary>
		/// Tags : 
		///</summary>
		[EnumTextValueAttribute("Tags")]
		[ColumnEnum("Tags", typeof (String), DbType.AnsiString, false, false, true, 60)] Tags = 3,

		///<summary>
		/// Title : 
		///</summary>
		[EnumTextValueAttribute("Title")]
		[ColumnEnum("Title", typeof (String), DbType.AnsiString, false, false, true, 255)] Title = 4,

		///<summary>
		/// Contents : 
		///</summary>
		[EnumTextValueAttribute("Contents")]
		[ColumnEnum("Contents", typeof (String), DbType.String, false, false, true)] Contents = 5,

		///<summary>
		/// Hits : 
		///</summary>
		[EnumTextValueAttribute("Hits")]
		[ColumnEnum("Hits", typeof (Int32), DbType.Int32, false, false, true)] Hits = 6,

		///<summary>
		/// CommendTimes : 
		///</summary>
		[EnumTextValueAttribute("CommendTimes")]
		[ColumnEnum("CommendTimes", typeof (Int32), DbType.Int32, false, false, false)] CommendTimes = 7,

		///<summary>
		/// IsDeleted : 
		///</summary>
		[EnumTextValueAttribute("IsDeleted")]
		[ColumnEnum("IsDeleted", typeof (Boolean), DbType.Boolean, false, false, true)] IsDeleted = 8,

		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof (DateTime), DbType.DateTime, false, false, false)] CreateDateTime = 9,

		///<summary>
		/// LastUpdatedDateTime : 
		///</summary>
		[EnumTextValueAttribute("LastUpdatedDateTime")]
		[ColumnEnum("LastUpdatedDateTime", typeof (DateTime), DbType.DateTime, false, false, false)] LastUpdatedDateTime = 10,
	}

	#endregion

	#endregion
}
