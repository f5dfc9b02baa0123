#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a News entity event.
	/// </summary>
	public delegate void NewsEventHandler(object sender, NewsEventArgs e);
}
