#region Using directives
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a CallHistory entity event.
	/// </summary>
	public delegate void CallHistoryEventHandler(object sender, CallHistoryEventArgs e);
}
