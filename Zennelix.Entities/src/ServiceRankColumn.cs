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

#region ServiceRankColumn
	
	///<summary>
	/// Enumerate the ServiceRank table
	/// </summary>
	[Serializable]
	public enum ServiceRankColumn
	{
		///<summary>
		/// ServiceRankID : 
		///</summary>
		[EnumTextValueAttribute("ServiceRankID")]
		[ColumnEnum("ServiceRankID", typeof(Int32), System.Data.DbType.Int32, true, true, false)]
		ServiceRankID = 1,
		
		///<summary>
		/// ServiceRankCategoryID : 
		///</summary>
		[EnumTextValueAttribute("ServiceRankCategoryID")]
		[ColumnEnum("ServiceRankCategoryID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ServiceRankCategoryID = 2,
		
		///<summary>
		/// ServiceID : 
		///</summary>
		[EnumTextValueAttribute("ServiceID")]
		[ColumnEnum("ServiceID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ServiceID = 3,
		
		///<summary>
		/// Price : 
		///</summary>
		[EnumTextValueAttribute("Price")]
		[ColumnEnum("Price", typeof(Decimal), System.Data.DbType.Currency, false, false, false)]
		Price = 4,
		
		///<summary>
		/// StartTime : 
		///</summary>
		[EnumTextValueAttribute("StartTime")]
		[ColumnEnum("StartTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		StartTime = 5,
		
		///<summary>
		/// EndTime : 
		///</summary>
		[EnumTextValueAttribute("EndTime")]
		[ColumnEnum("EndTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		EndTime = 6,
		
		///<summary>
		/// State : 
		///</summary>
		[EnumTextValueAttribute("State")]
		[ColumnEnum("State", typeof(Boolean), System.Data.DbType.Boolean, false, false, false)]
		State = 7,
		
		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		CreateDateTime = 8,
	}
	#endregion
	
#endregion

}
