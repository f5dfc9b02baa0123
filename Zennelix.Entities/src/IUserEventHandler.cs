#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a IUser entity event.
	/// </summary>
	public delegate void IUserEventHandler(object sender, IUserEventArgs e);
}
