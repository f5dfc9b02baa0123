#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a SystemAdmin entity event.
	/// </summary>
	public delegate void SystemAdminEventHandler(object sender, SystemAdminEventArgs e);
}
