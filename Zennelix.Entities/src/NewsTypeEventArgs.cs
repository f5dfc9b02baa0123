using System;
using System.Xml.Serialization;
using System.Security.Permissions;

namespace Zennelix.Entities
{
	#region NewsTypeEventArgs class
	
	/// <summary>
	/// <see cref="EventArgs"/> class that allows you to pass data on any event dealing with the 
	/// <see cref="NewsType"/> class. More specifically, when a <see cref="EntityBase" /> column value 
	/// is changing or has changed.
	/// </summary>
	public class NewsTypeEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields are set only in the constructors. The args are read-only once created.
		/// </summary>
		private NewsTypeColumn column;
		private Object value;
		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed</param>
		public NewsTypeEventArgs(NewsTypeColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed</param>
		/// <param name="value">The value the column has been set to</param>
		public NewsTypeEventArgs(NewsTypeColumn column, Object value)
		{
			this.column = column;
			// With the one-argument constructor, value stays null, so a null Value can mean either
			// that none was given or that the column is null.
			this.value = value;
		}
        /// <summary>
        /// Gets the column.
        /// </summary>
        /// <value>The column.</value>
        public NewsTypeColumn Column
        {
            get
            {
                return column;
            }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value of the column that has changed.</value>
		public Object Value
		{
			get { return value; }
		}
	}
	
	#endregion NewsTypeEventArgs class
}
