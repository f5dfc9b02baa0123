using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceRankCategoryBase"/>.
	/// </summary>
	public class ServiceRankCategoryEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryEventArgs"></see> class.
		/// </summary>
		public ServiceRankCategoryEventArgs(ServiceRankCategoryColumn column, object value)
		{
		}
	}
}
