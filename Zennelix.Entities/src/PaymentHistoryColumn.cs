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

	#region PaymentHistoryColumn

	///<summary>
	/// Enumerate the PaymentHistory table
	/// </summary>
	[Serializable]
	public enum PaymentHistoryColumn
	{
		///<summary>
		/// PaymentID : 
		///</summary>
		[EnumTextValueAttribute("PaymentID")]
		[ColumnEnum("PaymentID", typeof (Guid), DbType.Guid, true, false, false)] PaymentID = 1,

		///<summary>
		/// PaymentType : 
		///</summary>
		[EnumTextValueAttribute("PaymentType")]
		[ColumnEnum("PaymentType", typeof (Byte), DbType.Byte, false, false, false)] PaymentType = 2,

		///<summary>
		/// OrderID : 
		///</summary>
		[EnumTextValueAttribute("OrderID")]
		[ColumnEnum("OrderID", typeof (String), DbType.AnsiString, false, false, true, 50)] OrderID = 3,

		///<summary>
		/// PaymentTime : 
		///</summary>
		[EnumTextValueAttribute("PaymentTime")]
		[ColumnEnum("PaymentTime", typeof (DateTime), DbType.DateTime, false, false, false)] PaymentTime = 4,

		///<summary>
		/// PaymentCurrency : 
		///</summary>
		[EnumTextValueAttribute("PaymentCurrency")]
		[ColumnEnum("PaymentCurrency", typeof (Byte), DbType.Byte, false, false, false)] PaymentCurrency = 5,

		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof (Int32), DbType.Int32, false, false, false)] UserID = 6,

		///<summary>
		/// Amount : 
		///</summary>
		[EnumTextValueAttribute("Amount")]
		[ColumnEnum("Amount", typeof (Decimal), DbType.Currency, false, false, false)] Amount = 7,

		///<summary>
		/// Balance : 
		///</summary>
		[EnumTextValueAttribute("Balance")]
		[ColumnEnum("Balance", typeof (Decimal), DbType.Currency, false, false, false)] Balance = 8,

		///<summary>
		/// Remark : 
		///</summary>
		[EnumTextValueAttribute("Remark")]
		[ColumnEnum("Remark", typeof (String), DbType.AnsiString, false, false, true, 1000)] Remark = 9,

		///<summary>
		/// IsPrepay : 
		///</summary>
		[EnumTextValueAttribute("IsPrepay")]
		[ColumnEnum("IsPrepay", typeof (Boolean), DbType.Boolean, false, false, false)] IsPrepay = 10,

		///<summary>
		/// State : 
		///</summary>
		[EnumTextValueAttribute("State")]
		[ColumnEnum("State", typeof (Boolean), DbType.Boolean, false, false, false)] State = 11,

		///<summary>
		/// CreateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateTime")]
		[ColumnEnum("CreateTime", typeof (DateTime), DbType.DateTime, false, false, false)] CreateTime = 12,
	}

	#endregion

	#endregion
}
