	#region Using directives

	using System.Collections;
	using System.Xml.Serialization; 
	using Zennelix.Entities;
	#endregion

namespace Zennelix.Entities
{
	///<summary>
	///  This class is an implementation of the 'IComparer' interface.
	///</summary>
	public class ServiceRankComparer : System.Collections.Generic.IComparer< ServiceRank >
	{
		
		#region Private Member Declarations
		/// <summary>
		/// The default constructor leaves this at the enum's zero value.
		/// </summary>
		private ServiceRankColumn whichComparison;
		#endregion

		#region Default ( Empty ) Class Constructor
		/// <summary>
		/// Default class constructor.
		/// </summary>
		public ServiceRankComparer()
		{
			this.whichComparison = ServiceRankColumn.ServiceRankID;
		}
		#endregion
		
		#region Initialization Constructor
		/// <summary>
		/// Initializes a new instance of the ServiceRankComparer class.
		/// </summary>
		/// <param name="column">The column to use for comparison.</param>		
		public ServiceRankComparer(ServiceRankColumn column)
		{
			whichComparison = column;
		}
		#endregion

		#region IComparer<ServiceRank> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="a">A ServiceRank object to compare to this instance.</param>
		/// <param name="b">A ServiceRank object to compare to this instance.</param>
		/// <returns>
		///		true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(ServiceRank a, ServiceRank b)
		{
			// Equality here means the selected column compares equal, not that the whole record
			// matches.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <param name="entity">A ServiceRank object to compare to this instance.</param>
		/// <returns>A hash code for the ServiceRank object.</returns>
		public int GetHashCode(ServiceRank entity)
		{
			// Hashing is delegated to the entity and ignores the selected column, so it is not
			// tied to the equality defined above.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two ServiceRankBase objects based on a given property.
		/// </summary>
		/// <param name="a">A ServiceRank object to compare to this instance.</param>
		/// <param name="b">A ServiceRank object to compare to this instance.</param>
		/// <returns>
		/// A signed number indicating the relative values of this instance and the obj parameter.
		/// Less than zero - This instance precedes obj in the sort order.
		/// Zero - This instance occurs in the same position in the sort order as obj.
		/// Greater than zero - This instance follows obj in the sort order.
		/// </returns>
		public int Compare(ServiceRank a, ServiceRank b)
		{
			// The column's enum name is used as the property name to compare on, so each enum
			// member must match a property name. A new comparer is built on every call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
		    return comparer.Compare(a, b);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the which property to use for comparison.
		/// </summary>
		public ServiceRankColumn WhichComparison
		{
			get
			{	
				return whichComparison;
			}
			set
			{	
				// Changing the column takes effect on the next Compare call.
				whichComparison = value;
			}
		}
		#endregion
	}
}
