#region Using Directives


using Zennelix.Entities;
using Zennelix.Data;

#endregion Using Directives

namespace Zennelix.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="ServiceProviderBase"/> implementation.
	/// </summary>
	public abstract class ServiceProviderBase : ServiceProviderBaseCore
	{
	} // end class
}
