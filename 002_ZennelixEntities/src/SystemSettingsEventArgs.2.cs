using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="SystemSettingsBase"/>.
	/// </summary>
	public class SystemSettingsEventArgs : EventArgs
	{
		private SystemSettingsColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemSettingsEventArgs"></see> class.
		/// </summary>
		public SystemSettingsEventArgs(SystemSettingsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="Zennelix.Entities.SystemSettingsColumn"/> that changes.
		/// </summary>
		public SystemSettingsColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the value: the old one on ColumnChanging, the new one on ColumnChanged.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
