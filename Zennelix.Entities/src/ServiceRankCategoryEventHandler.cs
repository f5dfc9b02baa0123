#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a ServiceRankCategory entity event.
	/// </summary>
	public delegate void ServiceRankCategoryEventHandler(object sender, ServiceRankCategoryEventArgs e);
}
