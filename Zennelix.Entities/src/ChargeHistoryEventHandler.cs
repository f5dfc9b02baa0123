#region Using directives
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a ChargeHistory entity event.
	/// </summary>
	public delegate void ChargeHistoryEventHandler(object sender, ChargeHistoryEventArgs e);
}
