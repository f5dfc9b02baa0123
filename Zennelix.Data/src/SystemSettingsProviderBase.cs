#region Using Directives
using System.Data.SqlClient;

using Zennelix.Entities;
using Zennelix.Entities.Tracking;
using Zennelix.Data;
using Zennelix.Data.Internal;
using Zennelix.Data.Bases;
#endregion

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the Base class for any <see cref="SystemSettingsProviderBase"/> implementation.
	/// It exposes methods that allows working with <see cref="SystemSettings"/> in the database. 
	/// Common custom implementations can be added to this class.
	///</summary>
	public abstract class SystemSettingsProviderBase : SystemSettingsProviderBaseCore
	{
	} // end class
} // end namespace
