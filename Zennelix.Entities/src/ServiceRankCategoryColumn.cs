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

#region ServiceRankCategoryColumn
	
	///<summary>
	/// Enumerate the ServiceRankCategory table
	/// </summary>
	[Serializable]
	public enum ServiceRankCategoryColumn
	{
		///<summary>
		/// ServiceRankCategoryID : 
		///</summary>
		[EnumTextValueAttribute("ServiceRankCategoryID")]
		[ColumnEnum("ServiceRankCategoryID", typeof(Int32), System.Data.DbType.Int32, true, true, false)]
		ServiceRankCategoryID = 1,
		
		///<summary>
		/// CategoryName : 
		///</summary>
		[EnumTextValueAttribute("CategoryName")]
		[ColumnEnum("CategoryName", typeof(String), System.Data.DbType.AnsiString, false, false, false, 50)]
		CategoryName = 2,
		
		///<summary>
		/// Price : 
		///</summary>
		[EnumTextValueAttribute("Price")]
		[ColumnEnum("Price", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Price = 3,
		
		///<summary>
		/// Rank : 
		///</summary>
		[EnumTextValueAttribute("Rank")]
		[ColumnEnum("Rank", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		Rank = 4,
		
		///<summary>
		/// State : 
		///</summary>
		[EnumTextValueAttribute("State")]
		[ColumnEnum("State", typeof(Boolean), System.Data.DbType.Boolean, false, false, false)]
		State = 5,
		
		///<summary>
		/// StartTime : 
		///</summary>
		[EnumTextValueAttribute("StartTime")]
		[ColumnEnum("StartTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		StartTime = 6,
		
		///<summary>
		/// EndTime : 
		///</summary>
		[EnumTextValueAttribute("EndTime")]
		[ColumnEnum("EndTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		EndTime = 7,
		
		///<summary>
		/// Description : 
		///</summary>
		[EnumTextValueAttribute("Description")]
		[ColumnEnum("Description", typeof(String), System.Data.DbType.AnsiString, false, false, false, 500)]
		Description = 8,
		
		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		CreateDateTime = 9,
	}
	#endregion
	
#endregion

}
