#region Using Directives
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Zennelix.Entities;

#endregion

namespace Zennelix.Entities
{
	///<summary>
	///An IComparer to Sort By User using common sorting techniques.
	///</summary>
	public class UserComparer : IComparer<User>
	{
		#region UserColumn enum type
		/// <summary>
		/// Defaults to the first UserColumn member when the parameterless constructor is used,
		/// since no value is assigned there.
		/// </summary>
		private UserColumn whichComparison;
		
		#endregion

		#region Default Constructor

		///<summary>
		///Public Default Constructor
		///</summary>		
		public UserComparer()
		{
			this.whichComparison = UserColumn.UserID;
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="column">The column to sort against.</param>
		public UserComparer(UserColumn column)
		{
			whichComparison = column;
		}
		#endregion
		
		#region IComparer<User> Members
		
		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public bool Equals(User a, User b)
		{
			// Equality here means equal on the selected column only, so two different users with
			// the same value in that column count as equal.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Helper method that serves as a hashing mecanism to identify a <see cref="IComparer"/> entity.
		/// </summary>
		/// <param name="entity">An Instance of <see cref="User"/> to evaluate.</param>
		/// <returns>An indentifier helping to process a specific User.</returns>
		public int GetHashCode(User entity)
		{
			// The hash comes from the entity itself, not from the compared column, so it need not
			// agree with Equals above; a hashed collection using this pair may treat column-equal
			// users as distinct.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public int Compare(User a, User b) 
		{
		    // Do the comparison by passing in the type to compare against
		    EntityPropertyComparer comparer = 
			    new EntityPropertyComparer(whichComparison.ToString());
		    // A new EntityPropertyComparer is built on every call, and the column is passed as its
		    // enum name, so renaming a UserColumn member must keep it matching the property name.
		    return comparer.Compare(a, b);
 		}
 
		/// <summary>
		/// Gets or sets an <see cref="UserColumn"/> member to specify which column should be compared against.
		/// </summary>
		/// <value>
		/// <see cref="whichComparison"/> is a member of the <see cref="UserColumn"/> enumeration.
		/// </value>
		public UserColumn WhichComparison
		{
			get {return whichComparison;}
			// Changing the column between sorts is allowed; the next Compare call picks up the new
			// value.
			set {whichComparison = value;}
		}
		
		#endregion				
	} // End class Class
}
