using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="SystemSettingsBase"/>.
	/// </summary>
	public class SystemSettingsEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemSettingsEventArgs"></see> class.
		/// </summary>
		public SystemSettingsEventArgs(SystemSettingsColumn column, object value)
		{
		}
	}
}
