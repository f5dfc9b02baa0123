using System.ComponentModel;

namespace Zennelix.Entities
{
	/// <summary>
	/// Entity interface
	/// </summary>
	public interface IEntity
	{		
		/// <summary>
		/// Returns the associated table of the object
		/// </summary>
		string EntityTableName { get; }

		/// <summary>
		/// Returns true if the object has changes
		/// </summary>
		bool IsDirty { get; }

		/// <summary>
		/// Returns true of the object is new and not in the database
		/// </summary>
		bool IsNew { get; }
		
		/// <summary>
		/// Returns true of the object has been marked for deletion
		/// </summary>
		bool IsDeleted { get; }
			
		/// <summary>
		/// Returns true if the object is valid
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// Returns the current state of the Entity
		/// </summary>
		EntityState EntityState { get; }
		
		/// <summary>
		/// Resets the IsNew, IsDirty, and EntityState;
		/// </summary>
		void AcceptChanges();
		/// <summary>
		/// Marks an Entity to be Deleted
		/// </summary>
		void MarkToDelete();

		/// <summary>
		/// Gets or sets the ParentCollection for an Entity
		/// </summary>
		object ParentCollection { get; set; }
		
		/// <summary>
		/// Returns all of the table columns for the Entity
		/// </summary>
		string[] TableColumns { get; }

		/// <summary>
		/// Gets or sets the Tag value for the Entity
		/// </summary>
		object Tag { get; set; }

		
		/// <summary>
		/// Occurs when a public property value is changed.
		/// </summary>
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gets or Sets whether or not the Entity is tracked
		/// </summary>
		bool IsEntityTracked { get; set; }
		
		/// <summary>
		/// Gets or Sets the Key for the Entity.
		/// </summary>
		string EntityTrackingKey { get; set; }		
	}
}
