#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a ServiceRank entity event.
	/// </summary>
	public delegate void ServiceRankEventHandler(object sender, ServiceRankEventArgs e);
}
