using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	#region UserTypeBase Class

    /// <summary>
    /// This class is the base class for the UserType class.
    /// </summary>
	[Serializable]
	[CLSCompliant(true)]  
	[System.ComponentModel.DataObject]
	public abstract class UserTypeBase : EntityBase, IEntityId<UserTypeKey>, IEntity, System.ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Declare an instance of the private UserType type for internal use.
		/// </summary>
		private UserTypeBase.UserTypeEntityData entityData = new UserTypeBase.UserTypeEntityData();
		
		/// <summary>
		/// Declare/Define the private instance of the UserType original data.
		/// </summary>
		private UserTypeBase.UserTypeEntityData _originalData = null;
		/// <summary>
		/// Holds the snapshot taken at BeginEdit. It is only non-null while a binding transaction
		/// is open.
		/// </summary>
		private UserTypeBase.UserTypeEntityData backupData = null;
		/// <summary>
		/// Declare the 'tracking' key.  This is used to track a 'bindable' entity even
		/// before it is valid and therefore does not have a valid Primary Key value.  This
		/// 'key' is just used internally and is never persisted.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent list until one is assigned again.
		/// </summary>
		[NonSerialized]
		private TList<UserType> parentCollection;
		private bool inTxn = false;

		#endregion

		#region Event Handling - Provides support for DataBindings (tracking changes, updating parent objects, etc...)
		#region UserTypeEventHandler
		/// <summary>
		/// Fires before a change is made to the column value.
		/// </summary>
		[field: NonSerialized]
		public event UserTypeEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires after a change has been made to the column value.
		/// </summary>
		[field: NonSerialized]
		public event UserTypeEventHandler ColumnChanged;
		#endregion

		#region CancelAddNew and Format By Hand
		/// <summary>
		/// Represents the method that will handle corresponding events.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Event to support the CancelAddNew
		/// </summary>		
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		#endregion CancelAddNew
		#endregion

		#region Constructors
		/// <summary> 
		/// Initializes a new instance of the <see cref="UserTypeBase"/> class.
		/// </summary>
		public UserTypeBase()
		{
			this.backupData = null; 
		}
		
		/// <summary> 
		/// Initializes a new instance of the <see cref="UserTypeBase"/> class.
		/// </summary>
		/// <param name="userTypeParentID">User Type Parent I.</param>
		/// <param name="userTypeTypeName">User Type Type Name. Cannot be null.</param>
		/// <param name="userTypeProportion">User Type Proportion. May be null.</param>
		/// <param name="userTypeDescription">User Type Description.</param>
		/// <param name="userTypeIsDefault">User Type Is Default.</param>
		/// <param name="userTypeCreateTime">User Type Create Time. May be null.</param>
		public UserTypeBase(
            int userTypeParentID, 
            string userTypeTypeName, 
            System.Nullable<float> userTypeProportion, 
            string userTypeDescription, 
            bool userTypeIsDefault, 
            System.Nullable<DateTime> userTypeCreateTime)
		{
			this.backupData = null;
			this.ParentID = userTypeParentID;
			this.TypeName = userTypeTypeName;
			this.Proportion = userTypeProportion;
			this.Description = userTypeDescription;
			this.IsDefault = userTypeIsDefault;
			this.CreateTime = userTypeCreateTime;
		}
		#endregion
		
		#region Factory Methods

        /// <summary>
        /// Creates a new <see cref="UserType"/> instance.
        /// </summary>
		/// <param name="userTypeParentID">User Type Parent I.</param>
		/// <param name="userTypeTypeName">User Type Type Name. Cannot be null.</param>
		/// <param name="userTypeProportion">User Type Proportion. May be null.</param>
		/// <param name="userTypeDescription">User Type Description.</param>
		/// <param name="userTypeIsDefault">User Type Is Default.</param>
		/// <param name="userTypeCreateTime">User Type Create Time. May be null.</param>
		///<returns>An instance of the Entity Class.</returns>
		public static UserType CreateUserType(
            int userTypeParentID, 
            string userTypeTypeName, 
            System.Nullable<float> userTypeProportion, 
            string userTypeDescription, 
            bool userTypeIsDefault, 
            System.Nullable<DateTime> userTypeCreateTime)
		{
			UserType newUserType = new UserType();
			newUserType.ParentID = userTypeParentID;
			newUserType.TypeName = userTypeTypeName;
			newUserType.Proportion = userTypeProportion;
			newUserType.Description = userTypeDescription;
			newUserType.IsDefault = userTypeIsDefault;
			newUserType.CreateTime = userTypeCreateTime;
			return newUserType;
		}
		#endregion Factory Methods

		#region Properties
		
		/// <summary>
		/// Gets or sets the UserTypeID property.
		/// </summary>
		[ReadOnly(false)]		
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[DescriptionAttribute("")]
		public virtual int UserTypeID
		{
			get
			{
				return entityData.UserTypeID;
			}
			
			set
			{						
				// Assigning the current value returns early, so no events fire and the entity
				// state is not touched. Each setter follows this pattern.
				if (entityData.UserTypeID == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.UserTypeID, entityData.UserTypeID);
				entityData.UserTypeID = value;
				
				// Keeps the EntityId key object in step with the column, so the key and the data
				// never disagree after an ID change.
				this.EntityId.UserTypeID = value;
				
				// Only Unchanged moves to Changed; Added or Deleted states are left alone, so a
				// new row still inserts rather than updates. The same rule holds in every setter
				// below.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.UserTypeID, entityData.UserTypeID);
				OnPropertyChanged("UserTypeID");
			}
		}
		
		/// <summary>
		/// Gets or sets the ParentID property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual int ParentID
		{
			get
			{
				return entityData.ParentID;
			}			
			set
			{
				if (entityData.ParentID == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.ParentID, entityData.ParentID);
				this.entityData.ParentID = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.ParentID, entityData.ParentID);
				OnPropertyChanged("ParentID");
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeName property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false, 50)]
		[DescriptionAttribute("")]
		public virtual string TypeName
		{
			get
			{
				return entityData.TypeName;
			}			
			set
			{
				if (entityData.TypeName == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.TypeName, entityData.TypeName);
				this.entityData.TypeName = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.TypeName, entityData.TypeName);
				OnPropertyChanged("TypeName");
			}
		}
		
		/// <summary>
		/// Gets or sets the Proportion property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		public virtual System.Nullable<float> Proportion
		{
			get
			{
				return entityData.Proportion;
			}			
			set
			{
				// Nullable comparison: null equals null, and null differs from any number, so
				// moving between null and a value counts as a change.
				if (entityData.Proportion == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.Proportion, entityData.Proportion);
				this.entityData.Proportion = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.Proportion, entityData.Proportion);
				OnPropertyChanged("Proportion");
			}
		}
		
		/// <summary>
		/// Gets or sets the Description property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		public virtual string Description
		{
			get
			{
				return entityData.Description;
			}			
			set
			{
				if (entityData.Description == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.Description, entityData.Description);
				this.entityData.Description = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.Description, entityData.Description);
				OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Gets or sets the IsDefault property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual bool IsDefault
		{
			get
			{
				return entityData.IsDefault;
			}			
			set
			{
				if (entityData.IsDefault == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.IsDefault, entityData.IsDefault);
				this.entityData.IsDefault = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.IsDefault, entityData.IsDefault);
				OnPropertyChanged("IsDefault");
			}
		}
		
		/// <summary>
		/// Gets or sets the CreateTime property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		public virtual System.Nullable<DateTime> CreateTime
		{
			get
			{
				return entityData.CreateTime;
			}			
			set
			{
				if (entityData.CreateTime == value)
				{
					return;
				}
				
				OnColumnChanging(UserTypeColumn.CreateTime, entityData.CreateTime);
				this.entityData.CreateTime = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(UserTypeColumn.CreateTime, entityData.CreateTime);
				OnPropertyChanged("CreateTime");
			}
		}
		#endregion
		
		#region Table Meta Data
		/// <summary>
		/// Gets the name of the database table associated with this business object.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override string EntityTableName
		{ 
		get
			{
				return "UserType";
			}
		}

		/// <summary> 
		/// Gets the columns associated with this table instance.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override string[] TableColumns
		{ 
		get
			{
				return new string[] {
					"UserTypeID",
					"ParentID",
					"TypeName",
					"Proportion",
					"Description",
					"IsDefault",
					"CreateTime"};
			}
		}
		#endregion
		#region CancelAddNew

		/// <summary>
		/// Execute this method from your BeginNew Event. This Event occurs just before the actual
		/// creation of the new object and gives the ability to cancel the creation by setting the 
		/// NewObject to null.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region ChangeSet Methods

		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		public void OnColumnChanging(UserTypeColumn column)
		{	
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		public void OnColumnChanged(UserTypeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		public void OnColumnChanging(UserTypeColumn column, object value)
		{	
			// An entity already tracked under its old key is dropped from EntityManager before a
			// column changes, because the tracking key can change with the data. Entities in the
			// Added state and managers that track changed entities keep the registration.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// Since this entity is already being tracked we need to stop tracking it since we
				// are going to update its tracking key
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
		
			if (!SuppressEntityEvents)
			{
				// Copying the delegate first means a handler removed during this call does not
				// cause a null invocation.
				UserTypeEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new UserTypeEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		public void OnColumnChanged(UserTypeColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				UserTypeEventHandler handler = ColumnChanged;

				if (handler != null)
				{
					handler(this, new UserTypeEventArgs(column, value));
				}

				// Runs only when events are not suppressed, after the ColumnChanged handlers have
				// seen the new value.
				OnEntityChanged();
			}
		}
		#endregion
		#region Methods
		
		/// <summary>
		/// Returns a Boolean value determinining if the column value has been modified.
		/// </summary>
		public bool IsPropertyChanged(UserTypeColumn column)
		{
			switch (column)
			{
				case UserTypeColumn.UserTypeID:
					// Every comparison here reads _originalData, which stays null until
					// AcceptChanges has run at least once; before that, any column except the
					// default case throws.
					return (entityData.UserTypeID != _originalData.UserTypeID);
				case UserTypeColumn.ParentID:
					return (entityData.ParentID != _originalData.ParentID);
				case UserTypeColumn.TypeName:
					return (entityData.TypeName != _originalData.TypeName);
				case UserTypeColumn.Proportion:
					return (entityData.Proportion != _originalData.Proportion);
				case UserTypeColumn.Description:
					return (entityData.Description != _originalData.Description);
				case UserTypeColumn.IsDefault:
					return (entityData.IsDefault != _originalData.IsDefault);
				case UserTypeColumn.CreateTime:
					return (entityData.CreateTime != _originalData.CreateTime);
				default:
					return false;
			}
		}
	
		/// <summary>
		/// Returns a Boolean value indicating whether the columns passed have ANY changes from the original values.
		/// </summary>
		public bool HasDataChanged()
		{
			// Same precondition as IsPropertyChanged: AcceptChanges must have run so _originalData
			// is set. The ORs stop comparing after the first difference, since each later term is
			// skipped once the flag is true.
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || (entityData.UserTypeID != _originalData.UserTypeID);
			hasDataChanged = hasDataChanged || (entityData.ParentID != _originalData.ParentID);
			hasDataChanged = hasDataChanged || (entityData.TypeName != _originalData.TypeName);
			hasDataChanged = hasDataChanged || (entityData.Proportion != _originalData.Proportion);
			hasDataChanged = hasDataChanged || (entityData.Description != _originalData.Description);
			hasDataChanged = hasDataChanged || (entityData.IsDefault != _originalData.IsDefault);
			hasDataChanged = hasDataChanged || (entityData.CreateTime != _originalData.CreateTime);
			return hasDataChanged;
		}

		/// <summary>
		/// Revert all changes to the original state.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			obj.CancelEdit();
			if (this._originalData != null)
			{
				this.entityData = null;
				// Restores from the baseline taken by the last AcceptChanges. _originalData starts
				// null and only AcceptChanges sets it, so on an entity never accepted the current
				// data is kept. CancelEdit runs first so an open binding
				// transaction is closed before the data is replaced.
				this.entityData = this._originalData.Clone() as UserTypeBase.UserTypeEntityData;
			}
		}
		
		/// <summary>
		/// Accepts all changes made to this instance.
		/// </summary>
		/// <remarks>
		/// EntityState is Unchanged after AcceptChanges is called.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The baseline is a field by field copy, not a shared reference, so later setter
			// writes to entityData do not alter it. Strings are shared, but they are immutable.
			this._originalData = this.entityData.Clone() as UserTypeBase.UserTypeEntityData;
		}
		
		/// <summary>
		/// Copies the current entity object to a new object of the same type.
		/// </summary>
		/// <returns>A new Entity object with the same property values.</returns>
		public virtual UserType Copy()
		{
			UserType copy = new UserType();
			copy.UserTypeID = this.UserTypeID;
			copy.ParentID = this.ParentID;
			copy.TypeName = this.TypeName;
			copy.Proportion = this.Proportion;
			copy.Description = this.Description;
			copy.IsDefault = this.IsDefault;
			copy.CreateTime = this.CreateTime;
			// Marks the copy as its own baseline, so HasDataChanged on the fresh copy reports
			// false and its state follows base.AcceptChanges rather than staying changed from the
			// setters above.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Returns a copy of the entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Makes a copy of the specified object.
		/// </summary>
		/// <param name="x">An <see cref="object"/> instance to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{								
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
			{
				// Clone only works for objects that implement ICloneable; any other object,
				// including null, throws NotSupportedException.
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Performs a deep copy of this object and related entities.
		/// </summary>
		/// <returns>A new object that is a deep copy of this instance.</returns>
		public virtual UserType DeepCopy()
		{
			// Unlike Copy, the copy is made by EntityHelper and also includes related entities.
			return EntityHelper.Clone<UserType>(this as UserType);
		}
		#endregion
		
		#region Parent Properties

		#region ParentCollection
		/// <summary>
		/// Property used for databinding to an associated parent collection.
		/// </summary>
		/// <remarks>
		/// This is typically set on the child object when a parent object is 
		/// added to a collection of its parent type.
		/// </remarks>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get 	
			{ 
				return this.parentCollection; 
			}
			
			set 
			{
				// The 'as' cast sets null for anything that is not a TList of UserType, which
				// stops parent notifications.
				this.parentCollection = value as TList<UserType>;
			}
		}
		
		/// <summary>
		/// Method called when the associated parent collection object can be updated.
		/// </summary>
		/// <remarks>
		/// This methods handles notifying the parent TList collection that this particular entity
		/// has changed so that it can handle its own internal state behavior.
		/// </remarks>
		private void OnEntityChanged()
		{
			// Enforce referential integrity in a parent collection			
			if (!SuppressEntityEvents && !inTxn)
			{
				if (this.parentCollection != null)
				{	
					this.parentCollection.EntityChanged(this as UserType);
				}
			}
		}		
		#endregion
		#region IEditableObject
		/// <summary>
		/// Begin a transaction.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Snapshot for rollback. A second BeginEdit while a transaction is open is
				// ignored, so nested calls keep the first snapshot, which data binding relies on.
				this.backupData = entityData.Clone() as UserTypeBase.UserTypeEntityData;  
				inTxn = true; 
			}
		}
		
		/// <summary>
		/// Cancel the current transaction.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Puts the snapshot back as the live data. A row added through binding and then
				// cancelled is removed from its parent list as well.
				this.entityData = this.backupData;  
				this.backupData = null;
				inTxn = false;
				if (this.bindingIsNew)
				{						                                   
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((UserType)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Commit the current transaction.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// The state only moves if something changed during the edit. A row new from
				// binding becomes Added; an Unchanged row becomes Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{	
						this.EntityState = Zennelix.Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == Zennelix.Entities.EntityState.Unchanged)
					{
						this.EntityState = Zennelix.Entities.EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit does not remove a row
				// whose edit was committed.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		#endregion
		#region Object Members
		
		/// <summary>
		/// Returns true if the values in two objects are equal.
		/// </summary>
		/// <param name="toObject">The object to compare with this instance.</param>
		/// <returns>True if the values in the objects are equal.</returns>
		public virtual bool Equals(UserTypeBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			//Get the Primary Key values and compare
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Returns true if the values in two objects are equal.
		/// </summary>
		/// <param name="Object1">The first UserTypeBase object.</param>
		/// <param name="Object2">The second UserTypeBase object.</param>
		/// <returns>True if the values in both objects are equal.</returns>
		public static bool Equals(UserTypeBase Object1, UserTypeBase Object2)
		{
			//Both null, no need to cast
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			//one or the other is null, but not both
			else if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}

			// The result is a field by field value comparison, not a check of reference or key
			// alone. Every field is checked even after a mismatch.
			bool equal = true;
			{
				if (Object1.UserTypeID != Object2.UserTypeID)
				{
					equal = false;
				}
			}
			
			{
				if (Object1.ParentID != Object2.ParentID)
				{
					equal = false;
				}
			}
			
			{
				if (Object1.TypeName != Object2.TypeName)
				{
					equal = false;
				}
			}
			
			{
				// The null checks show the rule: two nulls are equal and one null is not. Nullable
				// operators would give the same result on their own.
				if (Object1.Proportion != null && Object2.Proportion != null)
				{
					if (Object1.Proportion != Object2.Proportion)
					{
						equal = false;
					}
				}
				else if (Object1.Proportion == null ^ Object2.Proportion == null)
				{
					equal = false;
				}
			}
			
			{
				if (Object1.Description != null && Object2.Description != null)
				{
					if (Object1.Description != Object2.Description)
					{
						equal = false;
					}
				}
				else if (Object1.Description == null ^ Object2.Description == null)
				{
					equal = false;
				}
			}
			
			{
				if (Object1.IsDefault != Object2.IsDefault)
				{
					equal = false;
				}
			}
			
			{
				if (Object1.CreateTime != null && Object2.CreateTime != null)
				{
					if (Object1.CreateTime != Object2.CreateTime)
					{
						equal = false;
					}
				}
				else if (Object1.CreateTime == null ^ Object2.CreateTime == null)
				{
					equal = false;
				}
			}
			
			return equal;
		}
				
		#endregion
		#region ISite Members
		/// <summary>
		/// The ISite of the owning component.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get {return this._site; }
			set {this._site = value; }
		}	
		private System.ComponentModel.ISite _site;
		#endregion
		
		#region IDisposable Members
		
		/// <summary>
		/// Releases this instance.
		/// </summary>
		public void Dispose()
		{
			//Remove this instance from a parent collection object
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases this instance and raises the Disposed event.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (this.Disposed != null)
				{ 
					this.Disposed(this, EventArgs.Empty);
				}
			}
		}
			
		/// <summary>
		/// Occurs when this instance is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		#endregion

		#region UserTypeKey Key
		private UserTypeKey _entityId;

		/// <summary>
		/// Gets or sets the Key.
		/// </summary>
		/// <value>The EntityId Key</value>
		[XmlIgnore()]
		public UserTypeKey EntityId
		{
			get
			{
				// Created lazily and bound to this entity so the key reads its values from here.
				if (_entityId == null)
				{
					_entityId = new UserTypeKey(this);
				}
				
				return _entityId;
			}
			
			set
			{
				if (value != null)
				{
					// An assigned key is rebound to this entity before it is stored, so a key
					// never points at another instance.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion 
		
		#region Entity Tracking Key
		/// <summary>
		/// Gets or sets the key used to track the entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// Computed once and cached from UserTypeID at first read. If the ID changes
					// afterwards the key does not follow. For example, ID 7 gives "UserType|7".
					this.entityTrackingKey = "UserType|" + this.UserTypeID.ToString();
				}
				
				return this.entityTrackingKey;
			}
			
			set
			{
				// Null is ignored so the cached key is never cleared through this setter.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion Entity Tracking Key
		
		#region String Methods
		/// <summary>
		/// Returns the string representation of this instance.
		/// </summary>
		/// <returns>A System.String that represents this instance.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				@"{8}{7}- UserTypeID: {0}{7}- ParentID: {1}{7}- TypeName: {2}{7}- Proportion: {3}{7}- Description: {4}{7}- IsDefault: {5}{7}- CreateTime: {6}{7}",
				this.UserTypeID,
				this.ParentID,
				this.TypeName,
				(Proportion == null)? string.Empty: Proportion.ToString(),
				(Description == null)? string.Empty: Description.ToString(),
				this.IsDefault,
				(CreateTime == null)? string.Empty: CreateTime.ToString(), System.Environment.NewLine, this.GetType());
		}			
		#endregion
		#region Validation
		
		/// <summary>
		/// Validates all Validation Rules for this instance.
		/// </summary>
		/// <remarks>
		/// All rules for this entity should be added in this method.
		/// </remarks>
		protected override void AddValidationRules()
		{
            // TypeName must be non-null and at most 50 characters, matching the size given in its
            // DataObjectField attribute.
            ValidationRules.AddRule(Entities.Validation.CommonRules.NotNull, "TypeName");
            ValidationRules.AddRule(
                Entities.Validation.CommonRules.StringMaxLength, 
                new Entities.Validation.CommonRules.MaxLengthRuleArgs("TypeName", 50));
		}
		#endregion Validation
		#region UserTypeEntityData Struct

        /// <summary>
        /// This class holds the internal data for the UserType object.
        /// This follows the .Net pattern for a strongly typed DataRow.
        /// </summary>        
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable()]	
		protected internal class UserTypeEntityData : ICloneable
		{
       
			public int UserTypeID = 0;

            public int ParentID = 0;

            /// <summary>
            /// TypeName starts as an empty string, not null, so a new entity passes the NotNull
            /// rule until null is assigned.
            /// </summary>
            public string TypeName = string.Empty;

            public System.Nullable<float> Proportion = null;

            public string Description = null;

            public bool IsDefault = false;

            public System.Nullable<DateTime> CreateTime = null;

			#region ICloneable members

			/// <summary>
			/// Creates an identical copy of this structure and returns it as a new structure.
			/// </summary>
			/// <returns>A new structure that contains an identical copy of the field values of the original 
			/// structure instance.</returns>
			public object Clone()
			{
				// Shallow copy; every field is a value type or an immutable string, so the copy is
				// independent.
				UserTypeEntityData tmp = new UserTypeEntityData();
				tmp.UserTypeID = this.UserTypeID;
				tmp.ParentID = this.ParentID;
				tmp.TypeName = this.TypeName;
				tmp.Proportion = this.Proportion;
				tmp.Description = this.Description;
				tmp.IsDefault = this.IsDefault;
				tmp.CreateTime = this.CreateTime;

				return tmp;
			}
			#endregion
		}
		#endregion
    }
	#endregion
	#region UserType Class
	
	/// <summary>
	/// This is a Entity class which provides the entity level functionality for interacting with a Typed datasource
	/// and encapsulates the 'UserType' table.
	///</summary>
	[Serializable()]
	[CLSCompliant(true)]  
	public class UserType : UserTypeBase
	{		

	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserType"/> class.
		/// </summary>
		public UserType() : base(){}

	#endregion
	}
	#endregion
}
	#region ServiceRank related custom EventArgs class

namespace Zennelix.Entities
{
	using System;
	
	#region ServiceRankEventArgs
	
	/// <summary>
	/// Provides event arguments on Entity events for databinding. 
	/// </summary>
	public class ServiceRankEventArgs : EventArgs
	{
        #region Variable Declarations
		private ServiceRankColumn column;
		private object value;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankEventArgs"/> class.
		/// </summary>
		/// <param name="column">The Column.</param>
		public ServiceRankEventArgs(ServiceRankColumn column) : base()
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankEventArgs"/> class.
		/// </summary>
		/// <param name="column">The Column.</param>
		/// <param name="value">The Value.</param>
		public ServiceRankEventArgs(ServiceRankColumn column, object value) : base()
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors
		#region Public Properties
		
		/// <summary>
		/// Gets the Column value.
		/// </summary>
		public ServiceRankColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		/// <summary>
		/// Gets the Value value.
		/// </summary>
		public object Value
		{
			get
			{
				return this.value;
			}
		}
		#endregion Public Properties
	}
	#endregion

} // end namespace
	#endregion
