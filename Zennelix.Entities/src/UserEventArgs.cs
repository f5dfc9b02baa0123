using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Specifies the The base class from which all event class EventArgs class that contained
	/// event data to be inherited. This class can be overridden by the user.
	/// </summary>
	public class UserEventArgs : EventArgs
	{
		private UserColumn column;
		private object value;

		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserEventArgs"></see> class.
		/// </summary>
		public UserEventArgs(UserColumn column)
		{
			// With this constructor, Value stays null.
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserEventArgs"></see> class.
		/// </summary>
		public UserEventArgs(UserColumn column, object value)
		{
			this.column = column;
			// Value may hold any type, and null is passed through unchanged.
			this.value = value;
		}

		/// <summary>
		/// Gets the specified <see cref="Zennelix.Entities.UserColumn"/>.
		/// </summary>
		/// <value>The <see cref="Zennelix.Entities.UserColumn"/>.</value>
		public UserColumn Column
		{
			get
			{
				return column;
			}
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		public object Value
		{
			get
			{
				return value;
			}
		}

	}
}
