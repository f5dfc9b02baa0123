/*
 * Concrete charge-history entity; it only supplies a parameterless constructor and takes all state
 * and behaviour from its base class.
 */
using System;
using System.Xml.Serialization;
using Zennelix.Entities;
using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	/// ChargeHistory business entity class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChargeHistory : ChargeHistoryBase
	{
		#region Constructors
		public ChargeHistory()
		{
		}
		#endregion
	}
}
