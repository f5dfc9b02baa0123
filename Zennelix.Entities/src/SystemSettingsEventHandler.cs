#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a SystemSettings entity event.
	/// </summary>
	public delegate void SystemSettingsEventHandler(object sender, SystemSettingsEventArgs e);
}
