using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Zennelix.Entities
{
	///<summary>
	/// This class is an implementation of the 'IComparer' interface
	/// for <see cref="Service"/> objects.
	///</summary>
	public class ServiceComparer : System.Collections.Generic.IComparer<Service>
	{
		#region Constructors
	
		///<summary>
		/// Initializes a new instance of the <see cref="ServiceComparer"/> class.
		///</summary>
		public ServiceComparer()
		{
			this.whichComparison = ServiceColumn.ServiceID;
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="ServiceComparer"/> class.
		///</summary>
		///<param name="column">One of the <see cref="ServiceColumn"/> enumeration values.</param>
		public ServiceComparer(ServiceColumn column) 
		{
			// The default constructor sets this to the enumeration's lowest defined value, so
			// comparison then uses that first column.
			this.whichComparison = column;
		}
		#endregion Constructors
	
		ServiceColumn whichComparison;

		///<summary>
		/// Determines whether the specified <see cref="Service"/> 
		/// instances are considered equal.
		///</summary>
		///<param name="a">The first <see cref="Service"/> to compare.</param>
		///<param name="b">The second <see cref="Service"/> to compare.</param>
		///<returns>Returns <c>true</c> if the <see cref="Service"/> instances are equal; otherwise, <c>false</c>.</returns>
		public bool Equals(Service a, Service b)
		{
			// Equality follows the chosen column only, so two services that differ elsewhere can
			// be equal here.
			return (Compare(a, b) == 0);
		}

		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <param name="entity">
		/// <see cref="Service"/> instance</param>
		/// <returns>A hash code for the <see cref="Service"/>.
		/// </returns>
		public int GetHashCode(Service entity)
		{		
			// The hash ignores the comparison column, so it can disagree with Equals for distinct
			// instances holding equal column values.
			return entity.GetHashCode();
		}
		
		
		/// <summary>
		/// Performs a comparison of two object of type <see cref="Service"/>  and returns a value indicating
		/// whether one is less than, equal to, or greater than the other.
		/// </summary>
		///<param name="a">The first <see cref="Service"/> to compare.</param>
		///<param name="b">The second <see cref="Service"/> to compare.</param>
		/// <returns>
		/// <para>A value of -1 indicates a is 'less than' b.</para>
		/// <para>A value of 0 indicates a is 'equal to' b.</para>
		/// <para>A value of 1 indicates a is 'greater than' b.</para>
		///</returns>
		public int Compare(Service a, Service b)
		{
            // The column is looked up by its enum name, which must match a property name on
            // Service; a new comparer is built on every call.
            EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
            return comparer.Compare(a, b);
		}

		///<summary>
		/// Gets or sets one of the <see cref="ServiceColumn"/>
		/// enumeration values, which is used for comparison.
		///</summary>
		public ServiceColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	} // End Class
} // End namespace
