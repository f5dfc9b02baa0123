#region Using Directives
using System;
using System.Collections.Specialized;
using System.Configuration;
using Zennelix.Data.Bases;
#endregion

namespace Zennelix.Data
{
	/// <summary>
	/// The entry point to the data: the provider configured in the <c>netTiersService</c> section
	/// of the configuration file, and its entity providers.
	/// </summary>
	public static class DataRepository
	{
		private static NetTiersProvider provider;
		private static object syncRoot = new object();

		#region Provider
		/// <summary>
		/// Gets the default provider of the <c>netTiersService</c> section, made and initialized
		/// on first use.
		/// </summary>
		public static NetTiersProvider Provider
		{
			get
			{
				if (provider == null)
				{
					lock (syncRoot)
					{
						if (provider == null)
						{
							provider = LoadProvider();
						}
					}
				}
				return provider;
			}
		}

		/// <summary>
		/// Makes every provider of the section, of the type its settings name, initializes it with
		/// its settings, and returns the default one.
		/// </summary>
		private static NetTiersProvider LoadProvider()
		{
			NetTiersServiceSection section = (NetTiersServiceSection)ConfigurationManager.GetSection("netTiersService");
			NetTiersProviderCollection providers = new NetTiersProviderCollection();
			foreach (ProviderSettings settings in section.Providers)
			{
				NetTiersProvider netTiersProvider = (NetTiersProvider)Activator.CreateInstance(Type.GetType(settings.Type, true));
				// A copy, because Initialize removes the settings it has read.
				netTiersProvider.Initialize(settings.Name, new NameValueCollection(settings.Parameters));
				providers.Add(netTiersProvider);
			}
			return providers[section.DefaultProvider];
		}

		/// <summary>
		/// Gets the connection strings of the configuration file.
		/// </summary>
		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get { return ConfigurationManager.ConnectionStrings; }
		}
		#endregion

		#region Entity Providers
		/// <summary>Gets the ServiceRankCategory provider.</summary>
		public static ServiceRankCategoryProviderBase ServiceRankCategoryProvider
		{
			get { return Provider.ServiceRankCategoryProvider; }
		}

		/// <summary>Gets the ServiceRank provider.</summary>
		public static ServiceRankProviderBase ServiceRankProvider
		{
			get { return Provider.ServiceRankProvider; }
		}

		/// <summary>Gets the ServiceEvaluation provider.</summary>
		public static ServiceEvaluationProviderBase ServiceEvaluationProvider
		{
			get { return Provider.ServiceEvaluationProvider; }
		}

		/// <summary>Gets the SystemAdmin provider.</summary>
		public static SystemAdminProviderBase SystemAdminProvider
		{
			get { return Provider.SystemAdminProvider; }
		}

		/// <summary>Gets the UserType provider.</summary>
		public static UserTypeProviderBase UserTypeProvider
		{
			get { return Provider.UserTypeProvider; }
		}

		/// <summary>Gets the User provider.</summary>
		public static UserProviderBase UserProvider
		{
			get { return Provider.UserProvider; }
		}

		/// <summary>Gets the SystemSettings provider.</summary>
		public static SystemSettingsProviderBase SystemSettingsProvider
		{
			get { return Provider.SystemSettingsProvider; }
		}

		/// <summary>Gets the ServiceCategory provider.</summary>
		public static ServiceCategoryProviderBase ServiceCategoryProvider
		{
			get { return Provider.ServiceCategoryProvider; }
		}

		/// <summary>Gets the IUser provider.</summary>
		public static IUserProviderBase IUserProvider
		{
			get { return Provider.IUserProvider; }
		}

		/// <summary>Gets the ChargeHistory provider.</summary>
		public static ChargeHistoryProviderBase ChargeHistoryProvider
		{
			get { return Provider.ChargeHistoryProvider; }
		}

		/// <summary>Gets the CallHistory provider.</summary>
		public static CallHistoryProviderBase CallHistoryProvider
		{
			get { return Provider.CallHistoryProvider; }
		}

		/// <summary>Gets the News provider.</summary>
		public static NewsProviderBase NewsProvider
		{
			get { return Provider.NewsProvider; }
		}

		/// <summary>Gets the Service provider.</summary>
		public static ServiceProviderBase ServiceProvider
		{
			get { return Provider.ServiceProvider; }
		}

		/// <summary>Gets the PaymentHistory provider.</summary>
		public static PaymentHistoryProviderBase PaymentHistoryProvider
		{
			get { return Provider.PaymentHistoryProvider; }
		}

		/// <summary>Gets the NewsType provider.</summary>
		public static NewsTypeProviderBase NewsTypeProvider
		{
			get { return Provider.NewsTypeProvider; }
		}
		#endregion
	}
}
