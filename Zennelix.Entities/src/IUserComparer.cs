using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is used to sort collection of <see cref="IUser"/> objects.
	/// </summary>
	public class IUserComparer:IComparer<IUser>
	{
	
		IUserColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IUserComparer"/> class.
		/// </summary>
		public IUserComparer()
		{
			this.whichComparison = IUserColumn.PKID;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IUserComparer"/> class.
		/// </summary>
		/// <param name="column"><see cref="IUserColumn"/> to sort on.</param>		
		public IUserComparer(IUserColumn column)
		{
			this.whichComparison = column;
		}
	
				
		/// <summary>
		/// Determines whether two instances of <see cref="IUser"/> class compare as equal.
		/// </summary>
		/// <param name="a">An instance of <see cref="IUser"/> to compare.</param>
		/// <param name="b">An instance of <see cref="IUser"/> to compare.</param>
		/// <returns><c>true</c> if both instances compare as equal; otherwise, <c>false</c>.</returns>		
		public bool Equals(IUser a, IUser b)
		{
			return (this.Compare(a,b) == 0) ;
		}
		
		/// <summary>
		/// OnHashCode the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Returns the HashCode as in integer value.</returns>
		public int GetHashCode(IUser entity)
		{
			// Uses the entity's own hash, not the compared column, so it can disagree with Equals
			// here.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of <see cref="IUser"/> class and 
		/// returns an integer indicating whether the first instance is less than, equal to, or greater than the second instance.
		/// </summary>
		/// <param name="a">An instance of <see cref="IUser"/> to compare.</param>
		/// <param name="b">An instance of <see cref="IUser"/> to compare.</param>
		/// <returns>Signed number indicating the relative value of this instance and the value parameter.</returns>
		public int Compare(IUser a, IUser b)
		{
			// Sorts by reflection on the property whose name equals the enum value's name. Without
			// the column argument, the enum's first member is used.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);			
		}
		
		
		/// <summary>
		/// Returns the <see cref="IUserColumn"/> used by the current instance.
		/// </summary>
		public IUserColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}		
	}
}
