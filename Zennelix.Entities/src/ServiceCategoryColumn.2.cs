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

#region ServiceCategoryColumn
	
	///<summary>
	/// Enumerate the ServiceCategory table
	/// </summary>
	[Serializable]
	public enum ServiceCategoryColumn
	{
		///<summary>
		/// CategoryID : 
		///</summary>
		[EnumTextValueAttribute("CategoryID")]
		[ColumnEnum("CategoryID", typeof(Int32), System.Data.DbType.Int32, true, true, false)]
		CategoryID = 1,
		
		///<summary>
		/// ParentID : 
		///</summary>
		[EnumTextValueAttribute("ParentID")]
		[ColumnEnum("ParentID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ParentID = 2,
		
		///<summary>
		/// CategoryCode : 
		///</summary>
		[EnumTextValueAttribute("CategoryCode")]
		[ColumnEnum("CategoryCode", typeof(String), System.Data.DbType.AnsiString, false, false, true, 50)]
		CategoryCode = 3,
		
		///<summary>
		/// CategoryName : 
		///</summary>
		[EnumTextValueAttribute("CategoryName")]
		[ColumnEnum("CategoryName", typeof(String), System.Data.DbType.AnsiString, false, false, false, 50)]
		CategoryName = 4,
		
		///<summary>
		/// Description : 
		///</summary>
		[EnumTextValueAttribute("Description")]
		[ColumnEnum("Description", typeof(String), System.Data.DbType.AnsiString, false, false, true, 50)]
		Description = 5,
		
		///<summary>
		/// CreateDateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateDateTime")]
		[ColumnEnum("CreateDateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		CreateDateTime = 6,
	}
	#endregion
	
#endregion

}
