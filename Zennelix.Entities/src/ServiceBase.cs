using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

using Zennelix.Entities;
using Zennelix.Entities.Validation;
using Zennelix.Entities.Tracking;

namespace Zennelix.Entities
{
	/// <summary>
	///     This is an Entity base class that provides base functionality for the <see cref="Service"/> object.
	/// </summary>
	/// <remarks>	
	///		This class is provided soley to facilitate easy inheruitance from the base Service object
	///		should you need to extend to provide custom functionality for this object. 
	///		Please inherrit from the Service class if extending this object.
	/// </remarks>
    [Serializable, DataObject(), CLSCompliant(true)]
	public abstract class ServiceBase : EntityBase, IEntityId<ServiceKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region Private Members

		//the member
		private ServiceEntityData entityData;
		/// <summary>
		/// Baseline for change checks, replaced on each AcceptChanges.
		/// </summary>
		private ServiceEntityData _originalData;
		/// <summary>
		/// Holds the snapshot from BeginEdit and is cleared again by EndEdit or CancelEdit.
		/// </summary>
		private ServiceEntityData backupData;
			
		private string entityTrackingKey;
		
		/// <summary>
		/// The owning list is not serialized. A deserialized entity has no parent until
		/// ParentCollection is set again.
		/// </summary>
		[NonSerialized] private TList<Service> parentCollection;
		
		private bool inTxn = false;
		
		private ServiceKey _entityId;
		
		#endregion
		
		#region Events
		/// <summary>
		/// Handlers are not serialized, so a deserialized entity starts with no subscribers.
		/// </summary>
		[field: NonSerialized] public event ServiceEventHandler
			ColumnChanging;
		[field: NonSerialized] public event ServiceEventHandler
			ColumnChanged;

		#endregion

        #region Constructors Logic
        /// <summary>
		///		Initializes a new instance of the <see cref="ServiceBase"/> class.
		/// </summary>
		public ServiceBase()
		{
			entityData = new ServiceEntityData();
			// A null backup means no binding edit is open.
			backupData = null;
		}		
		
        /// <summary>
        ///		Initializes a new instance of the <see cref="ServiceBase"/> class with the given values.
        /// </summary>
        public ServiceBase(int serviceUserID, int serviceCategoryID, string serviceServiceNumber, string serviceTitle, string serviceDescription, string serviceServiceImage, string servicePhoneNumber, string servicePhoneNumber2, int serviceHits, int serviceCommendTimes, decimal servicePrice, byte serviceState, bool serviceEnabled, DateTime serviceCreateTime)
		{
			entityData = new ServiceEntityData();
			backupData = null;

			 // The setters run on a fresh data object, so every value that differs from its
			 // default raises change events during construction.
			 this.UserID = serviceUserID;
			 this.CategoryID = serviceCategoryID;
			 this.ServiceNumber = serviceServiceNumber;
			 this.Title = serviceTitle;
			 this.Description = serviceDescription;
			 this.ServiceImage = serviceServiceImage;
			 this.PhoneNumber = servicePhoneNumber;
			 this.PhoneNumber2 = servicePhoneNumber2;
			 this.Hits = serviceHits;
			 this.CommendTimes = serviceCommendTimes;
			 this.Price = servicePrice;
			 this.State = serviceState;
			 this.Enabled = serviceEnabled;
			 this.CreateTime = serviceCreateTime;
		}
		
		/// <summary>
		///		Creates a new <see cref="Service"/> instance.
		/// </summary>
		public static Service CreateService(int serviceUserID, int serviceCategoryID, string serviceServiceNumber, string serviceTitle, string serviceDescription, string serviceServiceImage, string servicePhoneNumber, string servicePhoneNumber2, int serviceHits, int serviceCommendTimes, decimal servicePrice, byte serviceState, bool serviceEnabled, DateTime serviceCreateTime)
		{
			// Values go through the setters here, so each one raises column events on the new
			// instance just like a manual edit.
			Service newService = new Service();
			newService.UserID = serviceUserID;
			newService.CategoryID = serviceCategoryID;
			newService.ServiceNumber = serviceServiceNumber;
			newService.Title = serviceTitle;
			newService.Description = serviceDescription;
			newService.ServiceImage = serviceServiceImage;
			newService.PhoneNumber = servicePhoneNumber;
			newService.PhoneNumber2 = servicePhoneNumber2;
			newService.Hits = serviceHits;
			newService.CommendTimes = serviceCommendTimes;
			newService.Price = servicePrice;
			newService.State = serviceState;
			newService.Enabled = serviceEnabled;
			newService.CreateTime = serviceCreateTime;
			return newService;
		}
		#endregion Constructors Logic

	
		#region Update Methods
		
		/// <summary>
		///		Called when a Column is changing.
		/// </summary>
		public void OnColumnChanging(ServiceColumn column)
		{	
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		///		Called when a Column has changed.
		/// </summary>
		public void OnColumnChanged(ServiceColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		///		Called when a Column is changing.
		/// </summary>
		public void OnColumnChanging(ServiceColumn column, object value)
		{	
			// When the entity is tracked and already persisted, and the manager is not set to
			// track changed entities, it is dropped from tracking before the edit. This means the
			// cached instance under this key no longer stands for the stored row. Added entities
			// stay tracked.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if (!SuppressEntityEvents)
			{
				ServiceEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new ServiceEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		///		Called when a Column has changed.
		/// </summary>
		public void OnColumnChanged(ServiceColumn column, object value)
		{
			// OnEntityChanged runs only when events are not suppressed, so a suppressed write also
			// does not notify the parent list.
			if (!SuppressEntityEvents)
			{
				ServiceEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new ServiceEventArgs(column, value));
				}
				OnEntityChanged();
			}
		}
		
		#endregion Update Methods

		#region Properties	
			
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>
		[DataObjectField(true, true, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[ReadOnly(false)]
		public virtual int ServiceID
		{
			get { return entityData.ServiceID; }
			set
			{
				// The setter returns early on an equal value, so no events fire and the state is
				// not touched. This is true for every setter below.
				if(entityData.ServiceID == value)
					return;

				// The changing event carries the old value and the changed event below carries the
				// new one. Handlers of ColumnChanging see the entity before the write.
				OnColumnChanging(ServiceColumn.ServiceID, entityData.ServiceID);
				entityData.ServiceID = value;
				// The key object is kept in step with the ID, so lookups by EntityId see the new
				// value.
				EntityId.ServiceID = value;
				// Only an Unchanged entity moves to Changed. Added and other states are left as
				// they are, so a new row is still inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.ServiceID, entityData.ServiceID);
				OnPropertyChanged("ServiceID");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual int UserID
		{
			get { return entityData.UserID; }
			set
			{
				if(entityData.UserID == value)
					return;

				OnColumnChanging(ServiceColumn.UserID, entityData.UserID);
				entityData.UserID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.UserID, entityData.UserID);
				OnPropertyChanged("UserID");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual int CategoryID
		{
			get { return entityData.CategoryID; }
			set
			{
				if(entityData.CategoryID == value)
					return;

				OnColumnChanging(ServiceColumn.CategoryID, entityData.CategoryID);
				entityData.CategoryID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.CategoryID, entityData.CategoryID);
				OnPropertyChanged("CategoryID");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, true, 20)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string ServiceNumber
		{
			get { return entityData.ServiceNumber; }
			set
			{
				// String == compares by value and accepts null, so setting the same text, or null
				// over null, is a no-op.
				if(entityData.ServiceNumber == value)
					return;

				OnColumnChanging(ServiceColumn.ServiceNumber, entityData.ServiceNumber);
				entityData.ServiceNumber = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.ServiceNumber, entityData.ServiceNumber);
				OnPropertyChanged("ServiceNumber");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false, 100)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string Title
		{
			get { return entityData.Title; }
			set
			{
				if(entityData.Title == value)
					return;

				OnColumnChanging(ServiceColumn.Title, entityData.Title);
				entityData.Title = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.Title, entityData.Title);
				OnPropertyChanged("Title");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, true, 500)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string Description
		{
			get { return entityData.Description; }
			set
			{
				if(entityData.Description == value)
					return;

				OnColumnChanging(ServiceColumn.Description, entityData.Description);
				entityData.Description = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.Description, entityData.Description);
				OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false, 150)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string ServiceImage
		{
			get { return entityData.ServiceImage; }
			set
			{
				if(entityData.ServiceImage == value)
					return;

				OnColumnChanging(ServiceColumn.ServiceImage, entityData.ServiceImage);
				entityData.ServiceImage = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.ServiceImage, entityData.ServiceImage);
				OnPropertyChanged("ServiceImage");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false, 30)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string PhoneNumber
		{
			get { return entityData.PhoneNumber; }
			set
			{
				if(entityData.PhoneNumber == value)
					return;

				OnColumnChanging(ServiceColumn.PhoneNumber, entityData.PhoneNumber);
				entityData.PhoneNumber = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.PhoneNumber, entityData.PhoneNumber);
				OnPropertyChanged("PhoneNumber");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, true, 20)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual string PhoneNumber2
		{
			get { return entityData.PhoneNumber2; }
			set
			{
				if(entityData.PhoneNumber2 == value)
					return;

				OnColumnChanging(ServiceColumn.PhoneNumber2, entityData.PhoneNumber2);
				entityData.PhoneNumber2 = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.PhoneNumber2, entityData.PhoneNumber2);
				OnPropertyChanged("PhoneNumber2");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual int Hits
		{
			get { return entityData.Hits; }
			set
			{
				if(entityData.Hits == value)
					return;

				OnColumnChanging(ServiceColumn.Hits, entityData.Hits);
				entityData.Hits = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.Hits, entityData.Hits);
				OnPropertyChanged("Hits");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual int CommendTimes
		{
			get { return entityData.CommendTimes; }
			set
			{
				if(entityData.CommendTimes == value)
					return;

				OnColumnChanging(ServiceColumn.CommendTimes, entityData.CommendTimes);
				entityData.CommendTimes = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.CommendTimes, entityData.CommendTimes);
				OnPropertyChanged("CommendTimes");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual decimal Price
		{
			get { return entityData.Price; }
			set
			{
				if(entityData.Price == value)
					return;

				OnColumnChanging(ServiceColumn.Price, entityData.Price);
				entityData.Price = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.Price, entityData.Price);
				OnPropertyChanged("Price");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual byte State
		{
			get { return entityData.State; }
			set
			{
				if(entityData.State == value)
					return;

				OnColumnChanging(ServiceColumn.State, entityData.State);
				entityData.State = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.State, entityData.State);
				OnPropertyChanged("State");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual bool Enabled
		{
			get { return entityData.Enabled; }
			set
			{
				if(entityData.Enabled == value)
					return;

				OnColumnChanging(ServiceColumn.Enabled, entityData.Enabled);
				entityData.Enabled = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.Enabled, entityData.Enabled);
				OnPropertyChanged("Enabled");
			}
		}
		
		/// <summary>
		///		The Data of this Entity which can be persistent.
		/// </summary>		
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual DateTime CreateTime
		{
			get { return entityData.CreateTime; }
			set
			{
				if(entityData.CreateTime == value)
					return;

				OnColumnChanging(ServiceColumn.CreateTime, entityData.CreateTime);
				entityData.CreateTime = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceColumn.CreateTime, entityData.CreateTime);
				OnPropertyChanged("CreateTime");
			}
		}
		
		#endregion Properties
				
		#region Source Table Property
		
		///<summary>
		///		Returns the name of the Source Table
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "Service"; }
		}
		
		#endregion
		
		#region Table Column Names
		///<summary>
		///		Returns the names of the Table Columns
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// A new array is returned on each read. The names follow the order of the
				// properties and of ServiceEntityData.
				return new string[] {
					"ServiceID",
					"UserID",
					"CategoryID",
					"ServiceNumber",
					"Title",
					"Description",
					"ServiceImage",
					"PhoneNumber",
					"PhoneNumber2",
					"Hits",
					"CommendTimes",
					"Price",
					"State",
					"Enabled",
					"CreateTime"
				};
			}
		}
		#endregion

		#region BindingList Events
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[field: NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		
		// This is a hook-in method allowing the child object to respond to a cancelled add transaction 
		public void OnCancelAddNew()
		{
			// The cancel hook is silent while entity events are suppressed.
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
		
		#region IEditableObject Members
		/// <summary>
		/// Nested BeginEdit calls are ignored while an edit is open, so the backup always holds the
		/// values from the first BeginEdit. Data binding may call this many times per row.
		/// </summary>
		void IEditableObject.BeginEdit()
		{	// Don't call this directly
			if (!inTxn)
			{
				backupData = entityData.Clone() as ServiceEntityData;
				inTxn = true;
			}
		}
		void IEditableObject.CancelEdit()
		{	// Don't call this directly
			if(inTxn)
			{
				// Restores the snapshot taken by BeginEdit as a whole. Changes made during the
				// edit are discarded without raising column events.
				entityData = backupData as ServiceEntityData;
				backupData = null;
				inTxn = false;

				// if this is a new row that is cancelled, then delete it from its parent collection
				if(bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove((Service)this);
				}

			}
		}
		void IEditableObject.EndEdit()
		{	// Don't call this directly
			if(inTxn)
			{
				backupData = null;
				
				// Only a dirty row changes state. A new binding row becomes Added, and a loaded
				// row that was Unchanged becomes Changed. Rows already in Added or Changed keep
				// their state.
				if ( IsDirty )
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
				// The new-row flag is cleared even when nothing was edited, so a later CancelEdit
				// will not remove the row.
				bindingIsNew = false;				
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set
			{
				// Any object that is not a TList<Service> leaves the parent as null, with no
				// error.
				parentCollection = value as TList<Service>;
			}
		}
		#endregion
		
		#region OnEntityChanged
		private void OnEntityChanged()
		{
			// The parent list is not told about changes while a binding edit is open. Field edits
			// inside BeginEdit/EndEdit therefore reach the list only through the binding calls.
			if (!SuppressEntityEvents && !inTxn)
			{		
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as Service);
				}
			}
		}
		#endregion
		
		#region ICancelable Members

        /// <summary>
        /// Closes any open binding edit first, then resets all fields to the snapshot kept by
        /// AcceptChanges. _originalData is set only by AcceptChanges; before that call the fields are kept.
        /// </summary>
        public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as ServiceEntityData;
			}
		}

        #region AcceptChanges

        public override void AcceptChanges()
        {
	      	// The base class runs before the snapshot is taken, so the new baseline holds the
	      	// values as they stand once the base work is done.
	      	base.AcceptChanges();
	        	
	        _originalData = null;
	 
	        // A separate clone is kept, so later field writes do not alter the baseline used by
	        // IsPropertyChanged, HasDataChanged and CancelChanges.
	        _originalData = entityData.Clone() as ServiceEntityData;

        }

        #endregion

        #region IsPropertyChanged
        /// <summary>
        /// Compares the current value with the baseline from the last AcceptChanges, not with the
        /// previous value. A field set back to its accepted value reports false.
        /// </summary>
        public bool IsPropertyChanged(ServiceColumn column)
		{
			switch(column)
			{
				case ServiceColumn.ServiceID:
					return !(entityData.ServiceID == _originalData.ServiceID);
				case ServiceColumn.UserID:
					return !(entityData.UserID == _originalData.UserID);
				case ServiceColumn.CategoryID:
					return !(entityData.CategoryID == _originalData.CategoryID);
				case ServiceColumn.ServiceNumber:
					return entityData.ServiceNumber != _originalData.ServiceNumber;
				case ServiceColumn.Title:
					return entityData.Title != _originalData.Title;
				case ServiceColumn.Description:
					return entityData.Description != _originalData.Description;
				case ServiceColumn.ServiceImage:
					return entityData.ServiceImage != _originalData.ServiceImage;
				case ServiceColumn.PhoneNumber:
					return entityData.PhoneNumber != _originalData.PhoneNumber;
				case ServiceColumn.PhoneNumber2:
					return entityData.PhoneNumber2 != _originalData.PhoneNumber2;
				case ServiceColumn.Hits:
					return !(entityData.Hits == _originalData.Hits);
				case ServiceColumn.CommendTimes:
					return !(entityData.CommendTimes == _originalData.CommendTimes);
				case ServiceColumn.Price:
					return entityData.Price != _originalData.Price;
				case ServiceColumn.State:
					return !(entityData.State == _originalData.State);
				case ServiceColumn.Enabled:
					return !(entityData.Enabled == _originalData.Enabled);
				case ServiceColumn.CreateTime:
					return entityData.CreateTime != _originalData.CreateTime;
			}
			
			// A column not listed above reports no change.
			return false;
		}
                
        /// <summary>
       	///		Determines whether this Entity has been modified.
        /// </summary>
        /// <returns>
        ///		A bool reflecting the changed state of this entity
        /// </returns>
        /// <remarks>
        ///		Called by the parent TList to help determine dirty entities
        ///		within the collection for database updates.
        /// </remarks>
        public bool HasDataChanged()
        {
			// Each test is skipped once a difference is found. The result is true if any of the
			// fifteen fields differs from the baseline.
			bool hasChanged = false;

			hasChanged = hasChanged || !(entityData.ServiceID == _originalData.ServiceID);
			hasChanged = hasChanged || !(entityData.UserID == _originalData.UserID);
			hasChanged = hasChanged || !(entityData.CategoryID == _originalData.CategoryID);
			hasChanged = hasChanged || entityData.ServiceNumber != _originalData.ServiceNumber;
			hasChanged = hasChanged || entityData.Title != _originalData.Title;
			hasChanged = hasChanged || entityData.Description != _originalData.Description;
			hasChanged = hasChanged || entityData.ServiceImage != _originalData.ServiceImage;
			hasChanged = hasChanged || entityData.PhoneNumber != _originalData.PhoneNumber;
			hasChanged = hasChanged || entityData.PhoneNumber2 != _originalData.PhoneNumber2;
			hasChanged = hasChanged || !(entityData.Hits == _originalData.Hits);
			hasChanged = hasChanged || !(entityData.CommendTimes == _originalData.CommendTimes);
			hasChanged = hasChanged || entityData.Price != _originalData.Price;
			hasChanged = hasChanged || !(entityData.State == _originalData.State);
			hasChanged = hasChanged || !(entityData.Enabled == _originalData.Enabled);
			hasChanged = hasChanged || entityData.CreateTime != _originalData.CreateTime;
			
			return hasChanged;
		}
		#endregion	
		
		#endregion
        #region Copy() and CopyTo() Methods
    
        public virtual Service Copy()
		{	
			Service newCopy = new Service();
            // Values go through the public setters, so the copy raises its own column events and
            // also updates its EntityId.
            newCopy.ServiceID = this.ServiceID;
            newCopy.UserID = this.UserID;
            newCopy.CategoryID = this.CategoryID;
            newCopy.ServiceNumber = this.ServiceNumber;
            newCopy.Title = this.Title;
            newCopy.Description = this.Description;
            newCopy.ServiceImage = this.ServiceImage;
            newCopy.PhoneNumber = this.PhoneNumber;
            newCopy.PhoneNumber2 = this.PhoneNumber2;
            newCopy.Hits = this.Hits;
            newCopy.CommendTimes = this.CommendTimes;
            newCopy.Price = this.Price;
            newCopy.State = this.State;
            newCopy.Enabled = this.Enabled;
            newCopy.CreateTime = this.CreateTime;

			// Makes the copy's current values its baseline, so the fresh copy reports no changed
			// properties.
			newCopy.AcceptChanges();

			return newCopy;
		}
		
		///<summary>
		///		Create a copy of this <see cref="Service"/>
		///</summary>
		public object Clone()
		{
			// Returns a Service built by Copy, so clones are accepted and carry none of this
			// instance's pending change history.
			return this.Copy();
		}
		
		#endregion 

		#region MakeCopyOf Method
    
    	///<summary>
		///		The Object passed in must implement the ICloneable interface
		///</summary>
		public static object MakeCopyOf(object x)
		{
			// Any ICloneable is accepted, not only entities. All other types throw
			// NotSupportedException.
			if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		#endregion

		#region DeepCopy Method
		
		///<summary>
		///		Uses reflection to perform a deep copy of the entity.
		///</summary>
		public virtual Service DeepCopy()
		{
            return EntityHelper.Clone<Service>(this as Service);
		}
		#endregion

		#region Equals Method
		
        ///<summary>
        ///		Determines whether the given entity holds the same values as the current instance.
        ///</summary>
        ///<returns></returns>
        public virtual bool Equals(ServiceBase toObject)
        {
			if (toObject == null) 
			{
				return false;
			}
			
			// Compares this to the Type of ServiceBase
			//
			return Equals(this, toObject);
        }		
		
		///<summary>
		///		Called by a Service class to compare Values.
		///</summary>
		///<returns></returns>
		///<remarks>
		///		This Method Compares Null as well as Non Null Values. And if it finds a Difference 
		///		it stops there and Returns false. 
		///</remarks>
		public static bool Equals(ServiceBase Object1, ServiceBase Object2)
		{
			// if both are null, return true
			if (Object1 == null && Object2 == null) 
			{
				return true;
			}

			// if one is null, but not both, return false.
			if ((Object1 == null) || (Object2 == null)) 
			{
				return false;
			}
			
			// Every field is checked without stopping at the first difference, and the result is
			// false if any field differs.
			bool Equal = true;

			if(Object1.ServiceID != Object2.ServiceID)
			{
				Equal = false;
			}

			if(Object1.UserID != Object2.UserID)
			{
				Equal = false;
			}

			if(Object1.CategoryID != Object2.CategoryID)
			{
				Equal = false;
			}

			// Two nulls count as equal. Null against text counts as different, and the
			// exclusive-or catches that case.
			if (Object1.ServiceNumber != null && Object2.ServiceNumber != null)
			{
				if(Object1.ServiceNumber != Object2.ServiceNumber)
				{
					Equal = false;
				}
			}
			else if ((Object1.ServiceNumber == null) ^ (Object2.ServiceNumber == null)) 
			{
				Equal = false;
			}

			if(Object1.Title != Object2.Title)
			{
				Equal = false;
			}

			if (Object1.Description != null && Object2.Description != null)
			{
				if(Object1.Description != Object2.Description)
				{
					Equal = false;
				}
			}
			else if ((Object1.Description == null) ^ (Object2.Description == null)) 
			{
				Equal = false;
			}

			if(Object1.ServiceImage != Object2.ServiceImage)
			{
				Equal = false;
			}

			if(Object1.PhoneNumber != Object2.PhoneNumber)
			{
				Equal = false;
			}

			if (Object1.PhoneNumber2 != null && Object2.PhoneNumber2 != null)
			{
				if(Object1.PhoneNumber2 != Object2.PhoneNumber2)
				{
					Equal = false;
				}
			}
			else if ((Object1.PhoneNumber2 == null) ^ (Object2.PhoneNumber2 == null)) 
			{
				Equal = false;
			}

			if(Object1.Hits != Object2.Hits)
			{
				Equal = false;
			}

			if(Object1.CommendTimes != Object2.CommendTimes)
			{
				Equal = false;
			}

			if(Object1.Price != Object2.Price)
			{
				Equal = false;
			}

			if(Object1.State != Object2.State)
			{
				Equal = false;
			}

			if(Object1.Enabled != Object2.Enabled)
			{
				Equal = false;
			}

			if(Object1.CreateTime != Object2.CreateTime)
			{
				Equal = false;
			}
			
			return Equal;
		}

		#endregion

		#region IComponent Interface
		
		[ field: NonSerialized ]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Site
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion
		
		#region IDisposable Members
		
		/// <summary>
		///		Releases allocated resources.
		/// </summary>
		public void Dispose()
		{
			// The parent list is detached before Disposed is raised, so handlers see an entity
			// that no longer belongs to a list.
			this.parentCollection = null;
			Dispose(true);
			// No finalizer work is left once Dispose has run.
			GC.SuppressFinalize( this );
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if ( disposing )
			{
				// Disposed is raised only on an explicit Dispose, never from a finalizer path.
				EventHandler handler = Disposed;
				if ( handler != null )
					handler( this, EventArgs.Empty );
			}
		}
		#endregion
		
		//Default implementation:
		private ISite _site;
		
		#region IEntityId<ServiceKey> Members
        [XmlIgnore]
		public ServiceKey EntityId
		{
			get
			{
			
				// The key is made on first read and bound to this entity, so it shares the
				// entity's ID.
				if(_entityId == null)
				{
					_entityId = new ServiceKey(this);
				}
				return _entityId;
			}
			set
			{
				// An assigned key is rebound to this entity. Assigning null clears the cached key,
				// and the next read builds a new one.
				if(value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}

		#endregion

		#region IEntityTrackingKey Members

		/// <summary>
		/// Gets or sets the <see cref="System.String"/> used by the Entity Tracking
		/// to track and cache an Entity
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached. For example, ServiceID 42 gives "Service|42".
				// If the ID changes later, the cached key does not change.
				if(entityTrackingKey == null)
				{
					entityTrackingKey = @"Service|" + this.ServiceID.ToString();
				}
				return entityTrackingKey;
			}

			set
			{
				// Null is ignored, so the key can never be cleared this way. The cached value
				// stays in place.
				if(value != null)
				{
					entityTrackingKey = value;
				}
			}
		}

		#endregion

		#region Methods
		///<summary>
		///returns a string of an <see cref="Service"/> object
		///</summary>
		///<returns>a string of an <see cref="Service"/> object</returns>
		public override string ToString()
		{
		
			//we are using CultureInfo.InvarianCulture to ensure consistant string casts if the Locale should change.
			//This fixes issues where the server and client PC environment are not equal.
			return string.Format(CultureInfo.InvariantCulture, @"{16}{15}- ServiceID: {0}{15}- UserID: {1}{15}- CategoryID: {2}{15}- ServiceNumber: {3}{15}- Title: {4}{15}- Description: {5}{15}- ServiceImage: {6}{15}- PhoneNumber: {7}{15}- PhoneNumber2: {8}{15}- Hits: {9}{15}- CommendTimes: {10}{15}- Price: {11}{15}- State: {12}{15}- Enabled: {13}{15}- CreateTime: {14}{15}", 
			ServiceID, UserID, CategoryID, ServiceNumber == null ? string.Empty : ServiceNumber.ToString(), Title, Description == null ? string.Empty : Description.ToString(), ServiceImage, PhoneNumber, PhoneNumber2 == null ? string.Empty : PhoneNumber2.ToString(), Hits, CommendTimes, Price, State, Enabled, CreateTime,Environment.NewLine, this.GetType());
		}
		#endregion
		
		#region Data Properties

		[Serializable(), EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ServiceEntityData : System.ICloneable
		{
			public System.Int32 ServiceID = (int)0;
			public System.Int32 UserID = (int)0;
			public System.Int32 CategoryID = (int)0;
			/// <summary>
			/// Columns that allow null start as null, and required string columns start empty. This
			/// matches the nullable flag in each DataObjectField attribute and the NotNull rules
			/// below.
			/// </summary>
			public System.String ServiceNumber = (string)null;			
			public System.String Title = string.Empty;			
			public System.String Description = (string)null;			
			public System.String ServiceImage = string.Empty;			
			public System.String PhoneNumber = string.Empty;			
			public System.String PhoneNumber2 = (string)null;			
			public System.Int32 Hits = (int)0;
			public System.Int32 CommendTimes = (int)0;
			public System.Decimal Price = (decimal)0;
			public System.Byte State = (byte)0;
			public System.Boolean Enabled = (bool)false;
			/// <summary>
			/// CreateTime starts at DateTime.MinValue until it is set.
			/// </summary>
			public System.DateTime CreateTime = System.DateTime.MinValue;

			
			public object Clone()
			{
				ServiceEntityData _tmp = new ServiceEntityData();
			
				// Strings are immutable, so copying the reference gives an independent copy of
				// each field.
				_tmp.ServiceID = this.ServiceID;
				_tmp.UserID = this.UserID;
				_tmp.CategoryID = this.CategoryID;
				_tmp.ServiceNumber = this.ServiceNumber;
				_tmp.Title = this.Title;
				_tmp.Description = this.Description;
				_tmp.ServiceImage = this.ServiceImage;
				_tmp.PhoneNumber = this.PhoneNumber;
				_tmp.PhoneNumber2 = this.PhoneNumber2;
				_tmp.Hits = this.Hits;
				_tmp.CommendTimes = this.CommendTimes;
				_tmp.Price = this.Price;
				_tmp.State = this.State;
				_tmp.Enabled = this.Enabled;
				_tmp.CreateTime = this.CreateTime;

				return _tmp;
			}
		}
		#endregion Data Properties
		
		#region Validation Logic
		
        /// <summary>
		///		Adds the validation rules for the fields of this entity.
        /// </summary>
        protected override void AddValidationRules()
        {
			// The maximum lengths are the same as the sizes in the DataObjectField attributes: 20,
			// 100, 500, 150, 30 and 20.
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("ServiceNumber", 20));
			// Title, ServiceImage and PhoneNumber are required. The other string columns may be
			// null but are still limited in length.
			ValidationRules.AddRule(CommonRules.NotNull, "Title");
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Title", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Description", 500));
			ValidationRules.AddRule(CommonRules.NotNull, "ServiceImage");
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("ServiceImage", 150));
			ValidationRules.AddRule(CommonRules.NotNull, "PhoneNumber");
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("PhoneNumber", 30));
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("PhoneNumber2", 20));
        }
        #endregion Validation Logic
    }
    #region Service Class
	/// <summary>
	///     This is an Entity class that provides customizable characteristics for the <see cref="Service"/> object.
	/// </summary>
	/// <remarks>	
	///		This class allows you to provide Property overrides and other customizable options such as
	///		<list type="number"> 
	///			<item>
	///			<description>Override to Column Mappings</description>
	///			</item>
	///			<item>
	///			<description>Override Default Values</description>
	///			</item>
	///			<item>
	///			<description>Extension Method Declatation</description>
	///			</item>
	///		</list>
	/// </remarks>	
	[CLSCompliant(true)]
	[Serializable]
	public class Service : ServiceBase
	{
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="Service"/> class.
		/// </summary>
		public Service() : base() {}
		#endregion Constructors

	}
	#endregion Service Class
}
