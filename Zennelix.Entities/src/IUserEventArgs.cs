using System;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	///<summary>
	/// This class is used to represent an entity change event related to 
	/// the <see cref="IUser"/> class.
	///</summary>
	public class IUserEventArgs : EventArgs 
	{
	    ///<summary>
	    /// Initializes a new instance of the <see cref="IUserEventArgs"/> class.
	    ///</summary>
	    ///<param name="column"><see cref="IUserColumn"/> that has changed.</param>
		public IUserEventArgs(IUserColumn column)
		{
			this.column = column;
		}

	    ///<summary>
	    /// Initializes a new instance of the <see cref="IUserEventArgs"/> class.
	    ///</summary>
	    ///<param name="column"><see cref="IUserColumn"/> that has changed.</param>
		/// <param name="value">The new value of the column.</param> 
		public IUserEventArgs(IUserColumn column, object value)
		{
			// Value is null when the single-argument constructor is used.
			this.column = column;
			this.value = value;
		}
		
		private IUserColumn column;
		///<summary>
		/// Gets the value of <see cref="IUserColumn"/> that has changed.
		///</summary>
		public IUserColumn Column{get{return column;}}

		private object value;
		///<summary>
		/// Gets the value the column is changing to
		///</summary>
		public object Value { get { return this.value; } }
		
	} // End Class
} // End namespace
