using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using Zennelix.Entities.Validation;


namespace Zennelix.Entities
{
	/// <summary>
	///     This class is the base class for any <see cref="ServiceRankCategory"/> implementation. 
	/// </summary>
	/// <remarks>
	///     ALL methods are marked as "virtual" in case you need to override a behavior
	///     ALL properties are marked as virtual in case you need to override something
	///       In a derived class you can override an put and add your own attributes to override these.
	/// </remarks>
	
	[DataObject, Serializable()]
	[CLSCompliant(true)]
	public abstract class ServiceRankCategoryBase : EntityBase, IEntityId<ServiceRankCategoryKey>,System.ComponentModel.IComponent, System.ComponentModel.IEditableObject, System.ComponentModel.INotifyPropertyChanged, System.IComparable, System.ICloneable
	{
			
		/// <summary>
		/// Current values that the properties read and write; CancelEdit and CancelChanges replace
		/// this reference wholesale.
		/// </summary>
		ServiceRankCategoryBase.ServiceRankCategoryEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged, HasDataChanged and CancelChanges
		/// compare with or copy from it, so they need AcceptChanges to have run at least once.
		/// </summary>
		ServiceRankCategoryBase.ServiceRankCategoryEntityData _originalData;
		/// <summary>
		/// Copy taken by BeginEdit and held only while inTxn is true; it is null outside an edit.
		/// </summary>
		ServiceRankCategoryBase.ServiceRankCategoryEntityData backupData;
		
		private string entityTrackingKey;
		[NonSerialized] private TList<ServiceRankCategory> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, repeated BeginEdit calls
		/// keep the first backup and OnEntityChanged does not notify the parent collection.
		/// </summary>
		bool inTxn = false;
		#region Events

		[NonSerialized] private ServiceRankCategoryEventHandler ColumnChangingEvent;
		[NonSerialized] private ServiceRankCategoryEventHandler ColumnChangedEvent;

		/// <summary>
		/// Occurs before a change is made to a <see cref="ServiceRankCategory"/> property value.
		/// </summary>
		public event ServiceRankCategoryEventHandler ColumnChanging
		{
			// Synchronized accessors lock on the instance so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				 ColumnChangingEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				 ColumnChangingEvent -= value;
			}
		}

		/// <summary>
		/// Occurs after a change is made to a <see cref="ServiceRankCategory"/> property value.
		/// </summary>
		public event ServiceRankCategoryEventHandler ColumnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				 ColumnChangedEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				 ColumnChangedEvent -= value;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Construct a new <see cref="ServiceRankCategory"/> instance.
		/// </summary>
		public ServiceRankCategoryBase()
		{
			this.entityData = new ServiceRankCategoryEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Construct a new <see cref="ServiceRankCategory"/> instance with initial values.
		/// </summary>
		public ServiceRankCategoryBase(string serviceRankCategoryCategoryName, decimal serviceRankCategoryPrice, int serviceRankCategoryRank, bool serviceRankCategoryState, System.DateTime serviceRankCategoryStartTime, System.DateTime serviceRankCategoryEndTime, string serviceRankCategoryDescription, System.DateTime serviceRankCategoryCreateDateTime) : this()
		{
			this.CategoryName = serviceRankCategoryCategoryName;
			this.Price = serviceRankCategoryPrice;
			this.Rank = serviceRankCategoryRank;
			this.State = serviceRankCategoryState;
			this.StartTime = serviceRankCategoryStartTime;
			this.EndTime = serviceRankCategoryEndTime;
			this.Description = serviceRankCategoryDescription;
			this.CreateDateTime = serviceRankCategoryCreateDateTime;
		}

		/// <summary>
		/// Create a new <see cref="ServiceRankCategory"/> instance with initial values.
		/// </summary>
		public static ServiceRankCategory CreateServiceRankCategory(string serviceRankCategoryCategoryName, decimal serviceRankCategoryPrice, int serviceRankCategoryRank, bool serviceRankCategoryState, System.DateTime serviceRankCategoryStartTime, System.DateTime serviceRankCategoryEndTime, string serviceRankCategoryDescription, System.DateTime serviceRankCategoryCreateDateTime)
		{
			ServiceRankCategory newServiceRankCategory = new ServiceRankCategory();
			
			newServiceRankCategory.CategoryName = serviceRankCategoryCategoryName;
			newServiceRankCategory.Price = serviceRankCategoryPrice;
			newServiceRankCategory.Rank = serviceRankCategoryRank;
			newServiceRankCategory.State = serviceRankCategoryState;
			newServiceRankCategory.StartTime = serviceRankCategoryStartTime;
			newServiceRankCategory.EndTime = serviceRankCategoryEndTime;
			newServiceRankCategory.Description = serviceRankCategoryDescription;
			newServiceRankCategory.CreateDateTime = serviceRankCategoryCreateDateTime;
			return newServiceRankCategory;
		}
		
		#endregion	//End of Constructors

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="ServiceRankCategoryColumn"/> that is changing</param>
		public void OnColumnChanging(ServiceRankCategoryColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="ServiceRankCategoryColumn"/> that changed</param>
		public void OnColumnChanged(ServiceRankCategoryColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="ServiceRankCategoryColumn"/> that is changing</param>
		/// <param name="value">The new value the column is being set to</param> 
		public void OnColumnChanging(ServiceRankCategoryColumn column, object value)
		{	
			// A tracked entity that is not newly added leaves the entity manager on its first edit
			// unless changed entities are configured to stay tracked.
			if(this.IsEntityTracked && this.EntityState != Zennelix.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if(!this.SuppressEntityEvents)
			{
				// The delegate is copied to a local first so a handler removed on another thread
				// cannot leave a null to be invoked.
				ServiceRankCategoryEventHandler handler = this.ColumnChangingEvent;
				if(handler != null)
				{
					handler(this, new ServiceRankCategoryEventArgs(column, value));      
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="ServiceRankCategoryColumn"/> that changed</param>
        /// <param name="value">The new value the column was set to</param> 
		public void OnColumnChanged(ServiceRankCategoryColumn column, object value)
		{	
			if(!this.SuppressEntityEvents)
			{
				ServiceRankCategoryEventHandler handler = this.ColumnChangedEvent;
				if(handler != null)
				{
					handler(this, new ServiceRankCategoryEventArgs(column, value));      
				}
				// The parent collection is notified only after the ColumnChanged handlers have
				// run, and never when events are suppressed.
				OnEntityChanged();
			}
		}		

		#region Column Properties

		#region ServiceRankCategoryID
		[Description("")]
		[ReadOnly(false)]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 ServiceRankCategoryID
		{
			get
			{
				return this.entityData.ServiceRankCategoryID;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning the current value returns early, so no events fire and the entity
				// state is left alone.
				if (this.entityData.ServiceRankCategoryID == value)
					return; // no change
					
				// The value passed to the changing event is the old value, not the new one.
				this.OnColumnChanging(ServiceRankCategoryColumn.ServiceRankCategoryID, this.entityData.ServiceRankCategoryID);
				this.entityData.ServiceRankCategoryID = value;
				// Keeps the cached key in step with the primary key field; the other setters do
				// not touch the key.
				this.EntityId.ServiceRankCategoryID = value;
				
				// Only Unchanged moves to Changed, so an Added or Deleted entity keeps its state
				// after an edit.
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				// The changed event carries the newly stored value.
				this.OnColumnChanged(ServiceRankCategoryColumn.ServiceRankCategoryID, this.entityData.ServiceRankCategoryID);
				this.OnPropertyChanged("ServiceRankCategoryID");
			}
		}
		#endregion
		#region CategoryName
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String CategoryName
		{
			get
			{
				return this.entityData.CategoryName;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// String equality here is ordinal and case sensitive, so a change of case alone
				// counts as a change.
				if (this.entityData.CategoryName == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.CategoryName, this.entityData.CategoryName);
				this.entityData.CategoryName = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.CategoryName, this.entityData.CategoryName);
				this.OnPropertyChanged("CategoryName");
			}
		}
		#endregion
		#region Price
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Decimal Price
		{
			get
			{
				return this.entityData.Price;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.Price == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.Price, this.entityData.Price);
				this.entityData.Price = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.Price, this.entityData.Price);
				this.OnPropertyChanged("Price");
			}
		}
		#endregion
		#region Rank
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 Rank
		{
			get
			{
				return this.entityData.Rank;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.Rank == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.Rank, this.entityData.Rank);
				this.entityData.Rank = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.Rank, this.entityData.Rank);
				this.OnPropertyChanged("Rank");
			}
		}
		#endregion
		#region State
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean State
		{
			get
			{
				return this.entityData.State;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.State == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.State, this.entityData.State);
				this.entityData.State = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.State, this.entityData.State);
				this.OnPropertyChanged("State");
			}
		}
		#endregion
		#region StartTime
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime StartTime
		{
			get
			{
				return this.entityData.StartTime;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.StartTime == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.StartTime, this.entityData.StartTime);
				this.entityData.StartTime = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.StartTime, this.entityData.StartTime);
				this.OnPropertyChanged("StartTime");
			}
		}
		#endregion
		#region EndTime
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime EndTime
		{
			get
			{
				return this.entityData.EndTime;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.EndTime == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.EndTime, this.entityData.EndTime);
				this.entityData.EndTime = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.EndTime, this.entityData.EndTime);
				this.OnPropertyChanged("EndTime");
			}
		}
		#endregion
		#region Description
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false, 500)]
		public virtual System.String Description
		{
			get
			{
				return this.entityData.Description;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.Description == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.Description, this.entityData.Description);
				this.entityData.Description = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.Description, this.entityData.Description);
				this.OnPropertyChanged("Description");
			}
		}
		#endregion
		#region CreateDateTime
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime CreateDateTime
		{
			get
			{
				return this.entityData.CreateDateTime;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (this.entityData.CreateDateTime == value)
					return; // no change
					
				this.OnColumnChanging(ServiceRankCategoryColumn.CreateDateTime, this.entityData.CreateDateTime);
				this.entityData.CreateDateTime = value;
				if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
				{
					this.EntityState = Zennelix.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ServiceRankCategoryColumn.CreateDateTime, this.entityData.CreateDateTime);
				this.OnPropertyChanged("CreateDateTime");
			}
		}
		#endregion
		#endregion Properties	

		// Override EntityBase TableName, strictly used for binding and debugging
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "ServiceRankCategory"; }
		}
	
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get 	
			{
				// The array order must match the column enumeration order that callers index into;
				// there are nine columns, 0 through 8.
				string[] cols = new string[9];
				
				cols[0] = "ServiceRankCategoryID";
				cols[1] = "CategoryName";
				cols[2] = "Price";
				cols[3] = "Rank";
				cols[4] = "State";
				cols[5] = "StartTime";
				cols[6] = "EndTime";
				cols[7] = "Description";
				cols[8] = "CreateDateTime";
				return cols;			
			}
		}			
		//**********
		// IEditableObject Members
			
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
			// The delegate is read before the suppression check, but it is only invoked when
			// events are not suppressed.
			CancelAddNewEventHandler handler = this.CancelAddNew;
			if(!this.SuppressEntityEvents)
			{
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}

		// Explicit Event
		// This allows us to still fire the event even though
		// the object is removed from the collection
		void IEditableObject.BeginEdit()
		{
		  // A nested BeginEdit, as issued by binding controls, must not overwrite the backup taken
		  // by the first call.
		  if(!this.inTxn)
		  {
				//store the data
				this.backupData = this.entityData.Clone() as ServiceRankCategoryEntityData;
				this.inTxn = true;
          }
         
		}
                
		// explicitly implemented to address parent methods
		void IEditableObject.CancelEdit()
		{
		  if(this.inTxn) 
		  {
				// restore temp data
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// The object was added during the transaction, then the txn was cancelled,
				// so we dont want it in the collection
				if(this.bindingIsNew==true && this.parentCollection!=null)
				{
					this.parentCollection.Remove(this as ServiceRankCategory);
				}

				return;
		  }
		  else
				return;
		}
		
		// explicitly implemented to address parent methods
		void IEditableObject.EndEdit()
		{
		   if(this.inTxn) 
		   {
				this.backupData = null;
				
				// Added is set only when something was actually changed; an unedited new row keeps
				// its state but stops counting as new.
				if(this.IsDirty)
				{
					if(this.bindingIsNew==true)
					{
						this.EntityState = Zennelix.Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if(this.EntityState == Zennelix.Entities.EntityState.Unchanged)
						{
							this.EntityState = Zennelix.Entities.EntityState.Changed;
						}
					}
				}
				this.bindingIsNew=false;
				this.inTxn = false;
			}
		}


		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any value that is not a TList of this type is stored as null, which detaches the
			// entity.
			set { this.parentCollection = value as TList<ServiceRankCategory>; }  // value==null then it should be detached
		}
		
		private void OnEntityChanged()
		{
			// Inside an edit the collection is not resynced, because that would call EndEdit
			// partway through a binding update.
			if(!this.SuppressEntityEvents)
				if(!inTxn && parentCollection!=null)
				{
					// the ResyncCollections method will perform an EndEdit(),  if we are not in a txn
					// just single controls. It appears as if in a txn then the controls are getting
					// a series of propertychanged events typically during a binding or datatable
					// update and causing lots of problems with the Resync routines!
					parentCollection.EntityChanged(this as ServiceRankCategory);
				}
		}
		 
		/// <summary>
		/// Reject any changes made to this record.
		/// </summary>
		public override void CancelChanges()
		{
		   ((IEditableObject)this).CancelEdit();
		   
		   // we have to clone since primitive types are passed by value
		   if (this._originalData != null)
		   {
			   this.entityData = null;
			   // Restores a clone so later edits do not change the saved original; nothing is
			   // restored if AcceptChanges has never run and _originalData is still null.
			   this.entityData = this._originalData.Clone() as ServiceRankCategoryEntityData;
		   }
		}

		/// <summary>
		/// Accept the changes made to this record.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base call runs first, and then the current values become the new baseline for
			// change detection.
			base.AcceptChanges();
		
		   // we have to clone since primitive types are passed by value
		   this._originalData = null;
		   this._originalData = this.entityData.Clone() as ServiceRankCategoryEntityData;
		}
		
		/// <summary>
		///		Determines whether the specific <see cref="System.String">String</see> value has been modified.
		/// </summary>
		/// <param name="column">
		///		The name of the Column to check for modifications.
		/// </param>
		/// <returns>
		///		True if the specific <see cref="System.String">value</see> has been modified; otherwise false.
		/// </returns>
		public bool IsPropertyChanged(ServiceRankCategoryColumn column)
		{
			switch(column)
			{
				case ServiceRankCategoryColumn.ServiceRankCategoryID:
					return this.entityData.ServiceRankCategoryID != this._originalData.ServiceRankCategoryID;
				case ServiceRankCategoryColumn.CategoryName:
					return this.entityData.CategoryName != this._originalData.CategoryName;
				case ServiceRankCategoryColumn.Price:
					return this.entityData.Price != this._originalData.Price;
				case ServiceRankCategoryColumn.Rank:
					return this.entityData.Rank != this._originalData.Rank;
				case ServiceRankCategoryColumn.State:
					return this.entityData.State != this._originalData.State;
				case ServiceRankCategoryColumn.StartTime:
					return this.entityData.StartTime != this._originalData.StartTime;
				case ServiceRankCategoryColumn.EndTime:
					return this.entityData.EndTime != this._originalData.EndTime;
				case ServiceRankCategoryColumn.Description:
					return this.entityData.Description != this._originalData.Description;
				case ServiceRankCategoryColumn.CreateDateTime:
					return this.entityData.CreateDateTime != this._originalData.CreateDateTime;
				default:
					// Unknown columns report no change rather than throwing.
					return false;
			}
		}		
		/// <summary>
		/// Determines whether the data in this object has been modified
		/// </summary>
		/// <returns>True if data has been modified; otherwise false.</returns>
		public bool HasDataChanged()
		{
			// Every check returns early, so this stays false only when all nine fields match.
			bool result = false;
			
			if(this.entityData.ServiceRankCategoryID != this._originalData.ServiceRankCategoryID) return true;
			if(this.entityData.CategoryName != this._originalData.CategoryName) return true;
			if(this.entityData.Price != this._originalData.Price) return true;
			if(this.entityData.Rank != this._originalData.Rank) return true;
			if(this.entityData.State != this._originalData.State) return true;
			if(this.entityData.StartTime != this._originalData.StartTime) return true;
			if(this.entityData.EndTime != this._originalData.EndTime) return true;
			if(this.entityData.Description != this._originalData.Description) return true;
			if(this.entityData.CreateDateTime != this._originalData.CreateDateTime) return true;
			return result;
		}

		/// <summary>
		/// Creates a new <see cref="ServiceRankCategory"/> object that is a copy of
		/// the current instance.
		/// </summary>
		/// <returns>A new <see cref="ServiceRankCategory"/> object that is a copy of this instance.</returns>
		public virtual ServiceRankCategory Copy()
		{				
			ServiceRankCategory copy = new ServiceRankCategory();
			copy.ServiceRankCategoryID = this.ServiceRankCategoryID;
			copy.CategoryName = this.CategoryName;
			copy.Price = this.Price;
			copy.Rank = this.Rank;
			copy.State = this.State;
			copy.StartTime = this.StartTime;
			copy.EndTime = this.EndTime;
			copy.Description = this.Description;
			copy.CreateDateTime = this.CreateDateTime;
			// AcceptChanges makes the copy's current values its baseline, so the copy starts with
			// no pending changes.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		///  Performs a shallow copy of <see cref="ServiceRankCategory"/> object.
		/// </summary>
		/// <returns>A shallow copy of the <see cref="ServiceRankCategory"/> object.</returns>
		public object Clone()
		{			
		  return this.Copy();
		}


		
		/// <summary>
		/// Try to automatically clone an object
		/// </summary>
		/// <param name="x">The object to clone</param>
		/// <returns>Returns a copy of an object</returns>
		public static object MakeCopyOf(object x)
		{
			// Any ICloneable is accepted, not only this entity type; other objects throw
			// NotSupportedException.
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
				
		/// <summary>
		///  Performs a deep copy of the <see cref="ServiceRankCategory"/> object.
		/// </summary>
		/// <returns>A deep copy of the <see cref="ServiceRankCategory"/> object.</returns>
		public virtual ServiceRankCategory DeepCopy()
		{
			// Unlike Copy, this goes through EntityHelper and returns a deep copy.
			return EntityHelper.Clone<ServiceRankCategory>(this as ServiceRankCategory);
		}
		
		
		/// <summary>
		/// Determines whether the specific <see cref="ServiceRankCategory"/> object is equal to the current instance.
		/// </summary>
		/// <returns>True if the specified <see cref="System.Object"/> is equal to the current <see cref="ServiceRankCategory"/>instance.</returns>
		public virtual bool Equals(ServiceRankCategoryBase toObject)
		{
			if(toObject == null)
			{
				return false;
			}
		
			// Compares every field value, so two distinct instances holding the same data are
			// equal.
			return ServiceRankCategoryBase.Equals(this, toObject); 
		}

		/// <summary>
		/// Determines whether the specified <see cref="ServiceRankCategory"/> instance is considered equal to another instance.
		/// </summary>
		/// <param name="Object1">The first <see cref="ServiceRankCategory"/> to compare.</param>
		/// <param name="Object2">The second <see cref="ServiceRankCategory"/> to compare.</param>
		/// <returns>True if the instances are equal; otherwise false.</returns>
		public static bool Equals(ServiceRankCategoryBase Object1, ServiceRankCategoryBase Object2)
		{
			// both are null
			if(Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// one or the other is null, but not both
			if(Object1 == null ^ Object2 == null)
			{
				return false;
			}
						
			// All nine fields are compared with no early exit; any single difference gives false.
			bool equal = true;		
			if(Object1.ServiceRankCategoryID != Object2.ServiceRankCategoryID)
			{
				equal = false;
			}
			
			if(Object1.CategoryName != Object2.CategoryName)
			{
				equal = false;
			}
			
			if(Object1.Price != Object2.Price)
			{
				equal = false;
			}
			
			if(Object1.Rank != Object2.Rank)
			{
				equal = false;
			}
			
			if(Object1.State != Object2.State)
			{
				equal = false;
			}
			
			if(Object1.StartTime != Object2.StartTime)
			{
				equal = false;
			}
			
			if(Object1.EndTime != Object2.EndTime)
			{
				equal = false;
			}
			
			if(Object1.Description != Object2.Description)
			{
				equal = false;
			}
			
			if(Object1.CreateDateTime != Object2.CreateDateTime)
			{
				equal = false;
			}
			
			return equal;
		}
		
		/// <summary>
		/// Compares this instance to a specified object
		/// </summary>
		/// <param name="obj">An object to compare</param>
		/// <returns>A signed number indicating the relative values of this instance and the obj parameter. </returns>
		public virtual int CompareTo(object obj)
		{
			// Sorting a plain list of these entities through IComparable throws; use a property
			// comparer instead.
			throw new System.NotSupportedException();
		}
		
		#region IComponent Members
		
		private ISite _site;

		/// <summary>
		/// Gets or Sets the site where this data is located.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get{ return this._site; }
			set{ this._site = value; }
		}

		#endregion

		#region IDisposable Members
		
		[NonSerialized] private EventHandler DisposedEvent;

		/// <summary>
		/// Notify those that care when we dispose.
		/// </summary>
		public event System.EventHandler Disposed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				 DisposedEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				 DisposedEvent -= value;
			}
		}

		/// <summary>
		/// Clean up. Nothing here though.
		/// </summary>
		public void Dispose()
		{
			// Detaching from the parent comes first so Disposed handlers see an entity that no
			// longer belongs to a collection.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Clean up.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposed fires only on the explicit Dispose path, not from finalization.
				EventHandler handler = DisposedEvent;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#endregion
		
		// private EntityClassEntityData class to support smart structure
		// gets constructed for every TableStructure
		#region Entity Structure Class
		
		/// <summary>
		/// Represents the column structure of the <see cref="ServiceRankCategory"/> type.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ServiceRankCategoryEntityData : ICloneable
		{
			/// <summary>
			/// All fields are value types or immutable strings, so copying them field by field
			/// gives a fully independent copy.
			/// </summary>
			public object Clone()
			{
				ServiceRankCategoryEntityData _tmp = new ServiceRankCategoryEntityData();
				_tmp.ServiceRankCategoryID = this.ServiceRankCategoryID;
				_tmp.CategoryName = this.CategoryName;
				_tmp.Price = this.Price;
				_tmp.Rank = this.Rank;
				_tmp.State = this.State;
				_tmp.StartTime = this.StartTime;
				_tmp.EndTime = this.EndTime;
				_tmp.Description = this.Description;
				_tmp.CreateDateTime = this.CreateDateTime;
				return _tmp;
			}

			#region Variable Declarations
			public System.Int32 ServiceRankCategoryID;
			/// <summary>
			/// Strings start empty rather than null, so the NotNull rules pass on a fresh entity.
			/// </summary>
			public System.String CategoryName = string.Empty;
			public System.Decimal Price = 0;
			public System.Int32 Rank = (int)0;
			public System.Boolean State = false;
			/// <summary>
			/// Unset dates default to DateTime.MinValue.
			/// </summary>
			public System.DateTime StartTime = System.DateTime.MinValue;
			public System.DateTime EndTime = System.DateTime.MinValue;
			public System.String Description = string.Empty;
			public System.DateTime CreateDateTime = System.DateTime.MinValue;
			#endregion
		}
		#endregion	
		
		#region Key
		// member variable for the EntityId property
		private ServiceRankCategoryKey _entityId;
		
		/// <summary>
		/// Gets or sets the EntityId property which represents a strongly typed 
		/// representation of the primary key (and <see cref="PrimaryKeyType"/> is not CompoundKey)or Entity Key(if <see cref="PrimaryKeyType"/> is CompoundKey) for this <see cref="ServiceRankCategory"/> object.
		/// </summary>
		[XmlIgnore]
		public ServiceRankCategoryKey EntityId
		{
			get
			{
				// The key is created on first use and bound back to this entity.
				if(_entityId == null)
				{
					_entityId = new ServiceRankCategoryKey(this);
				}
				return _entityId;
			}
			set
			{
				if(value != null)
				{
					// Assigning a key binds it to this entity so edits made through the key reach
					// the entity.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached, so a later change to the ID does not alter it;
				// an ID of 7 gives "ServiceRankCategory|7".
				if(entityTrackingKey == null)
				{
					entityTrackingKey = "ServiceRankCategory|" + this.ServiceRankCategoryID.ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				// Null assignments are ignored, so the cached key cannot be cleared through this
				// setter.
				if(value != null)
				{
					entityTrackingKey = value;
				}
			}
		}

		public override string ToString()
		{
			// Index 9 is the newline and index 10 is the runtime type name, which heads the text;
			// invariant culture keeps price and date formatting the same on every machine.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				@"{10}{9}- ServiceRankCategoryID: {0}{9}- CategoryName: {1}{9}- Price: {2}{9}- Rank: {3}{9}- State: {4}{9}- StartTime: {5}{9}- EndTime: {6}{9}- Description: {7}{9}- CreateDateTime: {8}{9}", this.ServiceRankCategoryID, this.CategoryName, this.Price, this.Rank, this.State, this.StartTime, this.EndTime, this.Description, this.CreateDateTime, System.Environment.NewLine, this.GetType());
		}
		#region ValidationRules
		/// <summary>
		/// Adds validation rules for ServiceRankCategoryBase entities
		/// </summary>
		protected override void AddValidationRules()
		{			
            // These lengths match the DataObjectField sizes declared on the properties, 50 and
            // 500.
            this.ValidationRules.AddRule(CommonRules.NotNull, "CategoryName");
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CategoryName", 50));
            this.ValidationRules.AddRule(CommonRules.NotNull, "Description");
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 500));
		}
		#endregion
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
