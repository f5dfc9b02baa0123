using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is the base class for the ServiceRank and ServiceRankExpanded 
	///  classes.
	/// </summary>	
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)] 	
	public abstract class ServiceRankBase : EntityBase, IEntityId< ServiceRankKey >, System.IComparable, ICloneable, IEditableObject, IComponent
	{		
		#region Variable Declarations
		/// <summary>
		/// Current field values. Every property reads and writes here, and CancelEdit replaces this
		/// object as a whole.
		/// </summary>
		private ServiceRankEntityData entityData;		
		/// <summary>
		/// Snapshot taken by AcceptChanges. IsPropertyChanged, HasDataChanged and CancelChanges
		/// compare against it or restore from it, so AcceptChanges must have run before any of them
		/// is called.
		/// </summary>
		private ServiceRankEntityData _originalData;							
		/// <summary>
		/// Copy taken by the first BeginEdit. It is non-null only while inTxn is true.
		/// </summary>
		private ServiceRankEntityData backupData;
		
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList< ServiceRank > parentCollection;
		/// <summary>
		/// True between the first BeginEdit and the matching EndEdit or CancelEdit. Nested
		/// BeginEdit calls do not take a second copy.
		/// </summary>
		private bool inTxn;
	
		#endregion

		/// <summary>
		/// The events are not serialized, so subscribers are not carried through a serialize and
		/// deserialize round trip.
		/// </summary>
		[field: NonSerialized]
		public event ServiceRankEventHandler ColumnChanging;
		[field: NonSerialized]
		public event ServiceRankEventHandler ColumnChanged;


		/// <summary>
		/// Constructs a new instance of the <see cref="ServiceRankBase"></see> class.
		/// </summary>
		public ServiceRankBase()
		{
			entityData = new ServiceRankEntityData();
			backupData = null;
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="ServiceRankBase"></see> class.
		/// </summary>
		public ServiceRankBase(System.Int32 serviceRankServiceRankCategoryID, System.Int32 serviceRankServiceID, System.Decimal serviceRankPrice, System.DateTime serviceRankStartTime, System.DateTime serviceRankEndTime, System.Boolean serviceRankState, System.DateTime? serviceRankCreateDateTime)
		{
			entityData = new ServiceRankEntityData();
			backupData = null;

			this.ServiceRankCategoryID = serviceRankServiceRankCategoryID;
			this.ServiceID = serviceRankServiceID;
			this.Price = serviceRankPrice;
			this.StartTime = serviceRankStartTime;
			this.EndTime = serviceRankEndTime;
			this.State = serviceRankState;
			this.CreateDateTime = serviceRankCreateDateTime;
		}
	
		/// <summary>
				/// Creates one object of the <see cref="ServiceRank"></see> class and populates it with the given values.
				/// </summary>
				/// <param name="serviceRankServiceRankCategoryID">The value for the ServiceRankCategoryID member.</param>
				/// <param name="serviceRankServiceID">The value for the ServiceID member.</param>
				/// <param name="serviceRankPrice">The value for the Price member.</param>
				/// <param name="serviceRankStartTime">The value for the StartTime member.</param>
				/// <param name="serviceRankEndTime">The value for the EndTime member.</param>
				/// <param name="serviceRankState">The value for the State member.</param>
				/// <param name="serviceRankCreateDateTime">The value for the CreateDateTime member.</param>
				/// <returns>A new ServiceRank object.</returns>
		public static ServiceRank CreateServiceRank(System.Int32 serviceRankServiceRankCategoryID, System.Int32 serviceRankServiceID, System.Decimal serviceRankPrice, System.DateTime serviceRankStartTime, System.DateTime serviceRankEndTime, System.Boolean serviceRankState, System.DateTime? serviceRankCreateDateTime)
		{
			ServiceRank newServiceRank = new ServiceRank();
			newServiceRank.ServiceRankCategoryID = serviceRankServiceRankCategoryID;
			newServiceRank.ServiceID = serviceRankServiceID;
			newServiceRank.Price = serviceRankPrice;
			newServiceRank.StartTime = serviceRankStartTime;
			newServiceRank.EndTime = serviceRankEndTime;
			newServiceRank.State = serviceRankState;
			newServiceRank.CreateDateTime = serviceRankCreateDateTime;			
			return newServiceRank;
		}		
		
		
		#region Events
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The changing column.</param>		
		public void OnColumnChanging(ServiceRankColumn column)
		{
			this.OnColumnChanging(column, null);	
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The changed column.</param>		
		public void OnColumnChanged(ServiceRankColumn column)
		{
			this.OnColumnChanged(column, null);	
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The changing column.</param>		
		/// <param name="value">The new value for the column.</param>
		public void OnColumnChanging(ServiceRankColumn column, object value)
		{
			// An entity that is tracked and not newly added is dropped from the manager once it is
			// edited, unless the manager keeps changed entities. Added entities stay tracked.
			if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			// With SuppressEntityEvents set, no handler runs, but the tracking check above still
			// applies.
			if (!SuppressEntityEvents)
			{
				ServiceRankEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new ServiceRankEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The changed column.</param>
		/// <param name="value">The new value for the column.</param>		
		public void OnColumnChanged(ServiceRankColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ServiceRankEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new ServiceRankEventArgs(column, value));
				}
				// The parent collection is notified only after the ColumnChanged handlers have
				// run.
				OnEntityChanged();
			}
		}
		#endregion
		
						
		#region Properties	
			
		/// <summary>
		///  The data type of the ServiceRankID property of a ServiceRank object.
		/// </summary>
		[ReadOnly(false)]
		[DataObjectField(true, true, false)]
        [Description("")]
        [Bindable(BindableSupport.Yes)]
		public virtual System.Int32 ServiceRankID
		{
			get
			{
				return entityData.ServiceRankID;
			}
			set
			{
				// Writing an equal value returns here. No events are raised and EntityState stays
				// as it is.
				if (entityData.ServiceRankID == value)
					return;
				
				// ColumnChanging receives the old value, before the field is overwritten.
				OnColumnChanging(ServiceRankColumn.ServiceRankID, entityData.ServiceRankID);
				entityData.ServiceRankID = value;
				// Keeps the key object's ID in step with the entity. This re-enters the key's
				// setter, which writes ServiceRankID back here. The equality check above then
				// returns at once, because entityData already holds the value.
				this.EntityId.ServiceRankID = value;
				// Only Unchanged becomes Changed. Added and any other state are left as they are,
				// so a new record still inserts rather than updates.
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				// ColumnChanged receives the new value, read back after the write.
				OnColumnChanged(ServiceRankColumn.ServiceRankID, entityData.ServiceRankID);
				OnPropertyChanged("ServiceRankID");
			}
		}	
		/// <summary>
		///  The data type of the ServiceRankCategoryID property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 ServiceRankCategoryID
		{
			get
			{
				return entityData.ServiceRankCategoryID;
			}
			set
			{
				// The other setters follow the same order: compare, raise Changing with the old
				// value, write, mark Changed, raise Changed with the new value, then notify the
				// property change.
				if (entityData.ServiceRankCategoryID == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.ServiceRankCategoryID, entityData.ServiceRankCategoryID);
				entityData.ServiceRankCategoryID = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.ServiceRankCategoryID, entityData.ServiceRankCategoryID);
				OnPropertyChanged("ServiceRankCategoryID");
			}
		}	
		/// <summary>
		///  The data type of the ServiceID property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 ServiceID
		{
			get
			{
				return entityData.ServiceID;
			}
			set
			{
				if (entityData.ServiceID == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.ServiceID, entityData.ServiceID);
				entityData.ServiceID = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.ServiceID, entityData.ServiceID);
				OnPropertyChanged("ServiceID");
			}
		}	
		/// <summary>
		///  The data type of the Price property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Decimal Price
		{
			get
			{
				return entityData.Price;
			}
			set
			{
				if (entityData.Price == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.Price, entityData.Price);
				entityData.Price = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.Price, entityData.Price);
				OnPropertyChanged("Price");
			}
		}	
		/// <summary>
		///  The data type of the StartTime property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime StartTime
		{
			get
			{
				return entityData.StartTime;
			}
			set
			{
				if (entityData.StartTime == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.StartTime, entityData.StartTime);
				entityData.StartTime = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.StartTime, entityData.StartTime);
				OnPropertyChanged("StartTime");
			}
		}	
		/// <summary>
		///  The data type of the EndTime property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime EndTime
		{
			get
			{
				return entityData.EndTime;
			}
			set
			{
				if (entityData.EndTime == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.EndTime, entityData.EndTime);
				entityData.EndTime = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.EndTime, entityData.EndTime);
				OnPropertyChanged("EndTime");
			}
		}	
		/// <summary>
		///  The data type of the State property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean State
		{
			get
			{
				return entityData.State;
			}
			set
			{
				if (entityData.State == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.State, entityData.State);
				entityData.State = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.State, entityData.State);
				OnPropertyChanged("State");
			}
		}	
		/// <summary>
		///  The data type of the CreateDateTime property of a ServiceRank object.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        [Description("")]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? CreateDateTime
		{
			get
			{
				return entityData.CreateDateTime;
			}
			set
			{
				// The nullable comparison treats two nulls as equal, so setting null over null
				// raises nothing.
				if (entityData.CreateDateTime == value)
					return;
				
				OnColumnChanging(ServiceRankColumn.CreateDateTime, entityData.CreateDateTime);
				entityData.CreateDateTime = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ServiceRankColumn.CreateDateTime, entityData.CreateDateTime);
				OnPropertyChanged("CreateDateTime");
			}
		}	
		
		#endregion
		
		#region Source Table Properties
		
		/// <summary>
		/// 	Returns the name of the table in the data store. 
		///		Typically the database table name.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get
			{
				return "ServiceRank";
			}
		}		
		
		/// <summary>
		/// 	Returns the name of all the columns in the table. 
		///		Typically the database table column names.
		/// </summary>	
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on every read, so callers may modify the result.
				return new string[] {
					"ServiceRankID", 
					"ServiceRankCategoryID", 
					"ServiceID", 
					"Price", 
					"StartTime", 
					"EndTime", 
					"State", 
					"CreateDateTime"};
			}
		}		
		
		#endregion

		#region IEditableObject Members
		
		/// <summary>
		/// Raised when CancelEdits is called. This signals contained items to
		/// not raise events when changing, but to store the values being passed
		/// in as they are going to be a rollback.
		/// </summary>
		[field: NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#region EntityData Backup

		/// <summary>
		/// Begins a transaction on the object. The values are stored so that CancelEdits
		/// can rollback the values. You can nest BeginEdit calls. Only the first one will
		/// actually take the copy of hte object data.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Only the outermost BeginEdit takes a snapshot. For example, after BeginEdit,
			// BeginEdit, CancelEdit, the values go back to what they were before the first call.
			if (!inTxn)
			{
				backupData = entityData.Clone() as ServiceRankEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// This method will rollback changes. The hold backup of the object data is now copied to the main 
		/// object properties, and the two backup objects are set to null.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data object is swapped back. No ColumnChanging, ColumnChanged or
				// property notifications are raised for the restored values.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row that data binding added and then cancelled is taken out of its collection.
				if ( bindingIsNew )
				{
					if ( this.parentCollection != null )
					{
						this.parentCollection.Remove( ( ServiceRank ) this );
					}
				}
			}
		}

		/// <summary>
		/// An edit has been completed. This will destroy the backup copy of the object data, and set the
		/// objects status based on its data state.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			// EndEdit without an open edit does nothing.
			if (inTxn)
			{
				backupData = null;
				
				// IsDirty decides the new state. A binding-added row becomes Added, while an
				// Unchanged row becomes Changed.
				if ( IsDirty )
				{
					if ( bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing was dirty, so a later CancelEdit will not remove the
				// row from its collection.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion
		#endregion

		/// <summary>
		///		Gets or sets the collection that contains this object.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get {return this.parentCollection;} 
			// A value that is not a TList of ServiceRank is stored as null.
			set {this.parentCollection = value as TList< ServiceRank >;}
		}

		private void OnEntityChanged()
		{
			// Collection change notices are held back during an edit, so the collection does not
			// react to values that may yet be rolled back.
			if (!SuppressEntityEvents && !inTxn &&this.parentCollection !=null)
			{
				this.parentCollection.EntityChanged( this as ServiceRank );
			}
		}

        /// <summary>
		/// Cancels any changes made to the data.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (_originalData != null)
			{
				entityData = null;
				// A clone is used so that later edits cannot alter the snapshot.
				entityData = _originalData.Clone() as ServiceRankEntityData;
			}
		}
		
		/// <summary>
		/// Commits any changes made to the data.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// A clone, not the live object, is used as the new baseline, so later edits stay
			// detectable.
			_originalData = entityData.Clone() as ServiceRankEntityData;
		}		

		/// <summary>
		///   Determines whether the specific property value on the object has changed.
		/// </summary>
		/// <param name="column">The property that will be checked.</param>
		/// <returns>
		///   true if the property value has been changed; otherwise, false.
		/// </returns>
		public bool IsPropertyChanged(ServiceRankColumn column)
		{
			switch (column)
			{
				case ServiceRankColumn.ServiceRankID:
					return entityData.ServiceRankID != _originalData.ServiceRankID;
				case ServiceRankColumn.ServiceRankCategoryID:
					return entityData.ServiceRankCategoryID != _originalData.ServiceRankCategoryID;
				case ServiceRankColumn.ServiceID:
					return entityData.ServiceID != _originalData.ServiceID;
				case ServiceRankColumn.Price:
					return entityData.Price != _originalData.Price;
				case ServiceRankColumn.StartTime:
					return entityData.StartTime != _originalData.StartTime;
				case ServiceRankColumn.EndTime:
					return entityData.EndTime != _originalData.EndTime;
				case ServiceRankColumn.State:
					return entityData.State != _originalData.State;
				case ServiceRankColumn.CreateDateTime:
					return entityData.CreateDateTime != _originalData.CreateDateTime;
				default:
					// Values outside the listed columns report no change.
					return false;
			}
		}
		
		/// <summary>
		///   Determines whether the current entity has any changes made to any of its columns.
		/// </summary>
		/// <returns>
		///		true if any changes were made to the current entity; otherwise, false.
		/// </returns>
		public bool HasDataChanged()
		{
			bool result = false;
			// Once a difference is found, the || operator skips the remaining comparisons.
			result = result || (entityData.ServiceRankID != _originalData.ServiceRankID);
			result = result || (entityData.ServiceRankCategoryID != _originalData.ServiceRankCategoryID);
			result = result || (entityData.ServiceID != _originalData.ServiceID);
			result = result || (entityData.Price != _originalData.Price);
			result = result || (entityData.StartTime != _originalData.StartTime);
			result = result || (entityData.EndTime != _originalData.EndTime);
			result = result || (entityData.State != _originalData.State);
			result = result || (entityData.CreateDateTime != _originalData.CreateDateTime);
			return result;
		}
		
		/// <summary>
		/// Creates a copy of the current entity.
		/// </summary>
		/// <returns>
		///		A new ServiceRank object with the same values as the current entity.
		/// </returns>
		public virtual ServiceRank Copy()
		{
			// The setters raise their events on the copy, which has no subscribers or parent
			// collection yet.
			ServiceRank copy = new ServiceRank();
			copy.ServiceRankID = this.ServiceRankID;
			copy.ServiceRankCategoryID = this.ServiceRankCategoryID;
			copy.ServiceID = this.ServiceID;
			copy.Price = this.Price;
			copy.StartTime = this.StartTime;
			copy.EndTime = this.EndTime;
			copy.State = this.State;
			copy.CreateDateTime = this.CreateDateTime;
			// The copy's baseline becomes its own values, so HasDataChanged is false on the fresh
			// copy.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a copy of the current entity.
		/// </summary>
		/// <returns>
		///		A new ServiceRank object with the same values as the current entity.
		/// </returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Creates a shallow copy of the specified object.
		/// </summary>
		/// <param name="copyFrom">The object that will be copied.</param>
		/// <returns>
		/// If construction was successful, a clone of the object; otherwise, <b>null</b>.
		/// </returns>
		public static object MakeCopyOf(object copyFrom)
		{
			// Anything not ICloneable, including null, throws rather than returning null.
			if (copyFrom is ICloneable)
			{
				return ((ICloneable)(copyFrom)).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");		
			}
		}		
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>
		///		A new ServiceRank object with the same values as the current entity.
		/// </returns>
		public virtual ServiceRank DeepCopy()
		{
			return EntityHelper.Clone< ServiceRank >(this as ServiceRank);
		}
		
		
		/// <summary>
		/// 	Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="toObject">The Object to compare with the current Object.</param>
		/// <returns>
		///		true if the specified Object is equal to the current Object; otherwise, false.
		/// </returns>
		public virtual bool Equals(ServiceRankBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}			
			// This resolves to the static two-argument overload below, which compares field by
			// field.
			return Equals(this, toObject);
		}		
		
		/// <summary>
		/// 	Determines whether the specified Objects are equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		/// <returns>
		///		true if the specified Objects are equal; otherwise, false.
		/// </returns>
		public static bool Equals(ServiceRankBase Object1, ServiceRankBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
			{
				return true;
			}

			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
			{
				return false;
			}
			
			// Every column is compared, not just the key, so two objects with the same
			// ServiceRankID but different prices are not equal.
			bool equal = true;
			if (Object1.ServiceRankID != Object2.ServiceRankID)
			{
				equal = false;
			}
			if (Object1.ServiceRankCategoryID != Object2.ServiceRankCategoryID)
			{
				equal = false;
			}
			if (Object1.ServiceID != Object2.ServiceID)
			{
				equal = false;
			}
			if (Object1.Price != Object2.Price)
			{
				equal = false;
			}
			if (Object1.StartTime != Object2.StartTime)
			{
				equal = false;
			}
			if (Object1.EndTime != Object2.EndTime)
			{
				equal = false;
			}
			if (Object1.State != Object2.State)
			{
				equal = false;
			}
			// Two null CreateDateTime values count as equal, while null against a value counts as
			// a difference.
			if (Object1.CreateDateTime != null && Object2.CreateDateTime != null)
			{
				if( Object1.CreateDateTime != Object2.CreateDateTime )
				{
					equal = false;
				}
			}
			else if( Object1.CreateDateTime == null ^ Object2.CreateDateTime == null )
			{
				equal = false;
			}
			return equal;
		}
		#region IComparable Members

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their 
		/// relative values.
		/// </summary>
		/// <param name="obj">An object to compare, or a null reference.</param>
		/// <returns>
		///		A signed number indicating the relative values of this instance and the obj parameter.
		///		If the return value is less than zero, then this instance precedes obj in the sort order.
		///		If the return value is zero, then this instance is in the same position in the sort order as obj.
		///		If the return value is greater than zero, this instance follows obj in the sort order.
		///	</returns>
		public virtual int CompareTo(object obj)
		{
			// Any object that is not a ServiceRankBase, including null, makes this instance sort
			// after it.
			ServiceRankBase other = obj as ServiceRankBase;
			if (other == null)
			{
				return 1;
			}
			// Ordering uses ServiceRankID only. A result of zero therefore does not imply that
			// Equals returns true.
			return this.ServiceRankID.CompareTo(other.ServiceRankID);
		}
		#endregion

		private ISite _site;

		/// <summary>
        /// Gets or sets the <see cref="System.ComponentModel.ISite"/> of the <see cref="Entity"/>.
        /// </summary>
        /// <value></value>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site 
		{
			get { return _site;}
			set { _site = value; }
		}
		
		/// <summary>
        /// An event to let clients know that the Entity is being disposed of.
        /// </summary>
        [field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
        /// Releases all resources used by the <see cref="ServiceRank"/>.
        /// </summary> 
		public void Dispose()
		{
			// The collection link is dropped before Disposed is raised, so handlers see the entity
			// already detached.
			parentCollection = null;
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		
		/// <summary>
        /// Releases all resources used by the <see cref="Entity"/>.
        /// </summary>
		/// <param name="disposing">If true, this is being called in the Dispose() method.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// tell all listeners that we're going away
				EventHandler handler = this.Disposed;
				if (handler != null) 
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
        #region EntityId Property

		[XmlIgnore]
		public ServiceRankKey EntityId
		{
			get
			{
				// The key is created on first access and built from the current ServiceRankID.
				if (_entityId == null)
				{
					_entityId = new ServiceRankKey( this );
				}
				return _entityId;
			}
			set
			{
				// If we're hooking it up to an object
				if (value != null)
				{
					// Attaching a key points it back at this entity. Later ID changes on either
					// side then flow to the other.
					value.Entity = ( ServiceRankBase ) this;
				}
				_entityId = value;
			}
		}
		private ServiceRankKey _entityId;
		#endregion
		
		/// <summary>
		/// 	Gets a key from the object that uniquely identifies a DataStore record that the object 
		///		represents. This is used as a static lookup property, and should not be trusted
		///		as an accurate unique reference to the object.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if ( this.entityTrackingKey == null)
				{
					// The key is cached on first read and not rebuilt when ServiceRankID changes.
					// For example, ID 42 gives "ServiceRank|42", but a read taken while the ID is
					// still 0 stays "ServiceRank|0".
					this.entityTrackingKey = "ServiceRank|" + this.ServiceRankID;
				}
				return this.entityTrackingKey;
			}
			set	
			{
				// Assigning null is ignored, so the cached key remains.
				if ( value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
        /// <summary>
        /// Provides a string representation of the current Entity.
        /// </summary>
        /// <returns>The string representation of the current Entity.</returns>
        public override string ToString()
        {
			// Index 9 is the type name, placed first, and index 8 is the line break ending each
			// entry. The invariant culture keeps Price and dates formatted the same on every
			// machine.
			return string.Format
			(
				CultureInfo.InvariantCulture,
				"{9}{8}- ServiceRankID: {0}{8}- ServiceRankCategoryID: {1}{8}- ServiceID: {2}{8}- Price: {3}{8}- StartTime: {4}{8}- EndTime: {5}{8}- State: {6}{8}- CreateDateTime: {7}{8}",
				this.ServiceRankID, 
				this.ServiceRankCategoryID, 
				this.ServiceID, 
				this.Price, 
				this.StartTime, 
				this.EndTime, 
				this.State, 
				( this.CreateDateTime == null ? string.Empty : this.CreateDateTime.ToString() ),
				Environment.NewLine,
				GetType()
			);
		}
		
		/// <summary>
		/// Override this method to attach validation rules to this instance.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		
		
		#region Inner class
		
		/// <summary>
		/// This class encapsulates the main object properties.
		/// This is the main object that is originally populated and then backed up in case
		/// the CancelEdit method is called. It is replaced wholesale by the backup copy.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ServiceRankEntityData : ICloneable
		{
			public System.Int32 ServiceRankID = (int) 0;
			public System.Int32 ServiceRankCategoryID = (int) 0;
			public System.Int32 ServiceID = (int) 0;
			public System.Decimal Price = (System.Decimal) 0;
			/// <summary>
			/// An unset date reads as DateTime.MinValue, not null. Only CreateDateTime can be null.
			/// </summary>
			public System.DateTime StartTime = DateTime.MinValue;
			public System.DateTime EndTime = DateTime.MinValue;
			public System.Boolean State = false;
			public System.DateTime? CreateDateTime = null;
			
			public object Clone()
			{
				// Every field is a value type or nullable value type, so this copy shares no state
				// with the source.
				ServiceRankEntityData clone = new ServiceRankEntityData();
				clone.ServiceRankID = this.ServiceRankID;
				clone.ServiceRankCategoryID = this.ServiceRankCategoryID;
				clone.ServiceID = this.ServiceID;
				clone.Price = this.Price;
				clone.StartTime = this.StartTime;
				clone.EndTime = this.EndTime;
				clone.State = this.State;
				clone.CreateDateTime = this.CreateDateTime;
				return clone;
			}
		}
		#endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}	
}
