using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceCategoryBase"/>.
	/// </summary>
	public class ServiceCategoryEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceCategoryEventArgs"></see> class.
		/// </summary>
		public ServiceCategoryEventArgs(ServiceCategoryColumn column, object value)
		{
		}
	}
}
