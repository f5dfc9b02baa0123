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

#region ChargeHistoryColumn
	
	///<summary>
	/// Enumerate the ChargeHistory table
	/// </summary>
	[Serializable]
	public enum ChargeHistoryColumn
	{
		///<summary>
		/// PKID : 
		///</summary>
		[EnumTextValueAttribute("PKID")]
		[ColumnEnum("PKID", typeof(Guid), System.Data.DbType.Guid, true, false, false)]
		PKID = 1,
		
		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		UserID = 2,
		
		///<summary>
		/// ServiceID : 
		///</summary>
		[EnumTextValueAttribute("ServiceID")]
		[ColumnEnum("ServiceID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ServiceID = 3,
		
		///<summary>
		/// ChargeMode : 
		///</summary>
		[EnumTextValueAttribute("ChargeMode")]
		[ColumnEnum("ChargeMode", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		ChargeMode = 4,
		
		///<summary>
		/// ChargeType : 
		///</summary>
		[EnumTextValueAttribute("ChargeType")]
		[ColumnEnum("ChargeType", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		ChargeType = 5,
		
		///<summary>
		/// ChargeCurrency : 
		///</summary>
		[EnumTextValueAttribute("ChargeCurrency")]
		[ColumnEnum("ChargeCurrency", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		ChargeCurrency = 6,
		
		///<summary>
		/// Amount : 
		///</summary>
		[EnumTextValueAttribute("Amount")]
		[ColumnEnum("Amount", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Amount = 7,
		
		///<summary>
		/// Balance : 
		///</summary>
		[EnumTextValueAttribute("Balance")]
		[ColumnEnum("Balance", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Balance = 8,
		
		///<summary>
		/// State : 
		///</summary>
		[EnumTextValueAttribute("State")]
		[ColumnEnum("State", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		State = 9,
		
		///<summary>
		/// Message : 
		///</summary>
		[EnumTextValueAttribute("Message")]
		[ColumnEnum("Message", typeof(String), System.Data.DbType.AnsiString, false, false, true, 2000)]
		Message = 10,
		
		///<summary>
		/// Remark : 
		///</summary>
		[EnumTextValueAttribute("Remark")]
		[ColumnEnum("Remark", typeof(String), System.Data.DbType.String, false, false, true, 1000)]
		Remark = 11,
		
		///<summary>
		/// ChargeDateTime : 
		///</summary>
		[EnumTextValueAttribute("ChargeDateTime")]
		[ColumnEnum("ChargeDateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		ChargeDateTime = 12,
	}
	#endregion
	
#endregion

}
