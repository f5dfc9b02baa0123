#region Using Directives

using System;

#endregion

namespace Zennelix.Data.Bases
{			
	/// <summary>
	/// Represents a Property on an Entity object that is itself
    /// an entity with a <see cref="TList{T}"/> property representing it's
    /// child Entities.
	/// </summary>
	/// <remarks>
	/// This interface is used for DeepLoad and DeepSave operations.
	/// </remarks>
	public interface IChildEntityProperty
	{
		/// <summary>
		/// Gets the ChildEntity type.
		/// </summary>
		Enum ChildEntityType { get; }		
	}
}
