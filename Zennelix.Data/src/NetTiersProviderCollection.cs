using System;
using System.Configuration.Provider;
using System.Web;


namespace Zennelix.Data.Bases
{
	/// <summary>
	/// A collection of <see cref="NetTiersProvider"/> objects.
	/// </summary>
	public class NetTiersProviderCollection : ProviderCollection
	{
		/// <summary>
		/// Gets the <see cref="NetTiersProvider"/> with the specified name.
		/// </summary>
		/// <value></value>
		public new NetTiersProvider this [string name]
		{
			get { return (NetTiersProvider) base[name]; }
		}


		/// <summary>
		/// Adds a provider to the collection.
		/// </summary>
		/// <param name="provider">The provider to add.</param>
		/// <exception cref="System.ArgumentNullException">if the provider
		/// parameter is a null reference</exception>
		public void Add(NetTiersProvider provider)
		{
			// A null provider is rejected here with a parameter name, rather than being passed to
			// the base collection.
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}


			// The base ProviderCollection rejects a second provider with the same name and throws
			// once the collection is read-only.
			base.Add(provider);
		} 

	} // End Class	
} //End Namespace
