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

#region SystemSettingsColumn
	
	///<summary>
	/// Enumerate the SystemSettings table
	/// </summary>
	[Serializable]
	public enum SystemSettingsColumn
	{
		///<summary>
		/// PKID : 
		///</summary>
		[EnumTextValueAttribute("PKID")]
		[ColumnEnum("PKID", typeof(Guid), System.Data.DbType.Guid, true, false, false)]
		PKID = 1,
		
		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValueAttribute("Name")]
		[ColumnEnum("Name", typeof(String), System.Data.DbType.String, false, false, false, 50)]
		Name = 2,
		
		///<summary>
		/// Url : 
		///</summary>
		[EnumTextValueAttribute("Url")]
		[ColumnEnum("Url", typeof(String), System.Data.DbType.AnsiString, false, false, false, 100)]
		Url = 3,
		
		///<summary>
		/// SystemUserID : 
		///</summary>
		[EnumTextValueAttribute("SystemUserID")]
		[ColumnEnum("SystemUserID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		SystemUserID = 4,
		
		///<summary>
		/// StartUserID : 
		///</summary>
		[EnumTextValueAttribute("StartUserID")]
		[ColumnEnum("StartUserID", typeof(Int64), System.Data.DbType.Int64, false, false, true)]
		StartUserID = 5,
		
		///<summary>
		/// EndUserID : 
		///</summary>
		[EnumTextValueAttribute("EndUserID")]
		[ColumnEnum("EndUserID", typeof(Int64), System.Data.DbType.Int64, false, false, true)]
		EndUserID = 6,
		
		///<summary>
		/// UserMode : 
		///</summary>
		[EnumTextValueAttribute("UserMode")]
		[ColumnEnum("UserMode", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		UserMode = 7,
		
		///<summary>
		/// AgentUser : 
		///</summary>
		[EnumTextValueAttribute("AgentUser")]
		[ColumnEnum("AgentUser", typeof(String), System.Data.DbType.AnsiString, false, false, false, 50)]
		AgentUser = 8,
		
		///<summary>
		/// AgentPass : 
		///</summary>
		[EnumTextValueAttribute("AgentPass")]
		[ColumnEnum("AgentPass", typeof(String), System.Data.DbType.AnsiString, false, false, true, 50)]
		AgentPass = 9,
		
		///<summary>
		/// Proportion : 
		///</summary>
		[EnumTextValueAttribute("Proportion")]
		[ColumnEnum("Proportion", typeof(Double), System.Data.DbType.Double, false, false, true)]
		Proportion = 10,
		
		///<summary>
		/// BasicPrice : 
		///</summary>
		[EnumTextValueAttribute("BasicPrice")]
		[ColumnEnum("BasicPrice", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		BasicPrice = 11,
		
		///<summary>
		/// IsDefault : 
		///</summary>
		[EnumTextValueAttribute("IsDefault")]
		[ColumnEnum("IsDefault", typeof(Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsDefault = 12,
		
		///<summary>
		/// CreateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateTime")]
		[ColumnEnum("CreateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		CreateTime = 13,
	}
	#endregion
	
#endregion

}
