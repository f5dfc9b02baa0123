#region Using Directives

using System;
using System.Xml.Serialization;
using System.Collections.Generic;


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	///	Comparer class used to perform typesafe sorting of <see cref="ServiceCategory"/> objects.
	/// </summary>
	public class ServiceCategoryComparer : System.Collections.Generic.IComparer<ServiceCategory>
	{
		/// <summary>
		/// Defaults to CategoryID, the first enum member, when the parameterless constructor is
		/// used.
		/// </summary>
		ServiceCategoryColumn whichComparison;
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryComparer"/> class.
		/// </summary>
		public ServiceCategoryComparer()
		{
			this.whichComparison = ServiceCategoryColumn.CategoryID;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ServiceCategoryComparer"/> class
		/// using the specified comparison.
		/// </summary>
		/// <param name="column">The <see cref="ServiceCategoryColumn" /> value to use in the comparison.</param>
		public ServiceCategoryComparer(ServiceCategoryColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

		#region Comparison Methods

		///<summary>
		/// Determines whether the two entities compare as equal.
		///</summary>
		/// <param name="a"><see cref="ServiceCategory"/> implementing type.</param>
		/// <param name="b"><see cref="ServiceCategory"/> implementing type.</param>
		///<returns><c>true</c> if the comparison yields 0; otherwise, <c>false</c>.</returns>
	    public bool Equals(ServiceCategory a, ServiceCategory b)
	    {
			// True when the selected column compares equal, not when the two objects are the same
			// entity.
			return (this.Compare(a, b) == 0);
	    }
	    
		/// <summary>
		///	<para>Returns a hash code for the specified entity.</para>
		/// </summary>
		/// <param name="entity">An entity implementing the IEntity interface.</param>
		/// <returns>
		///	<para>A hash code for the entity.</para>
		/// </returns>
	    public int GetHashCode(ServiceCategory entity)
	    {
			// The hash comes from the entity itself and does not depend on WhichComparison.
			return entity.GetHashCode();
	    }

		///<summary>
		/// The comparison method used when doing typesafe sorts.
		///</summary>
		/// <param name="a"><see cref="ServiceCategory"/> implementing type.</param>
		/// <param name="b"><see cref="ServiceCategory"/> implementing type.</param>
		///<returns>Standard implementation. -1, 0 or 1.</returns>
		public int Compare(ServiceCategory a, ServiceCategory b)
		{

			// Looks the property up by the enum member's name, so every ServiceCategoryColumn name
			// must match a property name exactly. A new property comparer is built on each call.
			EntityPropertyComparer propComparer = new EntityPropertyComparer(whichComparison.ToString());
			return propComparer.Compare(a, b);
		}

		#endregion

		#region Public Properties			

		/// <summary>
		/// Gets or sets the <see cref="ServiceCategoryColumn"/> value that indicates which Property value to compare during a sorting operation.
		/// </summary>
		/// <value>
		/// An <see cref="ServiceCategoryColumn"/> value.
		/// </value>
		public ServiceCategoryColumn WhichComparison
		{
			get {return whichComparison; }
			set {whichComparison = value;}
		}
		#endregion

	}//End Comparer

} // end namespace
