using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is used to sort collection of <see cref="CallHistory"/> objects.
	/// </summary>
	public class CallHistoryComparer:IComparer<CallHistory>
	{
	
		CallHistoryColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryComparer"/> class.
		/// </summary>
		public CallHistoryComparer()
		{
			this.whichComparison = CallHistoryColumn.PKID;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryComparer"/> class.
		/// </summary>
		/// <param name="column"><see cref="CallHistoryColumn"/> to sort on.</param>		
		public CallHistoryComparer(CallHistoryColumn column)
		{
			this.whichComparison = column;
		}
	
				
		/// <summary>
		/// Determines whether two instances of <see cref="CallHistory"/> class compare as equal.
		/// </summary>
		/// <param name="a">An instance of <see cref="CallHistory"/> to compare.</param>
		/// <param name="b">An instance of <see cref="CallHistory"/> to compare.</param>
		/// <returns><c>true</c> if both instances compare as equal; otherwise, <c>false</c>.</returns>		
		public bool Equals(CallHistory a, CallHistory b)
		{
			return (this.Compare(a,b) == 0) ;
		}
		
		/// <summary>
		/// OnHashCode the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Returns the HashCode as in integer value.</returns>
		public int GetHashCode(CallHistory entity)
		{
			// The hash comes from the entity, not from the compared column.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of <see cref="CallHistory"/> class and 
		/// returns an integer indicating whether the first instance is less than, equal to, or greater than the second instance.
		/// </summary>
		/// <param name="a">An instance of <see cref="CallHistory"/> to compare.</param>
		/// <param name="b">An instance of <see cref="CallHistory"/> to compare.</param>
		/// <returns>Signed number indicating the relative value of this instance and the value parameter.</returns>
		public int Compare(CallHistory a, CallHistory b)
		{
			// Compares by the property named like the chosen column, using reflection on each
			// call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);			
		}
		
		
		/// <summary>
		/// Returns the <see cref="CallHistoryColumn"/> used by the current instance.
		/// </summary>
		public CallHistoryColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}		
	}
}
