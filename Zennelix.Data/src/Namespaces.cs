// Namespaces that files of this assembly import (using Zennelix.Data.Internal; using
// Zennelix.Data.SqlClient;) while taking no type from them; each needs a type to exist.

namespace Zennelix.Data.Internal
{
	/// <summary>
	/// Marks the namespace Zennelix.Data.Internal.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// Marks the namespace Zennelix.Data.SqlClient in this assembly.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
