using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceRankCategoryBase"/>.
	/// </summary>
	public class ServiceRankCategoryEventArgs : EventArgs
	{
		private ServiceRankCategoryColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryEventArgs"></see> class.
		/// </summary>
		public ServiceRankCategoryEventArgs(ServiceRankCategoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="Zennelix.Entities.ServiceRankCategoryColumn"/> that changes.
		/// </summary>
		public ServiceRankCategoryColumn Column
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
