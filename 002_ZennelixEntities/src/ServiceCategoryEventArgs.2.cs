using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceCategoryBase"/>.
	/// </summary>
	public class ServiceCategoryEventArgs : EventArgs
	{
		private ServiceCategoryColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceCategoryEventArgs"></see> class.
		/// </summary>
		public ServiceCategoryEventArgs(ServiceCategoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="Zennelix.Entities.ServiceCategoryColumn"/> that changes.
		/// </summary>
		public ServiceCategoryColumn Column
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
