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
	///An IComparer to Sort By News using common sorting techniques.
	///</summary>
	public class NewsComparer : IComparer<News>
	{
		#region NewsColumn enum type
		/// <summary>
		/// Defaults to the first NewsColumn member when the parameterless constructor is used.
		/// </summary>
		private NewsColumn whichComparison;
		
		#endregion

		#region Default Constructor

		///<summary>
		///Public Default Constructor
		///</summary>		
		public NewsComparer()
		{
			this.whichComparison = NewsColumn.NewsID;
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="column">The column to sort against.</param>
		public NewsComparer(NewsColumn column)
		{
			whichComparison = column;
		}
		#endregion
		
		#region IComparer<News> Members
		
		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public bool Equals(News a, News b)
		{
			// Equality covers only the selected column, so different news items with the same
			// value there compare equal.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Helper method that serves as a hashing mecanism to identify a <see cref="IComparer"/> entity.
		/// </summary>
		/// <param name="entity">An Instance of <see cref="News"/> to evaluate.</param>
		/// <returns>An indentifier helping to process a specific News.</returns>
		public int GetHashCode(News entity)
		{
			// Uses the entity's own hash, not the compared column, so it may disagree with Equals
			// above in hashed collections.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public int Compare(News a, News b) 
		{
		    // Do the comparison by passing in the type to compare against
		    EntityPropertyComparer comparer = 
			    new EntityPropertyComparer(whichComparison.ToString());
		    // A new EntityPropertyComparer is built per call, and the column is passed by enum
		    // name, which must stay equal to the property name.
		    return comparer.Compare(a, b);
 		}
 
		/// <summary>
		/// Gets or sets an <see cref="NewsColumn"/> member to specify which column should be compared against.
		/// </summary>
		/// <value>
		/// <see cref="whichComparison"/> is a member of the <see cref="NewsColumn"/> enumeration.
		/// </value>
		public NewsColumn WhichComparison
		{
			get {return whichComparison;}
			// A new column takes effect from the next Compare call.
			set {whichComparison = value;}
		}
		
		#endregion				
	} // End class Class
}
