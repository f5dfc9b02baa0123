using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Tracking Policy
	/// </summary>
	[Flags]
	public enum TrackingPolicy 
	{	
		/// <summary>
		/// Track Unchanged Entities
		/// </summary>
		TrackingUnchanged = 1,

		/// <summary>
		/// Track Changed Entities
		/// </summary>
		TrackingChanged = 2,
		
	}

	/// <summary>
	/// Values are explicit because states may be stored or compared as numbers; Unchanged is zero,
	/// so a default-initialized state reads as Unchanged.
	/// </summary>
	public enum EntityState 
	{
		/// <summary>
		/// Unchanged
		/// </summary>
		Unchanged=0,

		/// <summary>
		/// Added
		/// </summary>
		Added=1,

		/// <summary>
		/// Changed
		/// </summary>
		Changed=2,

		/// <summary>
		/// Deleted
		/// </summary>
		Deleted = 3
	}

}
