using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="ServiceEvaluationBase"/>.
	/// </summary>
	public class ServiceEvaluationEventArgs : EventArgs
	{
		private ServiceEvaluationColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceEvaluationEventArgs"></see> class.
		/// </summary>
		public ServiceEvaluationEventArgs(ServiceEvaluationColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="Zennelix.Entities.ServiceEvaluationColumn"/> that changes.
		/// </summary>
		public ServiceEvaluationColumn Column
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
