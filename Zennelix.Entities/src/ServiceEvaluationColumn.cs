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

#region ServiceEvaluationColumn
	
	///<summary>
	/// Enumerate the ServiceEvaluation table
	/// </summary>
	[Serializable]
	public enum ServiceEvaluationColumn
	{
		///<summary>
		/// PKID : 
		///</summary>
		[EnumTextValueAttribute("PKID")]
		[ColumnEnum("PKID", typeof(Guid), System.Data.DbType.Guid, true, false, false)]
		PKID = 1,
		
		///<summary>
		/// ServiceID : 
		///</summary>
		[EnumTextValueAttribute("ServiceID")]
		[ColumnEnum("ServiceID", typeof(Int32), System.Data.DbType.Int32, false, false, false)]
		ServiceID = 2,
		
		///<summary>
		/// UserID : 
		///</summary>
		[EnumTextValueAttribute("UserID")]
		[ColumnEnum("UserID", typeof(Int32), System.Data.DbType.Int32, false, false, true)]
		UserID = 3,
		
		///<summary>
		/// Score : 
		///</summary>
		[EnumTextValueAttribute("Score")]
		[ColumnEnum("Score", typeof(Byte), System.Data.DbType.Byte, false, false, false)]
		Score = 4,
		
		///<summary>
		/// Reason : 
		///</summary>
		[EnumTextValueAttribute("Reason")]
		[ColumnEnum("Reason", typeof(String), System.Data.DbType.String, false, false, true, 500)]
		Reason = 5,
		
		///<summary>
		/// CreateTime : 
		///</summary>
		[EnumTextValueAttribute("CreateTime")]
		[ColumnEnum("CreateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		CreateTime = 6,
	}
	#endregion
	
#endregion

}
