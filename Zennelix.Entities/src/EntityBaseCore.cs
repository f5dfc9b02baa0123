#region Using Directives
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Zennelix.Entities.Validation;
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// The state, tracking and validation shared by every entity; the generated entity bases
	/// supply the table, the columns and the key.
	/// </summary>
	[Serializable]
	public abstract class EntityBaseCore : IEntity, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// A new entity counts as added: saving it inserts a row.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		private bool isEntityTracked;
		private bool suppressEntityEvents;
		private object tag;

		/// <summary>
		/// True until <see cref="AcceptChanges"/> runs; EndEdit and CancelEdit of the entities
		/// read it to tell a row added through data binding from a stored one.
		/// </summary>
		protected bool bindingIsNew = true;

		/// <summary>
		/// Built on first use, with the rules of <see cref="AddValidationRules"/>.
		/// </summary>
		[NonSerialized]
		private ValidationRules validationRules;
		#endregion

		#region Constructors
		/// <summary>
		/// Protected, so only derived entity classes can construct this.
		/// </summary>
		protected EntityBaseCore()
		{
		}
		#endregion

		#region Abstract Members
		/// <summary>
		/// Returns the associated table of the object.
		/// </summary>
		[XmlIgnore]
		public abstract string EntityTableName { get; }

		/// <summary>
		/// Returns all of the table columns of the entity.
		/// </summary>
		[XmlIgnore]
		public abstract string[] TableColumns { get; }

		/// <summary>
		/// Gets or sets the collection that holds the entity.
		/// </summary>
		[XmlIgnore]
		public abstract object ParentCollection { get; set; }

		/// <summary>
		/// Gets or sets the key the entity is tracked under.
		/// </summary>
		[XmlIgnore]
		public abstract string EntityTrackingKey { get; set; }

		/// <summary>
		/// Reverts the column values to those of the last <see cref="AcceptChanges"/>.
		/// </summary>
		public abstract void CancelChanges();
		#endregion

		#region State
		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[XmlIgnore]
		public EntityState EntityState
		{
			get { return this.currentEntityState; }
			set { this.currentEntityState = value; }
		}

		/// <summary>
		/// Returns true if the entity is to be inserted, updated or deleted.
		/// </summary>
		[XmlIgnore]
		public bool IsDirty
		{
			get { return this.currentEntityState != EntityState.Unchanged; }
		}

		/// <summary>
		/// Returns true if the entity is not in the database yet.
		/// </summary>
		[XmlIgnore]
		public bool IsNew
		{
			get { return this.currentEntityState == EntityState.Added; }
		}

		/// <summary>
		/// Returns true if the entity has been marked for deletion.
		/// </summary>
		[XmlIgnore]
		public bool IsDeleted
		{
			get { return this.currentEntityState == EntityState.Deleted; }
		}

		/// <summary>
		/// Marks the entity to be deleted when it is saved.
		/// </summary>
		public void MarkToDelete()
		{
			this.currentEntityState = EntityState.Deleted;
		}

		/// <summary>
		/// Makes the current values the stored ones: the entity becomes unchanged and no longer
		/// counts as a row new to data binding.
		/// </summary>
		public virtual void AcceptChanges()
		{
			this.bindingIsNew = false;
			this.currentEntityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Gets or sets whether the entity is held by the <see cref="EntityManager"/>.
		/// </summary>
		[XmlIgnore]
		public bool IsEntityTracked
		{
			get { return this.isEntityTracked; }
			set { this.isEntityTracked = value; }
		}

		/// <summary>
		/// Gets or sets whether column and property change events are held back.
		/// </summary>
		[XmlIgnore]
		public bool SuppressEntityEvents
		{
			get { return this.suppressEntityEvents; }
			set { this.suppressEntityEvents = value; }
		}

		/// <summary>
		/// Gets or sets a value the caller attaches to the entity.
		/// </summary>
		[XmlIgnore]
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}
		#endregion

		#region Validation
		/// <summary>
		/// Adds the validation rules of the entity; overridden by the entity bases.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>
		/// Gets the validation rules of the entity.
		/// </summary>
		protected ValidationRules ValidationRules
		{
			get
			{
				if (this.validationRules == null)
				{
					this.validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return this.validationRules;
			}
		}

		/// <summary>
		/// Checks every rule against the current values; true when none is broken.
		/// </summary>
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				this.ValidationRules.CheckRules();
				return this.ValidationRules.BrokenRulesList.Count == 0;
			}
		}
		#endregion

		#region INotifyPropertyChanged
		/// <summary>
		/// Occurs when a public property value is changed.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> unless entity events are suppressed.
		/// </summary>
		/// <param name="propertyName">The name of the changed property.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (!this.suppressEntityEvents && handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
