#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a PaymentHistory entity event.
	/// </summary>
	public delegate void PaymentHistoryEventHandler(object sender, PaymentHistoryEventArgs e);
}
