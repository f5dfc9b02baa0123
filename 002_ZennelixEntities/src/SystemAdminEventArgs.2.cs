using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="SystemAdminBase"/>.
	/// </summary>
	public class SystemAdminEventArgs : EventArgs
	{
		private SystemAdminColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemAdminEventArgs"></see> class.
		/// </summary>
		public SystemAdminEventArgs(SystemAdminColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="Zennelix.Entities.SystemAdminColumn"/> that changes.
		/// </summary>
		public SystemAdminColumn Column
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
