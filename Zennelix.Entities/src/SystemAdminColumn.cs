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

	#region SystemAdminColumn

	///<summary>
	/// Enumerate the SystemAdmin table
	/// </summary>
	[Serializable]
	public enum SystemAdminColumn
	{
		///<summary>
		/// AdminID : 
		///</summary>
		[EnumTextValueAttribute("AdminID")]
		[ColumnEnum("AdminID", typeof (Int32), DbType.Int32, true, true, false)] AdminID = 1,

		///<summary>
		/// UserName : 
		///</summary>
		[EnumTextValueAttribute("UserName")]
		[ColumnEnum("UserName", typeof (String), DbType.AnsiString, false, false, false, 50)] UserName = 2,

		///<summary>
		/// Password : 
		///</summary>
		[EnumTextValueAttribute("Password")]
		[ColumnEnum("Password", typeof (String), DbType.AnsiString, false, false, false, 50)] Password = 3,

		///<summary>
		/// Enabled : 
		///</summary>
		[EnumTextValueAttribute("Enabled")]
		[ColumnEnum("Enabled", typeof (Boolean), DbType.Boolean, false, false, false)] Enabled = 4,

		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof (DateTime), DbType.DateTime, false, false, false)] CreateDateTime = 5,
	}

	#endregion

	#endregion
}
