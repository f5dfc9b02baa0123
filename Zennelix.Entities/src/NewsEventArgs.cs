using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Class containing information about the event.
	/// </summary>
	public class NewsEventArgs : EventArgs
	{
		#region Variable Declarations
		/// <summary>
		/// The column is always set; the value is optional and stays null when the single-argument
		/// constructor is used.
		/// </summary>
		private NewsColumn column;
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs a new instance of this class.
		/// </summary>
		public NewsEventArgs(NewsColumn column)
        {
			this.column = column;
        }
        
        /// <summary>
		/// Constructs a new instance of this class.
		/// </summary>
		public NewsEventArgs(NewsColumn column, object value)
        {
			this.column = column;
			// Holds the value passed by the raiser; NewsBase passes the old value for
			// ColumnChanging and the new value for ColumnChanged.
			this.value = value;
        }

		#endregion

		#region Properties
		/// <summary>
		/// Specifies the 'News' was Column Changed.
		/// </summary>
		public NewsColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Specifies the 'News' was Column Changed.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
		
		#endregion
	}
}
