using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using Zennelix;
using Zennelix.Entities;
using Zennelix.Entities.Validation;


namespace Zennelix.Entities
{
	/// <summary>
	/// This object represents the properties and methods of a IUser object.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class IUserBase : EntityBase, IEntityId<IUserKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
	    #region Variable Declarations
	    /// <summary>
	    /// Working copy of the column values. Every property getter and setter reads and writes
	    /// this object, and CancelEdit and CancelChanges swap it out whole.
	    /// </summary>
	    private IUserEntityData entityData;
	    /// <summary>
	    /// Snapshot taken by AcceptChanges. IsPropertyChanged, HasDataChanged and CancelChanges
	    /// compare against it or restore from it, so they dereference null until AcceptChanges has
	    /// run once.
	    /// </summary>
	    private IUserEntityData _originalData;
	    /// <summary>
	    /// Copy of the values taken at BeginEdit. It is non-null only while inTxn is true.
	    /// </summary>
	    private IUserEntityData backupData;

		private string entityTrackingKey;
		[NonSerialized]
		private TList<IUser> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, OnEntityChanged does
		/// not notify the parent collection.
		/// </summary>
		private bool inTxn = false;

	    #endregion
	    
		#region Validation Partial Methods
		
		#endregion
		
		#region Event Handlers
		[field:NonSerializedAttribute()]
		public event IUserEventHandler ColumnChanging;
		
		[field:NonSerializedAttribute()]
		public event IUserEventHandler ColumnChanged;
		
		#endregion		
		
		#region Default ( Empty ) Class Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IUserBase"/> class.
		/// </summary>
		public IUserBase()
		{
			entityData = new IUserEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IUserBase"/> class.
		/// </summary>
		public IUserBase(System.Guid iUserPKID, System.Int32? iUserUserID, System.String iUserIUserID, System.String iUserIUserName, System.String iUserPassword, System.Decimal? iUserBalance, System.Guid iUserSystemSettingID, System.DateTime? iUserCreateTime)
		{
			this.entityData = new IUserEntityData();
			this.backupData = null;

			this.PKID = iUserPKID;
			this.UserID = iUserUserID;
			this.IUserID = iUserIUserID;
			this.IUserName = iUserIUserName;
			this.Password = iUserPassword;
			this.Balance = iUserBalance;
			this.SystemSettingID = iUserSystemSettingID;
			this.CreateTime = iUserCreateTime;
		}

		public static IUser CreateIUser(System.Guid iUserPKID, System.Int32? iUserUserID, System.String iUserIUserID, System.String iUserIUserName, System.String iUserPassword, System.Decimal? iUserBalance, System.Guid iUserSystemSettingID, System.DateTime? iUserCreateTime)
		{
			IUser newIUser = new IUser();
			newIUser.PKID = iUserPKID;
			newIUser.UserID = iUserUserID;
			newIUser.IUserID = iUserIUserID;
			newIUser.IUserName = iUserIUserName;
			newIUser.Password = iUserPassword;
			newIUser.Balance = iUserBalance;
			newIUser.SystemSettingID = iUserSystemSettingID;
			newIUser.CreateTime = iUserCreateTime;
			return newIUser;
		}
		#endregion Default ( Empty ) Class Constructor
		
		#region OnColumnChanging

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="IUserColumn"/> values.</param>
		public void OnColumnChanging(IUserColumn column)
		{
			OnColumnChanging(column, null );
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="IUserColumn"/> values.</param>
		public void OnColumnChanged(IUserColumn column)
		{
			OnColumnChanged(column, null );
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="IUserColumn"/> values.</param>
		/// <param name="value">value</param>
		public void OnColumnChanging(IUserColumn column, object value)
		{
			// A tracked entity that already exists stops being tracked on its first edit, unless
			// the manager is set to track changed entities. New (Added) entities stay tracked.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			if(!this.SuppressEntityEvents)
			{
				IUserEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new IUserEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="IUserColumn"/> values.</param>
		/// <param name="value">value</param>
		public void OnColumnChanged(IUserColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				IUserEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new IUserEventArgs(column, value));
				}	
				OnEntityChanged();
			}
		}		
		
		#endregion

		#region Properties	

		#region PKID

		/// <summary>
		/// Gets or sets the PKID property.
		/// </summary>
		/// <value>This type is <see cref="System.Guid"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Guid PKID
		{
			get
			{
				return this.entityData.PKID;				
			}
			
			set
			{				
				// Setting the same value is a no-op, so no events fire and the state stays as it
				// is.
				if(this.entityData.PKID == value)
					return;				

				// The old value is passed to ColumnChanging, and the new value to ColumnChanged.
				OnColumnChanging(IUserColumn.PKID, this.entityData.PKID);
				this.entityData.PKID = value;
				// Keeps the key object's PKID in step with the entity so lookups by key see the
				// new value.
				EntityId.PKID = value;
				// Only Unchanged moves to Changed. Added or Deleted states are left as they are.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.PKID, this.entityData.PKID);
				OnPropertyChanged("PKID");
			}
		}  

		/// <summary>
		/// [This member supports the Entity Object Model infrastructure and is not intended to be used directly from your code.]
		/// Gets the Original PKID property.
		/// </summary>
		[Browsable(false)]
		public virtual System.Guid OriginalPKID
		{
			get
			{
				return this.entityData.OriginalPKID;				
			}
			set
			{
				this.entityData.OriginalPKID = value;
			}
		}  
		
		#endregion PKID

		#region UserID

		/// <summary>
		/// Gets or sets the UserID property.
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Int32? UserID
		{
			get
			{
				return this.entityData.UserID;				
			}
			
			set
			{				
				if(this.entityData.UserID == value)
					return;				

				OnColumnChanging(IUserColumn.UserID, this.entityData.UserID);
				this.entityData.UserID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.UserID, this.entityData.UserID);
				OnPropertyChanged("UserID");
			}
		}  
		
		#endregion UserID

		#region IUserID

		/// <summary>
		/// Gets or sets the IUserID property.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String IUserID
		{
			get
			{
				return this.entityData.IUserID;				
			}
			
			set
			{				
				if(this.entityData.IUserID == value)
					return;				

				OnColumnChanging(IUserColumn.IUserID, this.entityData.IUserID);
				this.entityData.IUserID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.IUserID, this.entityData.IUserID);
				OnPropertyChanged("IUserID");
			}
		}  
		
		#endregion IUserID

		#region IUserName

		/// <summary>
		/// Gets or sets the IUserName property.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String IUserName
		{
			get
			{
				return this.entityData.IUserName;				
			}
			
			set
			{				
				if(this.entityData.IUserName == value)
					return;				

				OnColumnChanging(IUserColumn.IUserName, this.entityData.IUserName);
				this.entityData.IUserName = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.IUserName, this.entityData.IUserName);
				OnPropertyChanged("IUserName");
			}
		}  
		
		#endregion IUserName

		#region Password

		/// <summary>
		/// Gets or sets the Password property.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String Password
		{
			get
			{
				return this.entityData.Password;				
			}
			
			set
			{				
				if(this.entityData.Password == value)
					return;				

				OnColumnChanging(IUserColumn.Password, this.entityData.Password);
				this.entityData.Password = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.Password, this.entityData.Password);
				OnPropertyChanged("Password");
			}
		}  
		
		#endregion Password

		#region Balance

		/// <summary>
		/// Gets or sets the Balance property.
		/// </summary>
		/// <value>This type is <see cref="System.Decimal"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Decimal? Balance
		{
			get
			{
				return this.entityData.Balance;				
			}
			
			set
			{				
				if(this.entityData.Balance == value)
					return;				

				OnColumnChanging(IUserColumn.Balance, this.entityData.Balance);
				this.entityData.Balance = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.Balance, this.entityData.Balance);
				OnPropertyChanged("Balance");
			}
		}  
		
		#endregion Balance

		#region SystemSettingID

		/// <summary>
		/// Gets or sets the SystemSettingID property.
		/// </summary>
		/// <value>This type is <see cref="System.Guid"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Guid SystemSettingID
		{
			get
			{
				return this.entityData.SystemSettingID;				
			}
			
			set
			{				
				if(this.entityData.SystemSettingID == value)
					return;				

				OnColumnChanging(IUserColumn.SystemSettingID, this.entityData.SystemSettingID);
				this.entityData.SystemSettingID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.SystemSettingID, this.entityData.SystemSettingID);
				OnPropertyChanged("SystemSettingID");
			}
		}  
		
		#endregion SystemSettingID

		#region CreateTime

		/// <summary>
		/// Gets or sets the CreateTime property.
		/// </summary>
		/// <value>This type is <see cref="System.DateTime"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? CreateTime
		{
			get
			{
				return this.entityData.CreateTime;				
			}
			
			set
			{				
				if(this.entityData.CreateTime == value)
					return;				

				OnColumnChanging(IUserColumn.CreateTime, this.entityData.CreateTime);
				this.entityData.CreateTime = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IUserColumn.CreateTime, this.entityData.CreateTime);
				OnPropertyChanged("CreateTime");
			}
		}  
		
		#endregion CreateTime

		#endregion

		#region Source Foriegn Key Property

		#endregion

		#region Reverse Foreign Key Property Functions

		#endregion

		#region bool Properties
		#endregion
		
		#region Table Properties
		/// <summary>
		/// [No Description: Name of the table.]
		/// The name of database table associated with this object type. This value is static and is used by the various methods in data access layer.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string EntityTableName
		{
			// Table name used by the data layer. It must match the database.
			get { return "IUser"; }
		}

		/// <summary>
		/// [No Description: Column names.]
		/// The available column name of <see cref="IUser"/>.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override string[] TableColumns
		{
			// Order and spelling must match the database columns and the IUserColumn names.
			get { return new String[]{"PKID", "UserID", "IUserID", "IUserName", "Password", "Balance", "SystemSettingID", "CreateTime"}; }
		}
		#endregion Table Properties

		#region Cancel Events
		public delegate void CancelAddNewEventHandler	(object sender, EventArgs e);
		[field:NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		#endregion
		
		#region OnCancelAddNew
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Nested BeginEdit calls are ignored, so only the first snapshot counts.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				backupData = this.entityData.Clone() as IUserEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restores the values captured at BeginEdit. Edits made since then are discarded
				// without firing column events.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row that was added through binding and then cancelled is removed from its
				// list.
				if(bindingIsNew)
				{
					if(this.ParentCollection != null)
					{
						((TList<IUser>)this.ParentCollection).Remove((IUser)this);
					}
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				// A new binding row becomes Added only if something was edited. Otherwise
				// bindingIsNew is just cleared.
				if(this.IsDirty)
				{
					if(bindingIsNew)
					{
						this.EntityState = EntityState.Added;						
						bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{						
						this.EntityState = EntityState.Changed;
					}
				}
				bindingIsNew=false;
				inTxn = false;
			}
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// Gets or sets the instance of <see cref="TList{IUser}"/> to which the entity belongs.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set 
			{ 
				this.parentCollection = value as TList<IUser>; 			
			}
		}
				
		private void OnEntityChanged()
		{
			// Parent list notification is held back during an edit transaction and when events are
			// suppressed.
			if(!this.SuppressEntityEvents && !inTxn)
			{
				if(this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as IUser);
				}
			}
		}
		
		#endregion
		
		#region Misc Methods
	
		/// <summary>
		/// Cancel all changes to the current instance.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Ends any open edit first, then restores the last accepted snapshot. Without a
			// prior AcceptChanges there is no snapshot, and the current data is kept.
			if(_originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as IUserEntityData;
			}
		}		
		
		/// <summary>
		/// Commit all changes made to this object instance.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is a clone, so later edits do not change it.
			base.AcceptChanges();			
			_originalData = null;
			_originalData = this.entityData.Clone() as IUserEntityData;		
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="IUserColumn"/> has been changed.
		/// </summary>
		/// <param name="column"><see cref="IUserColumn"/> to check for.</param>
		/// <returns>
		///		<c>true</c> if the specified Column has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(IUserColumn column)
		{
			switch(column)
			{				
				case IUserColumn.PKID:
					// Compares against the snapshot from the last AcceptChanges. Unknown columns
					// fall to the default case and report false.
					return (this.entityData.PKID != _originalData.PKID);

				case IUserColumn.UserID:
					return (this.entityData.UserID != _originalData.UserID);

				case IUserColumn.IUserID:
					return (this.entityData.IUserID != _originalData.IUserID);

				case IUserColumn.IUserName:
					return (this.entityData.IUserName != _originalData.IUserName);

				case IUserColumn.Password:
					return (this.entityData.Password != _originalData.Password);

				case IUserColumn.Balance:
					return (this.entityData.Balance != _originalData.Balance);

				case IUserColumn.SystemSettingID:
					return (this.entityData.SystemSettingID != _originalData.SystemSettingID);

				case IUserColumn.CreateTime:
					return (this.entityData.CreateTime != _originalData.CreateTime);

				default:
					 return false;
			}
		}	
		
		/// <summary>
		/// Determines if values for any columns in this instance have been modified.
		/// </summary>
		/// <returns>True if values for any columns in this instance have been modified, otherwise false.</returns>
		public bool HasDataChanged()
		{
			bool retVal = false;
			retVal = retVal || (this.entityData.PKID != _originalData.PKID);
			retVal = retVal || (this.entityData.UserID != _originalData.UserID);
			retVal = retVal || (this.entityData.IUserID != _originalData.IUserID);
			retVal = retVal || (this.entityData.IUserName != _originalData.IUserName);
			retVal = retVal || (this.entityData.Password != _originalData.Password);
			retVal = retVal || (this.entityData.Balance != _originalData.Balance);
			retVal = retVal || (this.entityData.SystemSettingID != _originalData.SystemSettingID);
			retVal = retVal || (this.entityData.CreateTime != _originalData.CreateTime);
			return retVal;
		}		

		/// <summary>
		/// Returns a new <see cref="IUser"/> instance copy of the current entity.
		/// </summary>
		/// <returns>A new copy of the current <see cref="IUser"/> instance.</returns>
		public virtual IUser Copy()
		{
			IUser copy = new IUser();
			copy.PKID = this.PKID;
			// OriginalPKID has no event logic, so it is copied directly. AcceptChanges then marks
			// the copy as unchanged, with its own snapshot.
			copy.OriginalPKID = this.OriginalPKID;
			copy.UserID = this.UserID;
			copy.IUserID = this.IUserID;
			copy.IUserName = this.IUserName;
			copy.Password = this.Password;
			copy.Balance = this.Balance;
			copy.SystemSettingID = this.SystemSettingID;
			copy.CreateTime = this.CreateTime;
			copy.AcceptChanges();
			return copy;
		}		
		
		#region ICloneable Members

		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}
		
		#region Static Factory method

		/// <summary>
		/// Factory method to create a copy of an object.
		/// </summary>
		/// <param name="x"><see cref="System.Object"/> to copy from.</param>
		/// <returns>A new instance with all data / values copied from <see cref="System.Object"/>.</returns>
		public static object MakeCopyOf(object x)
		{
			// Anything that is not ICloneable throws NotSupportedException.
			if(x is ICloneable)
				return ((ICloneable)(x)).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion
		
		#endregion		
		
		/// <summary>
		/// Returns a new <see cref="IUser"/> instance copy of the current entity.
		/// </summary>
		/// <returns>A new <see cref="IUser"/> instance copy of the current entity.</returns>
		public virtual IUser DeepCopy()
		{
			IUser copy = EntityHelper.Clone<IUser>(this as IUser);
			return copy;
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		/// <param name="toObject">An object to compare to this instance.</param>
		/// <returns>true if toObject is a <see cref="IUser"/> and has the same value as this instance; otherwise, false.</returns>
		public virtual bool Equals(IUserBase toObject)
		{
			if(toObject == null)
			{
				return false;
			}
			// Resolves to the static two-argument overload, which compares field by field, not by
			// reference.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// OnEquals the specified object1, object2.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns><c>true</c> if the objects are equal, otherwise returns <c>false</c>.</returns>
		public static bool Equals(IUserBase Object1, IUserBase Object2)
		{
			if(Object1 == null && Object2 == null)
			{
				return true;
			}
			if((Object1 == null && Object2 != null)  || (Object1 != null && Object2 == null))
			{
				return false;
			}
		
			bool _equals = true;
			_equals = _equals && Object1.PKID == Object2.PKID;
			_equals = _equals && Object1.UserID == Object2.UserID;
			_equals = _equals && Object1.IUserID == Object2.IUserID;
			// IUserName is nullable. It is equal only when both are null or both strings match,
			// and a null against a non-null string is unequal.
			if(Object1.IUserName != null && Object2.IUserName != null)
			{
				_equals = _equals && Object1.IUserName == Object2.IUserName;
			}
			else if(Object1.IUserName == null ^ Object2.IUserName == null)
			{
				_equals = false;
			}
			_equals = _equals && Object1.Password == Object2.Password;
			_equals = _equals && Object1.Balance == Object2.Balance;
			_equals = _equals && Object1.SystemSettingID == Object2.SystemSettingID;
			_equals = _equals && Object1.CreateTime == Object2.CreateTime;
			return _equals;
		}
		
		#region ISite
		/// <summary>
		/// Gets or sets the site of the (Entyt/ changeTracking) component.
		/// </summary>
		/// <value>An object implementing <see cref="System.ComponentModel.ISite"/>
		/// that binds a <see cref="System.ComponentModel.Component"/> to a <see cref="System.ComponentModel.Container"/> 
		/// and enables communication between objects in a container.</value>
		[Browsable(false), SoapIgnore(), XmlIgnore()]
		public ISite Site
		{
			get { return _site;}
			set { _site = value;}			
		}
		private ISite _site;
		
		#endregion ISite
		
		#region IDisposable
		[field:NonSerialized()]
		public event EventHandler Disposed;
				
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or 
		/// resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.parentCollection = null;
		
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		///	Dispose method.
		/// </summary>
		/// <param name="disposing">Whether managed resources are being released.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
				
			}
		}

		#endregion IDisposable

		#endregion

		#region IEntityId Members
		
		#region EntityId
		/// <summary>
		/// Gets or Sets the current instance of <see cref="IUserKey"/> type 
		/// that contains the Property Name and Property Value of the primary key(s) of the current entity.
		/// </summary>
		[XmlIgnore()]
		public IUserKey EntityId
		{
			get
			{ 
				// Created lazily. It holds the PKID as it was at creation, and the PKID setter
				// keeps it updated.
				if(this._entityId == null) 
					this._entityId = new IUserKey(this);
				
				return this._entityId; 
			}
			set
			{ 
				// A key assigned from outside is bound back to this entity.
				if(value != null)
					value.Entity = this; 
				
				this._entityId = value; 
			}
		}
		private IUserKey _entityId;
		#endregion EntityId (IUserKey)	
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the Tracking Key of the entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get 
			{
            			 
				// Built lazily from PKID, e.g. "IUser|" followed by the Guid text. A later PKID
				// change does not rebuild it. A null assignment is ignored.
				if(this.entityTrackingKey == null)   
					this.entityTrackingKey = "IUser|"+this.PKID.ToString();
									
				return this.entityTrackingKey;
			}
			set
			{ 
				if(value != null)					
					this.entityTrackingKey = value;				
			}
		}
		#endregion EntityTrackingKey
		
		#endregion	
		
		#region Methods

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current <see cref="IUser"/> instance.</returns>
		public override string ToString()
		{
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
			// Placeholder {9} is the type name and {8} is the newline. Null nullable values print
			// as empty text.
			string strValue = @"{9}{8}- PKID: {0}{8}- UserID: {1}{8}- IUserID: {2}{8}- IUserName: {3}{8}- Password: {4}{8}- Balance: {5}{8}- SystemSettingID: {6}{8}- CreateTime: {7}{8}";
			string str = string.Format(culture, strValue ,this.PKID, (this.UserID==null) ? string.Empty: this.UserID.ToString(), this.IUserID, (this.IUserName==null) ? string.Empty: this.IUserName.ToString(), this.Password, (this.Balance==null) ? string.Empty: this.Balance.ToString(), this.SystemSettingID, (this.CreateTime==null) ? string.Empty: this.CreateTime.ToString(), System.Environment.NewLine, this.GetType());
			return str;
		}
		#endregion		
				
		#region Data Properties


		#endregion Data Properties
		
		#region Enity Property Changed
		
		/// <summary>
		/// Clone the entity data values
		/// </summary> 
		[Serializable(), EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class IUserEntityData : ICloneable
		{
			public System.Guid PKID = Guid.Empty;	
			public System.Guid OriginalPKID = Guid.Empty;	
			public System.Int32? UserID = null;	
			/// <summary>
			/// IUserID and Password start as empty strings and IUserName as null, which matches
			/// their nullability in the DataObjectField attributes.
			/// </summary>
			public System.String IUserID = string.Empty;	
			public System.String IUserName = null;	
			public System.String Password = string.Empty;	
			public System.Decimal? Balance = null;	
			public System.Guid SystemSettingID = Guid.Empty;	
			public System.DateTime? CreateTime = null;	


		
			#region ICloneable Members
			public object Clone()
			{
				IUserEntityData _clone = new IUserEntityData();
				_clone.PKID = PKID;
				_clone.OriginalPKID = OriginalPKID;
				_clone.UserID = UserID;
				_clone.IUserID = IUserID;
				_clone.IUserName = IUserName;
				_clone.Password = Password;
				_clone.Balance = Balance;
				_clone.SystemSettingID = SystemSettingID;
				_clone.CreateTime = CreateTime;
				return _clone;			}
			#endregion
			
		}
		#endregion
		
		#region Validation Method
		#region CreateInstance
		/// <summary>
		/// Add Validation rules for the current instance of <see cref="IUser"/>.
		/// </summary>
		protected override void AddValidationRules()
		{
						
			// IUserID and Password are required. All three string columns are limited to 50
			// characters, matching the column sizes.
			this.ValidationRules.AddRule(CommonRules.NotNull, "IUserID");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IUserID", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IUserName", 50));
			this.ValidationRules.AddRule(CommonRules.NotNull, "Password");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Password", 50));
		}
		#endregion
		
		#endregion
		


	}	
}
