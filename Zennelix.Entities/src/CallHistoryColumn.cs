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

#region CallHistoryColumn
	
	///<summary>
	/// Enumerate the CallHistory table
	/// </summary>
	[Serializable]
	public enum CallHistoryColumn
	{
		///<summary>
		/// PKID : 
		///</summary>
		[EnumTextValueAttribute("PKID")]
		[ColumnEnum("PKID", typeof(Int32), System.Data.DbType.Int32, true, true, false)]
		PKID = 1,
		
		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		UserID = 2,
		
		///<summary>
		/// UserPhoneNumber : 
		///</summary>
		[EnumTextValueAttribute("UserPhoneNumber")]
		[ColumnEnum("UserPhoneNumber", typeof(String), System.Data.DbType.AnsiString, false, false, false, 20)]
		UserPhoneNumber = 3,
		
		///<summary>
		/// ServiceID : 
		///</summary>
		[EnumTextValueAttribute("ServiceID")]
		[ColumnEnum("ServiceID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ServiceID = 4,
		
		///<summary>
		/// ServicePhoneNumber : 
		///</summary>
		[EnumTextValueAttribute("ServicePhoneNumber")]
		[ColumnEnum("ServicePhoneNumber", typeof(String), System.Data.DbType.AnsiString, false, false, false, 20)]
		ServicePhoneNumber = 5,
		
		///<summary>
		/// SequenceNumber : 
		///</summary>
		[EnumTextValueAttribute("SequenceNumber")]
		[ColumnEnum("SequenceNumber", typeof(String), System.Data.DbType.AnsiString, false, false, true, 50)]
		SequenceNumber = 6,
		
		///<summary>
		/// Price : 
		///</summary>
		[EnumTextValueAttribute("Price")]
		[ColumnEnum("Price", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Price = 7,
		
		///<summary>
		/// Remark : 
		///</summary>
		[EnumTextValueAttribute("Remark")]
		[ColumnEnum("Remark", typeof(String), System.Data.DbType.String, false, false, true, 500)]
		Remark = 8,
		
		///<summary>
		/// StartTime : 
		///</summary>
		[EnumTextValueAttribute("StartTime")]
		[ColumnEnum("StartTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		StartTime = 9,
		
		///<summary>
		/// EndTime : 
		///</summary>
		[EnumTextValueAttribute("EndTime")]
		[ColumnEnum("EndTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		EndTime = 10,
		
		///<summary>
		/// Status : 
		///</summary>
		[EnumTextValueAttribute("Status")]
		[ColumnEnum("Status", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		Status = 11,
		
		///<summary>
		/// Cause : 
		///</summary>
		[EnumTextValueAttribute("Cause")]
		[ColumnEnum("Cause", typeof(String), System.Data.DbType.String, false, false, true, 50)]
		Cause = 12,
		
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
