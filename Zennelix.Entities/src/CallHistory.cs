#region Using directives

using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel.Design;
using System.Xml.Serialization;
#endregion
namespace Zennelix.Entities
{
	/// <summary>
	/// This type represents a record in the 'CallHistory' table. Inherits from <see cref="CallHistoryBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CallHistory : CallHistoryBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistory"/> class.
		/// </summary>
		public CallHistory() : base()
		{}
	}
	
} // end namespace
