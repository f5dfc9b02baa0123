#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a NewsType entity event.
	/// </summary>
	public delegate void NewsTypeEventHandler(object sender, NewsTypeEventArgs e);
}
