#region Using Directives
#endregion

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="NewsTypeProviderBase"/> implementation.
	/// Custom members of the NewsType provider may be written here.
	///</summary>
	public abstract class NewsTypeProviderBase : NewsTypeProviderBaseCore
	{
	} // end class
} // end namespace
