#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;

using Zennelix.Entities;
using Zennelix.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary.Caching;
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is the base class for any SystemAdmin implementation.
	/// It exposes properties for each column of the
	/// <c>SystemAdmin</c> table.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class SystemAdminBase : EntityBase, IEntityId<SystemAdminKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		
		/// <summary>
		/// Handlers are not serialized, so subscribers must attach again after deserialization.
		/// </summary>
		[System.NonSerialized]
		SystemAdminEventHandler columnChangingHandler;
		
		[System.NonSerialized]
		SystemAdminEventHandler columnChangedHandler;
		
		private SystemAdminEntityData entityData;
		
		private SystemAdminEntityData _originalData;
		
		private SystemAdminEntityData backupData;
		
		/// <summary>
		/// Refers to the key identifying an instance of this class while being tracked by the <see cref="EntityManager" />.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Refers to the <see cref="Zennelix.Entities.TList`1" /> that this instance is a member of.
		/// </summary>
		[NonSerialized]
		private TList<SystemAdmin> parentCollection;
		
		private bool inTxn;
		
		[NonSerialized]
		private CancelAddNewEventHandler cancelAddNewHandler;

		private System.ComponentModel.ISite _site;		

		[NonSerialized]
		private System.EventHandler disposedHandler;
		
		private SystemAdminKey _entityId;
		
		#endregion Variable Declarations
		
		#region Events
	
		/// <summary>
		/// Occurs when changes are made to the entity.
		/// </summary>
		public event SystemAdminEventHandler ColumnChanging
		{
			// A synchronized accessor locks on the instance, so subscribe and unsubscribe from
			// several threads do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				columnChangingHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				columnChangingHandler -= value;
			}
		}

		/// <summary>
		/// Occurs after the entity has been changed.
		/// </summary>
		public event SystemAdminEventHandler ColumnChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				columnChangedHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				columnChangedHandler -= value;
			}
		}
		#endregion Events

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>SystemAdminBase</c> class.
		/// </summary>
		public SystemAdminBase()
		{
		
			this.entityData = new SystemAdminEntityData();
			this.backupData = null;
			
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>SystemAdminBase</c> class.
		/// </summary>
		/// <param name="systemAdminUserName"></param>
		/// <param name="systemAdminPassword"></param>
		/// <param name="systemAdminEnabled"></param>
		/// <param name="systemAdminCreateDateTime"></param>
		public SystemAdminBase(System.String systemAdminUserName, System.String systemAdminPassword, System.Boolean systemAdminEnabled, System.DateTime systemAdminCreateDateTime)
		{
		
			this.entityData = new SystemAdminEntityData();
			this.backupData = null;

			// These are set through the properties, so ColumnChanging and ColumnChanged fire for
			// every non-default value during construction.
			this.UserName = systemAdminUserName;
			this.Password = systemAdminPassword;
			this.Enabled = systemAdminEnabled;
			this.CreateDateTime = systemAdminCreateDateTime;
		}

		/// <summary>
		/// Create returns a new SystemAdmin
		/// </summary>
		/// <param name="systemAdminUserName"></param>
		/// <param name="systemAdminPassword"></param>
		/// <param name="systemAdminEnabled"></param>
		/// <param name="systemAdminCreateDateTime"></param>
		/// <returns></returns>
		public static SystemAdmin CreateSystemAdmin(System.String systemAdminUserName, System.String systemAdminPassword, System.Boolean systemAdminEnabled, System.DateTime systemAdminCreateDateTime)
		{
			// Values go through the property setters, so the events and state rules apply just as
			// they would for later edits.
			SystemAdmin newSystemAdmin = new SystemAdmin();
			newSystemAdmin.UserName = systemAdminUserName;
			newSystemAdmin.Password = systemAdminPassword;
			newSystemAdmin.Enabled = systemAdminEnabled;
			newSystemAdmin.CreateDateTime = systemAdminCreateDateTime;

			return newSystemAdmin;
		}
		
		#endregion Constructors

		#region Events trigger
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column"></param>
		public void OnColumnChanging(SystemAdminColumn column)
		{
		// With no value given, the event arguments carry null.
		OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column"></param>
		public void OnColumnChanged(SystemAdminColumn column)
		{
		OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public void OnColumnChanging(SystemAdminColumn column, object value)
		{
			// A tracked entity that was loaded rather than newly added is dropped from the
			// EntityManager before its first change when changed entities are not being tracked.
			// This keeps the tracking cache from handing out an instance whose values no longer
			// match the store. The check runs even when events are suppressed.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);
		if (!SuppressEntityEvents)
			{
			    // The handler is copied to a local so that an unsubscribe on another thread
			    // between the check and the call cannot cause a null invocation.
			    SystemAdminEventHandler handler = columnChangingHandler;
			    if(handler != null)
			    {
				    handler(this, new SystemAdminEventArgs(column, value));
			    }
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public void OnColumnChanged(SystemAdminColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				SystemAdminEventHandler handler = columnChangedHandler;
				if(handler != null)
				{
					handler(this, new SystemAdminEventArgs(column, value));
				}	
				// The parent list is notified only after subscribers have seen the change, and
				// only when events are not suppressed.
				OnEntityChanged();
			}
		}		
		#endregion

		#region Public Properties
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(true, true, false)]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		[ReadOnly(false)]
		public virtual System.Int32 AdminID
		{
			get
			{
				return entityData.AdminID; 
			}
			set
			{
				// An unchanged value returns here, before any event, state change or notification.
				// Without this check, assigning the same value would mark the entity Changed. It
				// also stops the key and this property from calling each other without end.
				if (entityData.AdminID == value)
					return;
				
				OnColumnChanging(SystemAdminColumn.AdminID, this.entityData.AdminID);
				this.entityData.AdminID = value;
				// This keeps the cached key in step with the entity. The EntityId getter builds
				// the key on demand from this instance. The key's AdminID setter writes back into
				// this property, but the equality check at the top returns early, so the two
				// setters do not recurse.
				this.EntityId.AdminID = value;
				// Only Unchanged moves to Changed. Added and other states stay as they are, so a
				// new record is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SystemAdminColumn.AdminID, this.entityData.AdminID);
				OnPropertyChanged("AdminID");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		[Description("")]
		public virtual System.String UserName
		{
			get
			{
				return entityData.UserName; 
			}
			set
			{
				if (entityData.UserName == value)
					return;
				
				OnColumnChanging(SystemAdminColumn.UserName, this.entityData.UserName);
				this.entityData.UserName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SystemAdminColumn.UserName, this.entityData.UserName);
				OnPropertyChanged("UserName");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		[Description("")]
		public virtual System.String Password
		{
			get
			{
				return entityData.Password; 
			}
			set
			{
				if (entityData.Password == value)
					return;
				
				OnColumnChanging(SystemAdminColumn.Password, this.entityData.Password);
				this.entityData.Password = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SystemAdminColumn.Password, this.entityData.Password);
				OnPropertyChanged("Password");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		[Description("")]
		public virtual System.Boolean Enabled
		{
			get
			{
				return entityData.Enabled; 
			}
			set
			{
				if (entityData.Enabled == value)
					return;
				
				OnColumnChanging(SystemAdminColumn.Enabled, this.entityData.Enabled);
				this.entityData.Enabled = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SystemAdminColumn.Enabled, this.entityData.Enabled);
				OnPropertyChanged("Enabled");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		[Description("")]
		public virtual System.DateTime CreateDateTime
		{
			get
			{
				return entityData.CreateDateTime; 
			}
			set
			{
				if (entityData.CreateDateTime == value)
					return;
				
				OnColumnChanging(SystemAdminColumn.CreateDateTime, this.entityData.CreateDateTime);
				this.entityData.CreateDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SystemAdminColumn.CreateDateTime, this.entityData.CreateDateTime);
				OnPropertyChanged("CreateDateTime");
			}
		}

		#endregion 

		#region Source Table Properties



		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public override string EntityTableName 
		{
			// This is the table name used by the data layer. It must match the database.
			get { return "SystemAdmin"; }
		}

		/// <summary>
		/// Tracks the columns of the database table that are associated with this strongly typed Entity.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// Names must match the property names exactly, because property-name-based code
				// such as EntityPropertyComparer relies on them.
				return new string[] { 
				"AdminID", 
				"UserName", 
				"Password", 
				"Enabled", 
				"CreateDateTime" };
			}
		}

		#endregion 
		
		#region Events

		/// <summary>
		/// Occurs when the binding manager need's to cancel the
		/// AddNew operation.
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				cancelAddNewHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				cancelAddNewHandler -= value;
			}
		}
		
		/// <summary>
		/// Raises the <see cref="SystemAdmin.CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
			    CancelAddNewEventHandler handler = cancelAddNewHandler;
			    if(handler != null)
			    {
				    handler(this, EventArgs.Empty);
			    }
			}
		}

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Nested BeginEdit calls are ignored while an edit is open, so the backup always
				// holds the values from before the first BeginEdit.
				this.backupData = (entityData.Clone() as SystemAdminEntityData);
				inTxn = true;
			}
		}

		
		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The pre-edit snapshot replaces the live data as a whole. No column events fire
				// for the values that are restored.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row created through the binding list's AddNew and then cancelled is removed
				// from its list, so no empty row is left behind.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((SystemAdmin)this);
				}
			}
		}

		
		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// State changes only when something differs. A new row edited into shape becomes
				// Added, and an existing Unchanged row becomes Changed.
				if (this.IsDirty)
				{
						if (bindingIsNew)
				{
								this.EntityState = EntityState.Added;
								this.bindingIsNew = false;
				}
				else if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				}
			// The new-row flag is cleared even when nothing was dirty, so a later CancelEdit will
			// not remove a committed row.
			this.bindingIsNew = false;
			inTxn = false;
			}
		}

		#endregion

		#region Parent Collection, Used by Data Binding

		
		/// <summary>
		/// Refers to the <see cref="TList{T}"/> that this instance is a member of.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<SystemAdmin>; }
		}

		/// <summary>
		/// Notifies the <see cref="TList{T}" /> that a property of a child object has been changed.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// List notifications are held back while an edit is open, so a bound list does not
				// refresh on every keystroke of an uncommitted edit.
				if (!inTxn && parentCollection != null)
				{
					parentCollection.EntityChanged((object)this as SystemAdmin);
				}
			}
		}
		#endregion

		#region Misc constructors, shared methods, etc...

	
		/// <summary>
		/// 
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject _tmp =  this as IEditableObject;
			_tmp.CancelEdit();

			if (_originalData != null)
			{
				entityData = null;
				// This restores the snapshot taken at the last AcceptChanges. It runs after
				// CancelEdit, so any pending edit backup is discarded first.
				entityData = (_originalData.Clone() as SystemAdminEntityData);
			}

		}
		
		/// <summary>
		/// Accepts all changes made since the previous accept/cancel operation.
		/// This will also update the <see cref="EntityState" /> of the entity to reflect
		/// the ongoing grouping of Add's/Change's to the <see cref="DataRepository"/>.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a separate copy. Later edits to entityData leave the accepted values
			// untouched, which IsPropertyChanged and HasDataChanged rely on.
			_originalData = (entityData.Clone() as SystemAdminEntityData);
		}

		
		/// <summary>
		/// Determines whether the specific <c>SystemAdminColumn</c> property was changed.
		/// </summary>
		/// <param name="column">The column to be checked.</param>
		/// <returns>Returns true if the property was changed else false.</returns>
		public bool IsPropertyChanged(SystemAdminColumn column)
		{
			switch(column)
			{
				case SystemAdminColumn.AdminID:
					// Each column is compared against the snapshot from the last AcceptChanges,
					// not against the values at BeginEdit.
					return this.entityData.AdminID != _originalData.AdminID;
				case SystemAdminColumn.UserName:
					return this.entityData.UserName != _originalData.UserName;
				case SystemAdminColumn.Password:
					return this.entityData.Password != _originalData.Password;
				case SystemAdminColumn.Enabled:
					return this.entityData.Enabled != _originalData.Enabled;
				case SystemAdminColumn.CreateDateTime:
					return this.entityData.CreateDateTime != _originalData.CreateDateTime;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether any <c>SystemAdmin</c> property was changed.
		/// </summary>
		/// <returns>Returns true if any property was changed otherwise false.</returns>
		public bool HasDataChanged()
		{
			bool result = false;

			// Once one difference is found, the remaining comparisons are short-circuited.
			result = result || (this.entityData.AdminID != this._originalData.AdminID);
			result = result || (this.entityData.UserName != this._originalData.UserName);
			result = result || (this.entityData.Password != this._originalData.Password);
			result = result || (this.entityData.Enabled != this._originalData.Enabled);
			result = result || (this.entityData.CreateDateTime != this._originalData.CreateDateTime);
			return result;
		}
		
		/// <summary>
		/// Creates a new object exactly like this one.
		/// </summary>
		/// <returns>Returns a new object exactly like this one.</returns>
		public virtual SystemAdmin Copy()
		{
			SystemAdmin copy = new SystemAdmin();
			
			copy.AdminID = this.AdminID;
			copy.UserName = this.UserName;
			copy.Password = this.Password;
			copy.Enabled = this.Enabled;
			copy.CreateDateTime = this.CreateDateTime;
			// Accepting here makes the copy Unchanged and gives it its own original snapshot equal
			// to the copied values. The setter calls above would otherwise have left the copy
			// marked as modified.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The entity.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// Only ICloneable objects are supported. Anything else throws NotSupportedException
			// rather than returning null.
			if(x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."); 
		}

		/// <summary>
		/// Performs a deep copy operation using memberwise cloning.
		/// The <see cref="EntityBase.EntityState"/> is set to <c>Added</c>
		/// for all child entities to represent the
		/// ongoing grouping of changes to the <see cref="DataRepository"/>.
		/// For lazy load entities, the EntityState is set to <c>Unchanged</c>.
		/// <see cref="AcceptChanges"/> must be called for parent and child entities
		/// to reset the EntityState to <c>Unchanged</c>.
		/// </summary>
		public virtual SystemAdmin DeepCopy()
		{
			// Unlike Copy, this leaves the EntityState rules to EntityHelper, as the summary
			// describes.
			SystemAdmin entityCopy = EntityHelper.Clone<SystemAdmin>((object)this as SystemAdmin);
			return entityCopy;
		}
		
		/// <summary>
		/// Determines whether the specified <c>Object</c> is equal to the current <c>Object</c>.
		/// </summary>
		/// <param name="toObject">The object to compare with the current SystemAdmin object.</param>
		/// <returns>
		/// Returns <c>true</c> if the specified <c>Object</c> is equal to the current <c>SystemAdmin</c> object.
		/// Otherwise, returns <c>false</c>.
		/// </returns>
		public virtual bool Equals(SystemAdminBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			return SystemAdminBase.Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <c>SystemAdminBase</c> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <c>SystemAdminBase</c> to compare.</param>
		/// <param name="Object2">The second <c>SystemAdminBase</c> to compare. </param>
		/// <returns>
		/// Returns <c>true</c> if <i>Object1</i> is the same instance as
		/// <i>Object2</i> or if both are not <c>null</c> and have the same property values.
		/// Otherwise, returns <c>false</c>.
		/// </returns>
		public static bool Equals(SystemAdminBase Object1, SystemAdminBase Object2)
		{
			// Two nulls are equal, and exactly one null is unequal. Otherwise all five columns
			// must match, with strings compared by value.
			if (Object1 == null && Object2 == null)
			{
				return true;
			}

			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
			{
				return false;
			}

			bool _equals = true;
			
            // Compare AdminID
			if (Object1.AdminID != Object2.AdminID)
			{
				_equals = false;
			}
			
            // Compare UserName
			if (Object1.UserName != Object2.UserName)
			{
				_equals = false;
			}
			
            // Compare Password
			if (Object1.Password != Object2.Password)
			{
				_equals = false;
			}
			
            // Compare Enabled
			if (Object1.Enabled != Object2.Enabled)
			{
				_equals = false;
			}
			
            // Compare CreateDateTime
			if (Object1.CreateDateTime != Object2.CreateDateTime)
			{
				_equals = false;
			}
		
			return _equals;
		}

		
		/// <summary>
		/// Gets or sets the site of the <c>SystemAdmin</c> object.
		/// </summary>
		/// <value>
		/// Use this property to get the site of the <c>SystemAdmin</c> object.
		/// </value>
        [XmlIgnore]
		[SoapIgnore]
        [Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		/// <summary>
		/// Represents the method that will handle the <see cref="Disposed"/> event raised when a component is disposed via a call to the
		/// <see cref="Dispose()">Dispose</see> method.
		/// </summary>
		public event System.EventHandler Disposed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				disposedHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				disposedHandler -= value;
			}
		}
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing,
		/// or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{	
			// The list reference is cleared before Disposed is raised, so handlers see an instance
			// that is already detached.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposed fires only on the disposing path, never from a finalizer.
				EventHandler handler = disposedHandler;		    
			    if(handler != null)
				handler(this, EventArgs.Empty);
			}
		}
		
		#endregion

		#region IEntityId<SystemAdminKey> Members
		
		/// <summary>
		/// Provides an object with the minimal amount of information to uniquely identify an instance of this class.
		/// </summary>
		[XmlIgnore]
		public SystemAdminKey EntityId
		{
			get
			{
				// The key is created lazily, so it copies the AdminID current at first access.
				if (_entityId == null)
				{
					_entityId = new SystemAdminKey(this);
				}
				return _entityId;
			}
			set
			{
				// Assigning a key binds it to this entity. From then on, setting AdminID on the
				// key writes through to the entity.
				if(value != null) value.Entity = this;
				_entityId = value;
			}
		}
		#endregion
		
		#region Entity Tracking Implementation
		
		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey 
		{
			get 
			{
				if (entityTrackingKey == null)
				{
					// The key is built once from the AdminID at first access. For example, AdminID
					// 42 gives "SystemAdmin|42". Changing AdminID later does not change an already
					// built key.
					entityTrackingKey = "SystemAdmin|";
					entityTrackingKey += this.AdminID.ToString();
				}
				return entityTrackingKey; 
			}
			set
			{ 
				// A null value is ignored, so the key can never be reset to be recomputed.
				if(value != null)
					entityTrackingKey = value;
			}
		}
		
		#endregion
		
		#region Inherited Methods
		/// <summary>
		/// Returns a <see cref="string"/> that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The format indexes do not follow argument order: {5} is the newline and {6} is the
			// runtime type name, which is printed first. Invariant culture keeps the date and bool
			// output fixed.
			return String.Format(CultureInfo.InvariantCulture, "{6}{5}- AdminID: {0}{5}- UserName: {1}{5}- Password: {2}{5}- Enabled: {3}{5}- CreateDateTime: {4}{5}", this.AdminID, this.UserName, this.Password, this.Enabled, this.CreateDateTime, System.Environment.NewLine, this.GetType());
		}
		
		/// <summary>
		/// Adds the validation rules for this object
		/// </summary>
		protected override void AddValidationRules()
		{
		
			// The 50-character limits here match the lengths declared in DataObjectField on
			// UserName and Password.
			ValidationRules.AddRule(CommonRules.NotNull, "UserName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserName", 50));

			ValidationRules.AddRule(CommonRules.NotNull, "Password");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Password", 50));

		}
		#endregion
		
		#region SystemAdminEntityData class
		/// <summary>
		/// Contains the underlying data of the <c>Entity</c>.
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SystemAdminEntityData : ICloneable
		{
			/// <summary>
			/// 
			/// </summary>
			public System.Int32 AdminID;

			/// <summary>
			/// 
			/// </summary>
			public System.String UserName = string.Empty;

			/// <summary>
			/// 
			/// </summary>
			public System.String Password = string.Empty;

			/// <summary>
			/// 
			/// </summary>
			public System.Boolean Enabled;

			/// <summary>
			/// 
			/// </summary>
			public System.DateTime CreateDateTime = DateTime.MinValue;

			
			
			#region ICloneable Members
			/// <summary>
			/// Creates a shallow copy of this data object.
			/// </summary>
			/// <returns>shallow copy of <c>SystemAdminEntityData</c> object.</returns>
			public object Clone()
			{
				// Every field is a value type or an immutable string, so this shallow copy is
				// fully independent of the source.
				var _tmp = new SystemAdminEntityData();

				_tmp.AdminID = this.AdminID;
				_tmp.UserName = this.UserName;
				_tmp.Password = this.Password;
				_tmp.Enabled = this.Enabled;
				_tmp.CreateDateTime = this.CreateDateTime;

				return _tmp;
			}
			
			#endregion ICloneable Members
		}

				
		#endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

	}

#region SystemAdminComparer : IComparer<SystemAdmin>

/// <summary>
/// Used to compare items of type SystemAdmin.
/// </summary>
public class SystemAdminComparer : System.Collections.Generic.IComparer<SystemAdmin>
{
	/// <summary>
	/// Initializes a new instance of the <see cref="SystemAdminComparer"/> class.
	/// </summary>
		public SystemAdminComparer()
		{
			this.whichComparison = SystemAdminColumn.AdminID;
		}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="SystemAdminComparer"/> class.
	/// </summary>
	/// <param name="column">The column.</param>
		public SystemAdminComparer(SystemAdminColumn column)
	{
		this.whichComparison = column;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="a"></param>
	/// <param name="b"></param>
	/// <returns></returns>
	public bool Equals(SystemAdmin a, SystemAdmin b)
	{
		// Equality here means equal on the selected column only, not on the whole entity.
		return (Compare(a, b) == 0);
	}
	
	/// <summary>
	/// Gets the hash code for.
	/// </summary>
	/// <param name="entity">The entity.</param>
	/// <returns></returns>
	public int GetHashCode(SystemAdmin entity)
	{
		return entity.GetHashCode();
	}
	
	/// <summary>
	/// Compares the specified SystemAdmin objects.
	/// </summary>
	/// <param name="a">A SystemAdmin to compare to another.</param>
	/// <param name="b">A SystemAdmin to compare to another.</param>
	/// <returns>Value Condition Less than zero a is less than b. Zero a equals b. Greater than zero a is greater than b.</returns>
	public int Compare(SystemAdmin a, SystemAdmin b)
	{
	// The enum member's name is used as the property name. With the parameterless constructor, the
	// comparison uses the enum's first member.
	EntityPropertyComparer propertyComparer = new EntityPropertyComparer(whichComparison.ToString());
		return propertyComparer.Compare(a, b);
	}
	
	/// <summary>
	/// A value <see cref="SystemAdminColumn">SystemAdminColumn</see>.
	/// </summary>
	private SystemAdminColumn whichComparison;

	/// <summary>
	/// Which column to compare.
	/// </summary>
	public SystemAdminColumn WhichComparison
	{
		get { return whichComparison; }
		set { whichComparison = value; }
	}
}
#endregion
}
namespace Zennelix.Entities {

#region SystemAdminKey class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="Zennelix.Entities.SystemAdmin"></see> object.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class SystemAdminKey : EntityKeyBase
	{
		#region Variable Declarations
		private SystemAdminBase _entity;

		
		private int adminID;

		#endregion
		
		#region Constructors
		/// <summary>
		///  
		/// </summary>
		public SystemAdminKey()
			{
			}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="entity"></param>
		public SystemAdminKey(SystemAdminBase entity)
		{
			this.Entity = entity;
			
			// The key takes the entity's AdminID once. With a null entity it keeps zero.
			if (entity != null) 
				this.adminID = entity.AdminID;
			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="adminID"></param>
		public SystemAdminKey(Int32 adminID)
		{
			
			this.adminID = adminID;
			
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// 
		/// </summary>
		public SystemAdminBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public   Int32 AdminID
		{
			get
			{
				return adminID;
			}
			set
			{
				// When bound to an entity, setting the key changes the entity's AdminID first, and
				// that in turn raises the entity's change events.
				if (this.Entity != null)
					this.Entity.AdminID = value;
				adminID = value;
			}
		}

		#endregion
		
		#region Methods
		
		/// <summary>
		/// Loads the <see cref="IDictionary" /> object with the data from this <see cref="EntityKeyBase" /> object's properties.
		/// </summary>
		/// <param name="values">The dictionary containing the data used to load this object.</param>
		public override void Load(IDictionary values)
		{
			if(values != null) 
			{
				// A missing or null AdminID loads as 0. Any other value is converted to Int32
				// through EntityUtil.ChangeType.
				this.AdminID = (values["AdminID"] == null) ? (int) 0 : (int)EntityUtil.ChangeType(values["AdminID"], typeof(Int32));
			}
		}

		/// <summary>
		/// Returns a <see cref="IDictionary" /> object populated with this <see cref="EntityKeyBase" /> object's properties.
		/// </summary>
		/// <returns>A <see cref="IDictionary" /> object populated with this EntityKeyBase object's properties.</returns>
		public override IDictionary ToDictionary() 
		{
			IDictionary values = new Hashtable();
		
			// The dictionary key name must match the one Load reads.
			values.Add("AdminID", this.AdminID);
	
			return values;
		}
		
		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			
			return String.Format("{0}: {1}{2}", "AdminID", this.AdminID, Environment.NewLine);
		}

		#endregion
	}
	#endregion
}
#if DUPLICATE
#region ServiceRank
namespace Zennelix.Entities 
{
	
	#region ServiceRank Class
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ServiceRank : ServiceRankBase
	{
	}
	#endregion
}
#endregion
#endif
