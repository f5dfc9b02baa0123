using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="SystemAdminBase"/>.
	/// </summary>
	public class SystemAdminEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemAdminEventArgs"></see> class.
		/// </summary>
		public SystemAdminEventArgs(SystemAdminColumn column, object value)
		{
		}
	}
}
