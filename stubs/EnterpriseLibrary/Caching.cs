// Stand-in for Microsoft Enterprise Library Caching, Common and ObjectBuilder (not served by any registry here).
// It holds only the types the application names; the namespaces below exist because its files import them.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
	/// <summary>Priority of a cached item; named by IEntityCacheItem.</summary>
	public enum CacheItemPriority { }

	/// <summary>When a cached item expires; named by IEntityCacheItem.</summary>
	public interface ICacheItemExpiration { }

	/// <summary>How an expired cached item is refreshed; named by IEntityCacheItem.</summary>
	public interface ICacheItemRefreshAction { }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Configuration { internal static class NamespaceMarker { } }
namespace Microsoft.Practices.EnterpriseLibrary.Caching.Expirations { internal static class NamespaceMarker { } }
namespace Microsoft.Practices.EnterpriseLibrary.Common { internal static class NamespaceMarker { } }
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration { internal static class NamespaceMarker { } }
namespace Microsoft.Practices.EnterpriseLibrary.Common.Data { internal static class NamespaceMarker { } }
namespace Microsoft.Practices.ObjectBuilder { internal static class NamespaceMarker { } }
