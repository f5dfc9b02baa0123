#region Using Directives
#endregion

namespace Zennelix.Data
{	
	/// <summary>
	/// Specifies how to process entity data.
	/// </summary>
	public enum LoadPolicy
	{		
		/// <summary>
		/// Preserve changes made to the entity.
		/// </summary>
		PreserveChanges = 0,
		
		/// <summary>
		/// Reject the changes made to the entity.
		/// </summary>
		DiscardChanges = 1
	}
}
