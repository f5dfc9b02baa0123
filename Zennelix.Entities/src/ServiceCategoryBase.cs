using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{

	/// <summary>
	///		A base entity strongly typed representing the ServiceCategory object.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ServiceCategoryBase : EntityBase, IEntityId<ServiceCategoryKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	    #region Data Containers
	
		/// <summary>
		/// Holds every column value in one object, so edit backups, the accepted snapshot and the
		/// live values can each be kept or swapped as a whole.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class ServiceCategoryEntityData : ICloneable
		{
						/// <summary>
			///  CategoryID: 
			/// </summary>
			public int CategoryID;
	
						/// <summary>
			///  ParentID: 
			/// </summary>
			public int ParentID;
	
						/// <summary>
			///  CategoryCode: 
			/// </summary>
			public string CategoryCode = default(string);
	
						/// <summary>
			///  CategoryName: 
			/// </summary>
			public string CategoryName = string.Empty;
	
						/// <summary>
			///  Description: 
			/// </summary>
			public string Description = default(string);
	
						/// <summary>
			///  CreateDateTime: 
			/// </summary>
			public DateTime? CreateDateTime = (DateTime?)null;
			
			#region ICloneable Members

			/// <summary>
			/// A field-by-field copy is enough to make the result independent. Strings are
			/// immutable, and int and DateTime? are value types. A field added to the container
			/// must also be copied here, or backups and snapshots will drop it.
			/// </summary>
			public object Clone()
			{
				ServiceCategoryEntityData d = new ServiceCategoryEntityData();
	
				d.CategoryID = this.CategoryID;
				d.ParentID = this.ParentID;
				d.CategoryCode = this.CategoryCode;
				d.CategoryName = this.CategoryName;
				d.Description = this.Description;
				d.CreateDateTime = this.CreateDateTime;
				
				return d;
			}
			
			#endregion
		}
	
		#endregion Data Containers
		
		/// <summary>
		///		Fires when the value of a property is about to change.
		/// </summary>
		[field: NonSerialized]
		public event ServiceCategoryEventHandler ColumnChanging;

		/// <summary>
		///		Fires when the value of a property changes.
		/// </summary>
		[field: NonSerialized]
		public event ServiceCategoryEventHandler ColumnChanged;

	
		/// <summary>
		///		Internal member variable for the entity's data container
		/// </summary>
		private ServiceCategoryEntityData entityData;
		/// <summary>
		/// Snapshot of the values as last accepted. AcceptChanges replaces it, IsPropertyChanged
		/// and HasDataChanged compare against it, and CancelChanges restores from it.
		/// </summary>
		private ServiceCategoryEntityData _originalData;
		/// <summary>
		/// Set only while an edit is open (inTxn true), from BeginEdit until EndEdit or CancelEdit
		/// clears it.
		/// </summary>
		private ServiceCategoryEntityData backupData;
		
		/// <summary>
		///		Internal member variable for the entity tracking key
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		///		Internal member variable for the parent collection
		/// </summary>
		[NonSerialized]
		private TList<ServiceCategory> parentCollection;
		
		/// <summary>
		///		Internal member variable to keep track of whether we're in an
		///		edit transaction (BeginEdit/EndEdit/CancelEdit).
		/// </summary>
		private bool inTxn = false;

		
		#region Construction

		/// <summary>
		///		Initializes a new instance of the <see cref='ServiceCategoryBase'/> class.
		/// </summary>
		public ServiceCategoryBase()
		{
			// A fresh container starts with CategoryName as an empty string, CategoryCode,
			// Description and CreateDateTime as null, and both ids at 0.
			this.entityData = new ServiceCategoryEntityData();
			this.backupData = null;
		}

		/// <summary>
		///		Initializes a new instance of the <see cref='ServiceCategoryBase'/> class.
		/// </summary>
		public ServiceCategoryBase(int serviceCategoryParentID, string serviceCategoryCategoryCode, string serviceCategoryCategoryName, string serviceCategoryDescription, DateTime? serviceCategoryCreateDateTime) : this()
		{
			// Assigns through the property setters, so each differing value raises ColumnChanging,
			// ColumnChanged and PropertyChanged. CategoryID is not set and stays 0.
			this.ParentID = serviceCategoryParentID;
			this.CategoryCode = serviceCategoryCategoryCode;
			this.CategoryName = serviceCategoryCategoryName;
			this.Description = serviceCategoryDescription;
			this.CreateDateTime = serviceCategoryCreateDateTime;
		}
		
		/// <summary>
		/// Creates a new <see cref="ServiceCategory"/> instance.
		/// </summary>
		/// <param name="serviceCategoryParentID">Parent ID</param>
		/// <param name="serviceCategoryCategoryCode">Category Code</param>
		/// <param name="serviceCategoryCategoryName">Category Name</param>
		/// <param name="serviceCategoryDescription">Description</param>
		/// <param name="serviceCategoryCreateDateTime">Create Date Time</param>
		/// <returns>An instance of the <see cref="ServiceCategory"/> class.</returns>
		public static ServiceCategory CreateServiceCategory(int serviceCategoryParentID, string serviceCategoryCategoryCode, string serviceCategoryCategoryName, string serviceCategoryDescription, DateTime? serviceCategoryCreateDateTime)
		{
			// Also assigns through the setters rather than the container, with CategoryID left at
			// 0.
			ServiceCategory newServiceCategory = new ServiceCategory();
			newServiceCategory.ParentID = serviceCategoryParentID;
			newServiceCategory.CategoryCode = serviceCategoryCategoryCode;
			newServiceCategory.CategoryName = serviceCategoryCategoryName;
			newServiceCategory.Description = serviceCategoryDescription;
			newServiceCategory.CreateDateTime = serviceCategoryCreateDateTime;
			return newServiceCategory;
		}
		
		#endregion Construction

		#region Events trigger

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(ServiceCategoryColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(ServiceCategoryColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanging(ServiceCategoryColumn column, Object value)
		{
			// A tracked entity that is not in the Added state is removed from EntityManager
			// tracking before any column changes, unless TrackChangedEntities is set. This runs
			// even when SuppressEntityEvents is on.
			if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
		
			if (!SuppressEntityEvents)
			{
				// The delegate is read into a local once, so a handler removed after the null
				// check cannot cause a null call.
				ServiceCategoryEventHandler handler = this.ColumnChanging;
				
				if( handler != null)
				{
					handler(this, new ServiceCategoryEventArgs( column, value ) );
				}
			}
		}

		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanged(ServiceCategoryColumn column, Object value)
		{
			if (!SuppressEntityEvents)
			{
				ServiceCategoryEventHandler handler = this.ColumnChanged;
				
				if( handler != null)
				{
					handler(this, new ServiceCategoryEventArgs( column, value ) );
				}
				// The parent collection is told only when events are not suppressed, and only
				// after the ColumnChanged handlers have run.
				OnEntityChanged();
			}
		}

		#endregion

		#region Properties	
	
			/// <summary>
			/// 	Gets or sets the CategoryID property. 
			///		
			/// </summary>
			/// <value>This type is Int32.</value>
			[DataObjectField(true, true, false)]
			[Bindable(true)]
			[Description("")]
			[ReadOnly(false)]
			public virtual System.Int32 CategoryID
			{
				get { return entityData.CategoryID; }
				
				set
				{
					// Setting the same value returns here with no events and no state change. This
					// check also ends the round trip through EntityId below.
					if (entityData.CategoryID == value)
						return; // no change, do nothing
				
					// ColumnChanging is given the old value. ColumnChanged further down is given
					// the new one.
					OnColumnChanging(ServiceCategoryColumn.CategoryID, entityData.CategoryID);
					
					// make the change
					entityData.CategoryID = value;
					// Keeps the key in step with the entity. The key's setter writes CategoryID
					// back to this entity, which stops at the equality check above because the
					// container already holds the value.
					EntityId.CategoryID = value;
					
						// Only Unchanged moves to Changed. Added and any other state is left as it
						// is.
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.CategoryID, entityData.CategoryID);
					// PropertyChanged is raised last, after ColumnChanged and the parent
					// notification.
					OnPropertyChanged("CategoryID");
				}
			}
			/// <summary>
			/// 	Gets or sets the ParentID property. 
			///		Cannot be NULL in the database.
			/// </summary>
			/// <value>This type is Int32.</value>
			[DataObjectField(false, false, false)]
			[Bindable(true)]
			[Description("")]
			public virtual System.Int32 ParentID
			{
				get { return entityData.ParentID; }
				
				set
				{
					if (entityData.ParentID == value)
						return; // no change, do nothing
				
					OnColumnChanging(ServiceCategoryColumn.ParentID, entityData.ParentID);
					
					// make the change
					entityData.ParentID = value;
					
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.ParentID, entityData.ParentID);
					OnPropertyChanged("ParentID");
				}
			}
			/// <summary>
			/// 	Gets or sets the CategoryCode property. 
			///		
			/// </summary>
			/// <value>This type is varchar.</value>
			[DataObjectField(false, false, true, 50)]
			[Bindable(true)]
			[Description("")]
			public virtual System.String CategoryCode
			{
				get { return entityData.CategoryCode; }
				
				set
				{
					// String == compares by value, ordinally. Null and an empty string count as
					// different, so switching between them is a change.
					if (entityData.CategoryCode == value)
						return; // no change, do nothing
				
					OnColumnChanging(ServiceCategoryColumn.CategoryCode, entityData.CategoryCode);
					
					// make the change
					entityData.CategoryCode = value;
					
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.CategoryCode, entityData.CategoryCode);
					OnPropertyChanged("CategoryCode");
				}
			}
			/// <summary>
			/// 	Gets or sets the CategoryName property. 
			///		Cannot be NULL in the database.
			/// </summary>
			/// <value>This type is varchar.</value>
			[DataObjectField(false, false, false, 50)]
			[Bindable(true)]
			[Description("")]
			public virtual System.String CategoryName
			{
				get { return entityData.CategoryName; }
				
				set
				{
					if (entityData.CategoryName == value)
						return; // no change, do nothing
				
					OnColumnChanging(ServiceCategoryColumn.CategoryName, entityData.CategoryName);
					
					// make the change
					entityData.CategoryName = value;
					
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.CategoryName, entityData.CategoryName);
					OnPropertyChanged("CategoryName");
				}
			}
			/// <summary>
			/// 	Gets or sets the Description property. 
			///		
			/// </summary>
			/// <value>This type is varchar.</value>
			[DataObjectField(false, false, true, 50)]
			[Bindable(true)]
			[Description("")]
			public virtual System.String Description
			{
				get { return entityData.Description; }
				
				set
				{
					if (entityData.Description == value)
						return; // no change, do nothing
				
					OnColumnChanging(ServiceCategoryColumn.Description, entityData.Description);
					
					// make the change
					entityData.Description = value;
					
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.Description, entityData.Description);
					OnPropertyChanged("Description");
				}
			}
			/// <summary>
			/// 	Gets or sets the CreateDateTime property. 
			///		
			/// </summary>
			/// <value>This type is datetime.</value>
			[DataObjectField(false, false, true)]
			[Bindable(true)]
			[Description("")]
			public virtual System.DateTime? CreateDateTime
			{
				get { return entityData.CreateDateTime; }
				
				set
				{
					// Lifted comparison on DateTime?: two nulls are equal, while null against any
					// date is a change.
					if (entityData.CreateDateTime == value)
						return; // no change, do nothing
				
					OnColumnChanging(ServiceCategoryColumn.CreateDateTime, entityData.CreateDateTime);
					
					// make the change
					entityData.CreateDateTime = value;
					
						if ( this.EntityState == EntityState.Unchanged )
							this.EntityState = EntityState.Changed;
					
					
					OnColumnChanged(ServiceCategoryColumn.CreateDateTime, entityData.CreateDateTime);
					OnPropertyChanged("CreateDateTime");
				}
			}		
		#endregion
		
		#region Source Table

		/// <summary>
		/// Returns the name of the source table for this entity
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get { return "ServiceCategory"; }
		}
		
		#endregion Source Table


		#region Table Columns

		/// <summary>
		/// Returns an array of strings that lists all the
		/// columns that comprise the Source Table for this
		/// entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Order matches the ServiceCategoryColumn enum. A new array is built on every
				// call, so a caller that edits it changes no one else's copy.
				string[] strings = {
					"CategoryID",
					"ParentID",
					"CategoryCode",
					"CategoryName",
					"Description",
					"CreateDateTime"
				};
				
				return strings;
			}
		}
		
		#endregion
		
		#region CancelAddNew
		
		/// <summary>
		///		Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		///		Used by BindingList's AddNew() methods.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
		public void OnCancelAddNew()
		{
			// Not raised while SuppressEntityEvents is set.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				
				if( handler != null)
				{
					handler( this, EventArgs.Empty );	
				}
			}
		}
		#endregion
		
		#region IEditableObject

		void IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a backup. Repeated calls while an edit is open keep
			// the original backup instead of overwriting it with edited values.
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as ServiceCategoryEntityData;
				
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores by putting the backup container back in place, with no column or
				// property events for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// An item created through binding and then cancelled is removed from its parent
				// collection, if it has one.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove(this as ServiceCategory);
					}
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// A binding-created item becomes Added only if it was actually edited. Otherwise
				// an Unchanged item becomes Changed only when dirty.
				if ( this.IsDirty )
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared whether or not anything changed, so a later CancelEdit no longer removes
				// the item from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion
		
		#region Parent Container Property
		
		/// <summary>
		/// 	Parent Container
		/// </summary>
		/// <value>This type is string.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Anything that is not a TList<ServiceCategory>, including null, leaves the parent
			// collection null.
			set { this.parentCollection = value as TList<ServiceCategory>; }
		}

		#endregion

		#region OnEntityChanged

		/// <summary>
		/// Method for triggering parent entity changes
		/// </summary>
		private void OnEntityChanged()
		{
			// do not notify parent entity while in a transaction
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged(this as ServiceCategory);
		}
		#endregion OnEntityChanged

		#region Revert

		/// <summary>
		/// Discards the current entity changes.
		/// </summary>
		public override void CancelChanges()
		{
			// Closes any open edit first, restoring its backup, and then, if a snapshot has been
			// accepted, replaces the values with a copy of it. No change events are raised, and
			// EntityState is not touched here.
			IEditableObject imp = this as IEditableObject;
			imp.CancelEdit();
			if (_originalData != null)
			{
				this.entityData = null;
				// A copy is used so that later edits leave the snapshot intact for the next cancel.
				this.entityData = _originalData.Clone() as ServiceCategoryEntityData;
			}
		}
		
		#endregion

		#region AcceptChanges

		/// <summary>
		/// 	Accepts all changes made to the current entity.
		/// </summary>
		public override void AcceptChanges()
		{
			// standard accept procedures
			base.AcceptChanges();
			_originalData = null;
			// Taken after the base accept, as a copy, so edits to the live values never reach the
			// snapshot.
			_originalData = this.entityData.Clone() as ServiceCategoryEntityData;
		}
		
		#endregion AcceptChanges

		#region IsPropertyChanged

		/// <summary>
		///		Determines whether or not the specified column has been changed.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		///		<c>true</c> if the specified column is changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(ServiceCategoryColumn column)
		{
			// Column values outside the enum report no change.
			switch (column)
			{				
				case ServiceCategoryColumn.CategoryID:
		 			return !(entityData.CategoryID == _originalData.CategoryID);
				case ServiceCategoryColumn.ParentID:
		 			return !(entityData.ParentID == _originalData.ParentID);
				case ServiceCategoryColumn.CategoryCode:
		 			return entityData.CategoryCode != _originalData.CategoryCode;
				case ServiceCategoryColumn.CategoryName:
		 			return entityData.CategoryName != _originalData.CategoryName;
				case ServiceCategoryColumn.Description:
		 			return entityData.Description != _originalData.Description;
				case ServiceCategoryColumn.CreateDateTime:
		 			return entityData.CreateDateTime != _originalData.CreateDateTime;
				default:
					return false;
			}
		}
		
		
		/// <summary>
		/// Determines if any properties have changed
		/// </summary>
		public bool HasDataChanged()
		{
			// Short-circuits at the first differing column. The result matches an OR of
			// IsPropertyChanged over every column.
			bool changed = false;
			
			
			changed = changed || !(entityData.CategoryID == _originalData.CategoryID);
			
			changed = changed || !(entityData.ParentID == _originalData.ParentID);
			
			changed = changed || entityData.CategoryCode != _originalData.CategoryCode;
			
			changed = changed || entityData.CategoryName != _originalData.CategoryName;
			
			changed = changed || entityData.Description != _originalData.Description;
			
			changed = changed || entityData.CreateDateTime != _originalData.CreateDateTime;
			return changed;
		}
		#endregion
		
		#region Copy Methods

		/// <summary>
		/// Creates a new <see cref="ServiceCategory"/> instance and copies all the property values from 
		/// the current instance into it.
		/// </summary>
		public virtual ServiceCategory Copy()
		{
			// Built through the setters, so the copy's EntityId gets the same CategoryID. Event
			// handlers, parent collection, site and tracking key are not carried over.
			ServiceCategory copy = new ServiceCategory();
			
			copy.CategoryID = this.CategoryID;
			
			copy.ParentID = this.ParentID;
			
			copy.CategoryCode = this.CategoryCode;
			
			copy.CategoryName = this.CategoryName;
			
			copy.Description = this.Description;
			
			copy.CreateDateTime = this.CreateDateTime;
			// Makes the copy's snapshot equal to the copied values, so it reports no changed
			// properties.
			copy.AcceptChanges();
			
			return copy;
		}
		#endregion
		
		#region Clone Methods

		/// <summary>
		///		Creates a new <see cref="ServiceCategory" /> instance and copies all the property values from 
		/// the current instance into it.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}
		
		#region MakeCopyOf

		/// <summary>
		/// Returns a copy of the given entity.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Throws NotSupportedException for anything that is not ICloneable, including null,
			// since a null reference is never ICloneable.
			if ( x is System.ICloneable )
				return ((ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		#endregion MakeCopyOf
		#endregion
		
		#region Misc Methods
	
		/// <summary>
		/// Returns a slightly different version of a Copy.  
		/// Nested Entities are also copied (deep copy)
		/// </summary>
		public virtual ServiceCategory DeepCopy()
		{
			return EntityHelper.Clone<ServiceCategory>(this as ServiceCategory);
		}
		#endregion

		#region Equals Methods
		/// <summary>
		/// Determines if the passed entity is the same as the 
		/// current entity.
		/// </summary>
		/// <param name="toObject"></param>
		/// <returns></returns>
		public virtual bool Equals(ServiceCategoryBase toObject)
		{
			if (toObject == null)
				return false;

			return ServiceCategoryBase.Equals(this, toObject);
		}

		/// <summary>
		/// checks to see if two ServiceCategoryBase objects are equal
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		public static bool Equals(ServiceCategoryBase Object1, ServiceCategoryBase Object2)
		{
			// Two nulls are equal and exactly one null is not. Only column values are compared,
			// not EntityState, tracking key or parent collection.
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			else if (Object1 == null ^ Object2 == null)
			{
				return false;
			}
			// Every column is checked even after a mismatch. The result is false if any column
			// differs.
			bool equal = true;
  			
				if(Object1.CategoryID != Object2.CategoryID)
				{
					equal = false;
				}
  			
				if(Object1.ParentID != Object2.ParentID)
				{
					equal = false;
				}
  			
				// Two nulls count as equal, while null against a value, even an empty string,
				// counts as different. For example, CategoryCode null and "" are not equal.
				if(Object1.CategoryCode != null && Object2.CategoryCode != null)
				{
					if(Object1.CategoryCode != Object2.CategoryCode)
					{
						equal = false;
					}
				}
				else if(Object1.CategoryCode == null ^ Object2.CategoryCode == null)
				{
					equal = false;
				}
  			
				if(Object1.CategoryName != Object2.CategoryName)
				{
					equal = false;
				}
  			
				if(Object1.Description != null && Object2.Description != null)
				{
					if(Object1.Description != Object2.Description)
					{
						equal = false;
					}
				}
				else if(Object1.Description == null ^ Object2.Description == null)
				{
					equal = false;
				}
  			
				if(Object1.CreateDateTime != null && Object2.CreateDateTime != null)
				{
					if(Object1.CreateDateTime != Object2.CreateDateTime)
					{
						equal = false;
					}
				}
      	  			else if(Object1.CreateDateTime == null ^ Object2.CreateDateTime == null)
				{
					equal = false;
				}
			
			return equal;
		}
		#endregion
		
		#region IComparable Members
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
		#region System.ComponentModel.IComponent Members

		/// <summary>
		/// 	Gets or sets the site.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
		public ISite Site
		{
			get { return this._site; } 
			set { this._site = value; }
		}
		
		private ISite _site;
		#endregion

		#region IDisposable Members
		/// <summary>
		/// 	Occurs when the component is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		///  Call this to dispose this entity
		/// </summary>
		public void Dispose()
		{
			// The parent collection is detached before Disposed is raised, so handlers already see
			// the entity outside its collection.
			this.parentCollection = null;

			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose resources
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the explicit path, when disposing is true.
			if(disposing)
			{				
				EventHandler handler = this.Disposed;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion

		#region IEntityId<ServiceCategoryKey> Members

		private ServiceCategoryKey _entityId;

		/// <summary>
		///		Gets or sets the EntityId
		/// </summary>
		[XmlIgnore]
		public ServiceCategoryKey EntityId
		{
			get
			{
				// Created on first use and linked to this entity, taking CategoryID as it is at
				// that moment.
				if (_entityId == null)
					_entityId = new ServiceCategoryKey(this);
					
				return _entityId;
			}
			set
			{
				// Attaches the given key to this entity but keeps the key's own CategoryID.
				// Assigning null makes the next get build a new key.
				if (value != null)
					value.Entity = this;
				
				_entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// 	Gets or sets the entity tracking key.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and then cached. For example, CategoryID 42 gives
				// "ServiceCategory|42", and later CategoryID changes do not rebuild it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "ServiceCategory|" + CategoryID.ToString();

				return this.entityTrackingKey;			
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared through this setter.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}	

		#endregion
		
		#region ToString Method

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			string delimiter = System.Environment.NewLine;

			// Puts the runtime type name first, then each column on its own line prefixed with "-
			// ". Null strings and a null date print as empty. CreateDateTime is turned into text
			// with the current culture before the invariant format is applied.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{7}{6}- CategoryID: {0}{6}- ParentID: {1}{6}- CategoryCode: {2}{6}- CategoryName: {3}{6}- Description: {4}{6}- CreateDateTime: {5}{6}",
				this.CategoryID, 
				this.ParentID, 
				(CategoryCode == null ? string.Empty : CategoryCode.ToString()), 
				this.CategoryName, 
				(Description == null ? string.Empty : Description.ToString()), 
				(!CreateDateTime.HasValue ? string.Empty : CreateDateTime.ToString()), 
				delimiter, 
				this.GetType()
				);
		}
		#endregion
		
		/// <summary>
		/// Add the validation rules for this object
		/// </summary>
		protected override void AddValidationRules()
		{
			// The 50-character limits match the column sizes in the DataObjectField attributes.
			// CategoryName is the only column declared non-nullable, and the only one given
			// NotNull.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CategoryCode",50));
			ValidationRules.AddRule(CommonRules.NotNull, "CategoryName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CategoryName",50));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description",50));
		}
		
	}
}
