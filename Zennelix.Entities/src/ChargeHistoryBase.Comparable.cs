namespace Zennelix.Entities
{
	/// <summary>
	///		The IComparable piece of the ChargeHistory entity base class.
	/// </summary>
	abstract public partial class ChargeHistoryBase
	{
		#region IComparable Members

		/// <summary>
		/// Compares this instance with another by PKID; anything that is not a
		/// <see cref="ChargeHistoryBase"/>, null included, sorts before this instance.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		public virtual int CompareTo(object obj)
		{
			ChargeHistoryBase other = obj as ChargeHistoryBase;
			if (other == null)
			{
				return 1;
			}
			return this.PKID.CompareTo(other.PKID);
		}

		#endregion
	}
}
