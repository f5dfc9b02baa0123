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

	#region IUserColumn

	///<summary>
	/// Enumerate the IUser table
	/// </summary>
	[Serializable]
	public enum IUserColumn
	{
		///<summary>
		/// PKID : 
		///</summary>
		[EnumTextValueAttribute("PKID")]
		[ColumnEnum("PKID", typeof (Guid), DbType.Guid, true, false, false)] PKID = 1,

		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof (Int32), DbType.Int32, false, false, true)] UserID = 2,

		///<summary>
		/// IUserID : 
		///</summary>
		[EnumTextValueAttribute("IUserID")]
		[ColumnEnum("IUserID", typeof (String), DbType.AnsiString, false, false, false, 50)] IUserID = 3,

		///<summary>
		/// IUserName : 
		///</summary>
		[EnumTextValueAttribute("IUserName")]
		[ColumnEnum("IUserName", typeof (String), DbType.AnsiString, false, false, true, 50)] IUserName = 4,

		///<summary>
		/// Password : 
		///</summary>
		[EnumTextValueAttribute("Password")]
		[ColumnEnum("Password", typeof (String), DbType.AnsiString, false, false, false, 50)] Password = 5,

		///<summary>
		/// Balance : 
		///</summary>
		[EnumTextValueAttribute("Balance")]
		[ColumnEnum("Balance", typeof (Decimal), DbType.Currency, false, false, true)] Balance = 6,

		///<summary>
		/// SystemSettingID : 
		///</summary>
		[EnumTextValueAttribute("SystemSettingID")]
		[ColumnEnum("SystemSettingID", typeof (Guid), DbType.Guid, false, false, false)] SystemSettingID = 7,

		///<summary>
		/// CreateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateTime")]
		[ColumnEnum("CreateTime", typeof (DateTime), DbType.DateTime, false, false, true)] CreateTime = 8,
	}

	#endregion

	#endregion
}
