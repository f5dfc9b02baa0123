#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a Service entity event.
	/// </summary>
	public delegate void ServiceEventHandler(object sender, ServiceEventArgs e);
}
