#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a ServiceCategory entity event.
	/// </summary>
	public delegate void ServiceCategoryEventHandler(object sender, ServiceCategoryEventArgs e);
}
