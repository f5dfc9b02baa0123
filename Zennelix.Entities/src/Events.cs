/*
 * Carries column-change event data for PaymentHistory entities and sorts or matches them by one
 * chosen column. The event args pair a column with an optional value, and the comparer delegates
 * each comparison to an EntityPropertyComparer keyed by that column's name.
 */
using System;
using System.Collections.Generic;


namespace Zennelix.Entities
{
	#region PaymentHistoryEventArgs class
	public class PaymentHistoryEventArgs : EventArgs
	{
        private PaymentHistoryColumn column;
        /// <summary>
        /// Stays null when the single-argument constructor is used.
        /// </summary>
        private object value;

        public PaymentHistoryEventArgs(PaymentHistoryColumn column)
        {
            this.column = column;
        }

        public PaymentHistoryEventArgs(PaymentHistoryColumn column, object value)
        {
            this.column = column;
            this.value = value;
        }
        public PaymentHistoryColumn Column
        {
            get { return this.column ;}
        }

        public object Value
        {
            get { return this.value ;}
        }
	}
	#endregion

    #region PaymentHistoryComparer

    public class PaymentHistoryComparer : IComparer<PaymentHistory>
    {
        /// <summary>
        /// Column whose name drives every Compare call; the parameterless constructor sets it to
        /// PaymentID.
        /// </summary>
        PaymentHistoryColumn whichComparison;
        public PaymentHistoryColumn WhichComparison
        {
            get { return this.whichComparison;}
            set { this.whichComparison = value;}
        }

        public PaymentHistoryComparer()
        {
            this.whichComparison = PaymentHistoryColumn.PaymentID;
        }

        public PaymentHistoryComparer(PaymentHistoryColumn column)
        {
            this.whichComparison = column;
        }

		#region Equality Helpers
		/// <summary>
		/// True when Compare returns zero, so two entities with equal values in the selected column
		/// match even if other columns differ.
		/// </summary>
		public bool Equals(PaymentHistory a, PaymentHistory b)
		{
			return this.Compare(a, b) == 0;
		}

		public int GetHashCode(PaymentHistory entity)
		{
			return entity.GetHashCode();
		}
		#endregion

        public int Compare(PaymentHistory a, PaymentHistory b)
        {
            // Built anew on each call from the enum member's name, e.g.
            // PaymentHistoryColumn.Amount gives "Amount", so changing WhichComparison takes effect
            // on the next call.
            EntityPropertyComparer sorter = new EntityPropertyComparer(this.whichComparison.ToString());
            return sorter.Compare(a, b);
        }
    }
    #endregion

}
