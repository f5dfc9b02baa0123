#region Using Directives
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion
namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="CallHistoryProviderBaseCore"/> implementation.
	/// It exposes methods to manipulate the items in the CallHistory table.
	///	</summary>
	public abstract class CallHistoryProviderBase : CallHistoryProviderBaseCore
	{	
	}
}
