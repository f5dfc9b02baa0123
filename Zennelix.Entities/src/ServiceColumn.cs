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

#region ServiceColumn
	
	///<summary>
	/// Enumerate the Service table
	/// </summary>
	[Serializable]
	public enum ServiceColumn
	{
		///<summary>
		/// ServiceID : 
		///</summary>
		[EnumTextValueAttribute("ServiceID")]
		[ColumnEnum("ServiceID", typeof(Int32), System.Data.DbType.Int32, true, true, false)]
		ServiceID = 1,
		
		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		UserID = 2,
		
		///<summary>
		/// CategoryID : 
		///</summary>
		[EnumTextValueAttribute("CategoryID")]
		[ColumnEnum("CategoryID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		CategoryID = 3,
		
		///<summary>
		/// ServiceNumber : 
		///</summary>
		[EnumTextValueAttribute("ServiceNumber")]
		[ColumnEnum("ServiceNumber", typeof(String), System.Data.DbType.AnsiString, false, false, true, 20)]
		ServiceNumber = 4,
		
		///<summary>
		/// Title : 
		///</summary>
		[EnumTextValueAttribute("Title")]
		[ColumnEnum("Title", typeof(String), System.Data.DbType.String, false, false, false, 100)]
		Title = 5,
		
		///<summary>
		/// Description : 
		///</summary>
		[EnumTextValueAttribute("Description")]
		[ColumnEnum("Description", typeof(String), System.Data.DbType.AnsiString, false, false, true, 500)]
		Description = 6,
		
		///<summary>
		/// ServiceImage : 
		///</summary>
		[EnumTextValueAttribute("ServiceImage")]
		[ColumnEnum("ServiceImage", typeof(String), System.Data.DbType.AnsiString, false, false, false, 150)]
		ServiceImage = 7,
		
		///<summary>
		/// PhoneNumber : 
		///</summary>
		[EnumTextValueAttribute("PhoneNumber")]
		[ColumnEnum("PhoneNumber", typeof(String), System.Data.DbType.AnsiString, false, false, false, 30)]
		PhoneNumber = 8,
		
		///<summary>
		/// PhoneNumber2 : 
		///</summary>
		[EnumTextValueAttribute("PhoneNumber2")]
		[ColumnEnum("PhoneNumber2", typeof(String), System.Data.DbType.AnsiString, false, false, true, 20)]
		PhoneNumber2 = 9,
		
		///<summary>
		/// Hits : 
		///</summary>
		[EnumTextValueAttribute("Hits")]
		[ColumnEnum("Hits", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		Hits = 10,
		
		///<summary>
		/// CommendTimes : 
		///</summary>
		[EnumTextValueAttribute("CommendTimes")]
		[ColumnEnum("CommendTimes", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		CommendTimes = 11,
		
		///<summary>
		/// Price : 
		///</summary>
		[EnumTextValueAttribute("Price")]
		[ColumnEnum("Price", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Price = 12,
		
		///<summary>
		/// State : 
		///</summary>
		[EnumTextValueAttribute("State")]
		[ColumnEnum("State", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		State = 13,
		
		///<summary>
		/// Enabled : 
		///</summary>
		[EnumTextValueAttribute("Enabled")]
		[ColumnEnum("Enabled", typeof(Boolean), System.Data.DbType.Boolean, false, false, false)]
		Enabled = 14,
		
		///<summary>
		/// CreateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateTime")]
		[ColumnEnum("CreateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		CreateTime = 15,
	}
	#endregion
	
#endregion

}
