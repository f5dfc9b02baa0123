using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceEvaluationBase"/>.
	/// </summary>
	public class ServiceEvaluationEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceEvaluationEventArgs"></see> class.
		/// </summary>
		public ServiceEvaluationEventArgs(ServiceEvaluationColumn column, object value)
		{
		}
	}
}
