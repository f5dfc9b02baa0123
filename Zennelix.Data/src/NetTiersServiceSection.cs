using System;
using System.Configuration;

namespace Zennelix.Data.Bases
{
    /// <summary>
    /// Represents the DataRepository section within a configuration file.
    /// </summary>
    public class NetTiersServiceSection : ConfigurationSection
    {
        /// <summary>
        /// Gets a <see cref="ProviderSettingsCollection"/> used to cach the providers from within the configuration file.
        /// </summary>
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers
        {
            // The element maps to the "providers" child collection of the section.
            get
            {
                // The base indexer returns the collection parsed from configuration.
                return (ProviderSettingsCollection)this["providers"];
            }
        }

        /// <summary>
        /// Gets or sets the name of the default provider to use from the configuration file.
        /// </summary>
        /// <value>A <see cref="String"/> for the name of the default provider to use.</value>
        [ConfigurationProperty("defaultProvider", DefaultValue = "SqlNetTiersProvider") ]
        [StringValidator(MinLength=1)]
        public string DefaultProvider
        {
            // Falls back to "SqlNetTiersProvider" when the attribute is absent.
            get
            {
                return (string)this["defaultProvider"]; 
            }
            set
            {
                // The validator requires at least one character, so assigning a shorter value
                // throws.
                this["defaultProvider"] = value;
            }
        }

    }
}
