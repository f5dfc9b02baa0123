using System;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	///<summary>
	/// This class is used to represent an entity change event related to 
	/// the <see cref="Service"/> class.
	///</summary>
	public class ServiceEventArgs : EventArgs 
	{
	    ///<summary>
	    /// Initializes a new instance of the <see cref="ServiceEventArgs"/> class.
	    ///</summary>
	    ///<param name="column"><see cref="ServiceColumn"/> that has changed.</param>
		public ServiceEventArgs(ServiceColumn column)
		{
			// Value stays null with this overload.
			this.column = column;
		}

	    ///<summary>
	    /// Initializes a new instance of the <see cref="ServiceEventArgs"/> class.
	    ///</summary>
	    ///<param name="column"><see cref="ServiceColumn"/> that has changed.</param>
		/// <param name="value">The new value of the column.</param> 
		public ServiceEventArgs(ServiceColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// The column and value are set only by the constructors, so subscribers cannot alter them.
		/// </summary>
		private ServiceColumn column;
		///<summary>
		/// Gets the value of <see cref="ServiceColumn"/> that has changed.
		///</summary>
		public ServiceColumn Column{get{return column;}}

		private object value;
		///<summary>
		/// Gets the value the column is changing to
		///</summary>
		public object Value { get { return this.value; } }
		
	} // End Class
} // End namespace
