/*
 * Concrete PaymentHistory entity; its columns, change tracking and edit handling are inherited
 * from PaymentHistoryBase.
 */
using System;

using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	///		PaymentHistory Entity.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class PaymentHistory : PaymentHistoryBase
	{
		public PaymentHistory()
		{}
	}
}
