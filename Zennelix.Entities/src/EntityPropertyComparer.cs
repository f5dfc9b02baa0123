using System;
using System.Collections;

namespace Zennelix.Entities
{
	/// <summary>
	/// EntityPropertyComparer class compares two objects specified in parameter. 
	/// </summary>
	public class EntityPropertyComparer: IComparer
	{
        private string PropertyName;

		/// <summary>
		/// Initializes with PropertyName to be compared.
		/// </summary>
		/// <param name="propertyName">Specified Property Name to be compared.</param>
		public EntityPropertyComparer(string propertyName)
		{
			this.PropertyName = propertyName;
		}

		#region IComparer Members

		/// <summary>
		/// Compare two entity objects and returns 1, 0 and -1.
		/// </summary>
		/// <param name="x">EntityBase type object to compare.</param>
		/// <param name="y">EntityBase type object to compare.</param>
		/// <returns>A signed number indicating the relative order of the two property values.</returns>
		public int Compare(object x, object y)
		{

			//Get the Property object of the type of object passed
			object objA = x.GetType().GetProperty(this.PropertyName).GetValue(x, null);
			// Both objects must expose a public property with this name, or GetProperty returns
			// null and this line throws.
			object objB = y.GetType().GetProperty(this.PropertyName).GetValue(y, null);

			// Null sorts before any value, and two nulls compare as equal.
			if( objA != null && objB == null )
					return 1;
			if( objA == null && objB != null)
					return -1;
			if( objA == null && objB == null)
					return 0;

			// A non-null value must implement IComparable, and CompareTo may throw if the two
			// values have different types.
			return ((IComparable)objA).CompareTo(objB);

		}
		#endregion
	}		
}
