using System;
using System.Xml.Serialization;

using Zennelix;
using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// Provides data for the various CallHistory related events.
	/// </summary>
	public class CallHistoryEventArgs : EventArgs
	{
		private CallHistoryColumn column;
		/// <summary>
		/// The column's value at the time the event fired. The one-argument constructor leaves it
		/// null.
		/// </summary>
		private object value;
	
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="column">One of the <see cref="CallHistoryColumn"/> values.</param>
		public CallHistoryEventArgs(CallHistoryColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Constructs a new instance with specified values.
		/// </summary>
		/// <param name="column">One of the <see cref="CallHistoryColumn"/> values.</param>
		/// <param name="value">The specific value.</param>
		public CallHistoryEventArgs(CallHistoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the specified <see cref="CallHistoryColumn"/> instance.
		/// </summary>
		public CallHistoryColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Returns the value assigned to the specified <see cref="CallHistoryColumn"/>.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
