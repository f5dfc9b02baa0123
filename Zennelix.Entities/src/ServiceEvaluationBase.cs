using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;
using System.Globalization;
using Zennelix.Entities.Validation;
	
namespace Zennelix.Entities
{
	/// <summary>
	/// This class is the base class for the ServiceEvaluation and ServiceEvaluationVw classes. 
	/// </summary>
	[Serializable(), DataObject(), CLSCompliant(true)]
	public abstract class ServiceEvaluationBase : EntityBase, IEntityId<ServiceEvaluationKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Private Members
		
		private ServiceEvaluationBase.ServiceEvaluationEntityData entityData;
		
		private ServiceEvaluationBase.ServiceEvaluationEntityData _originalData;
		
		private ServiceEvaluationBase.ServiceEvaluationEntityData backupData;
		
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<ServiceEvaluation> parentCollection;
		
		private bool inTxn;
		
		[NonSerialized]
		private ServiceEvaluationEventHandler _columnChanging;
		
		[NonSerialized]
		private ServiceEvaluationEventHandler _columnChanged;
		
		[NonSerialized]
		private ServiceEvaluationBase.CancelAddNewEventHandler _cancelAddNew;
		
		private ISite _site;
		
		[NonSerialized]
		private EventHandler _disposed;
		
		private ServiceEvaluationKey _entityId;

        #region ServiceEvaluationEntityData class
			
		[Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class ServiceEvaluationEntityData : System.ICloneable
		{
			#region Variable Declarations
			public System.Guid PKID;
			public System.Guid OriginalPKID;
			public System.Int32 ServiceID;
			public System.Nullable<System.Int32> UserID = null;
			public System.Byte Score;
			public System.String Reason;
			public System.DateTime CreateTime = DateTime.MinValue;
			#endregion
		
			#region Clone
			public object Clone()
			{
				Zennelix.Entities.ServiceEvaluationBase.ServiceEvaluationEntityData _tmp = new Zennelix.Entities.ServiceEvaluationBase.ServiceEvaluationEntityData();
				
				_tmp.PKID = this.PKID;
				_tmp.OriginalPKID = this.OriginalPKID;
				_tmp.ServiceID = this.ServiceID;
				_tmp.UserID = this.UserID;
				_tmp.Score = this.Score;
				_tmp.Reason = this.Reason;
				_tmp.CreateTime = this.CreateTime;
				
				return _tmp;
			}
			#endregion
		}
		#endregion
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ServiceEvaluationBase class.
		/// </summary>
		public ServiceEvaluationBase()
		{
			entityData = new ServiceEvaluationBase.ServiceEvaluationEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the ServiceEvaluationBase class.
		/// </summary>
		public ServiceEvaluationBase(System.Guid serviceEvaluationPKID, System.Int32 serviceEvaluationServiceID, System.Nullable<System.Int32> serviceEvaluationUserID, System.Byte serviceEvaluationScore, System.String serviceEvaluationReason, System.DateTime serviceEvaluationCreateTime)
		{
			entityData = new ServiceEvaluationBase.ServiceEvaluationEntityData();
			backupData = null;

			this.PKID = serviceEvaluationPKID;
			this.ServiceID = serviceEvaluationServiceID;
			this.UserID = serviceEvaluationUserID;
			this.Score = serviceEvaluationScore;
			this.Reason = serviceEvaluationReason;
			this.CreateTime = serviceEvaluationCreateTime;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ServiceEvaluation"/> class.
		/// </summary>
		/// <param name="serviceEvaluationPKID">A <see cref="System.Guid"/> instance.</param>
		/// <param name="serviceEvaluationServiceID">A <see cref="System.Int32"/> instance.</param>
		/// <param name="serviceEvaluationUserID">A <see cref="System.Nullable&lt;System.Int32&gt;"/> instance.</param>
		/// <param name="serviceEvaluationScore">A <see cref="System.Byte"/> instance.</param>
		/// <param name="serviceEvaluationReason">A <see cref="System.String"/> instance.</param>
		/// <param name="serviceEvaluationCreateTime">A <see cref="System.DateTime"/> instance.</param>
		public static ServiceEvaluation CreateServiceEvaluation(System.Guid serviceEvaluationPKID, System.Int32 serviceEvaluationServiceID, System.Nullable<System.Int32> serviceEvaluationUserID, System.Byte serviceEvaluationScore, System.String serviceEvaluationReason, System.DateTime serviceEvaluationCreateTime)
		{
			ServiceEvaluation newServiceEvaluation = new ServiceEvaluation();
			newServiceEvaluation.PKID = serviceEvaluationPKID;
			newServiceEvaluation.ServiceID = serviceEvaluationServiceID;
			newServiceEvaluation.UserID = serviceEvaluationUserID;
			newServiceEvaluation.Score = serviceEvaluationScore;
			newServiceEvaluation.Reason = serviceEvaluationReason;
			newServiceEvaluation.CreateTime = serviceEvaluationCreateTime;
			return newServiceEvaluation;
		}
		#endregion 
		
	    #region Events
		/// <summary>
		/// Occurs before a column value is changed.
		/// </summary>
		/// <remarks>
		/// Subscribe to this event if you wish to be notified before a specific
		/// column value is changed.
		/// </remarks>
		public event ServiceEvaluationEventHandler ColumnChanging
		{
			add { _columnChanging += value; }
			remove { _columnChanging -= value; }
		}
		
		/// <summary>
		///  Occurs after a column value is changed.
		/// </summary>
		/// <remarks>
		/// Subscribe to this event if you wish to be notified after a specific
		/// column value is changed.
		/// </remarks>
		public event ServiceEvaluationEventHandler ColumnChanged
		{
			add { _columnChanged += value; }
			remove { _columnChanged -= value; }
		}
		
	    /// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="ServiceEvaluationColumn"/> enumeration values.</param>
		public void OnColumnChanging(ServiceEvaluationColumn column)
		{
			OnColumnChanging(column, null);
		}
	
	    /// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="ServiceEvaluationColumn"/> enumeration values.</param>
		public void OnColumnChanged(ServiceEvaluationColumn column)
		{
			OnColumnChanged(column, null);	
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="ServiceEvaluationColumn"/> enumeration values.</param>
		/// <param name="value">The value of the column that is changing.</param>
		public void OnColumnChanging(ServiceEvaluationColumn column, object value)
		{
			// Once an entity that is not newly added begins to change, it is taken out of the
			// EntityManager when changed entities are not to be tracked, so the cached instance no
			// longer stands for the stored row.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			    EntityManager.StopTracking(this.EntityTrackingKey);
			
			if (!this.SuppressEntityEvents)
			{
                // Copying the delegate into a local first means a handler removed on another
                // thread between the null check and the call cannot cause a null invocation.
                ServiceEvaluationEventHandler handler = _columnChanging;
				if(null != handler)
					handler(this, new ServiceEvaluationEventArgs(column, value));
			}
	    }
	
	    /// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="ServiceEvaluationColumn"/> enumeration values.</param>
		/// <param name="value">The value of the column that has changed.</param>
		public void OnColumnChanged(ServiceEvaluationColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
                ServiceEvaluationEventHandler handler = _columnChanged;
				if(null != handler)
					handler(this, new ServiceEvaluationEventArgs(column, value));
					
				OnEntityChanged();
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Use this constant to reference the primary key field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string PKIDField = "PKID";

		/// <summary>
		/// Refers to the id for a Service. 
		/// </summary>
		[DescriptionAttribute("Refers to the id for a Service. ")]
		[Bindable(true), DataObjectField(true, false, false)]
		public virtual System.Guid PKID
		{
			get { return entityData.PKID; }
		
			set
			{
				// Setting the same value is a no-op: no events fire and the entity state is left
				// as it is.
				if (entityData.PKID == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.PKID, entityData.PKID);
				entityData.PKID = value;
				// Keeps the cached key in step with the entity; reading EntityId here creates the
				// key on first use.
				this.EntityId.PKID = value;
				// Only Unchanged moves to Changed, so an Added or Deleted entity keeps its state
				// when a field is edited.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				// Changed events carry the new value, while the changing event above carried the
				// old one.
				OnColumnChanged(ServiceEvaluationColumn.PKID, entityData.PKID);
				OnPropertyChanged("PKID");
			}
		}
		
		/// <summary>
		/// Refers to the original id for a Service. 
		/// </summary>
		[Browsable(false)] // Do not display as design-time datasource column.
		public virtual System.Guid OriginalPKID
        {
            get { return entityData.OriginalPKID; }
			set { entityData.OriginalPKID = value; }
		}

		/// <summary>
		/// Use this constant to reference the ServiceID field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string ServiceIDField = "ServiceID";

		/// <summary>
		/// UUID column used for website integration. 
		/// </summary>
		[DescriptionAttribute("UUID column used for website integration. ")]
		[Bindable(true), DataObjectField(false, false, false) ]
		public virtual System.Int32 ServiceID
		{
			get { return entityData.ServiceID; }
		
			set
			{
				if (entityData.ServiceID == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.ServiceID, entityData.ServiceID);
				entityData.ServiceID = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ServiceEvaluationColumn.ServiceID, entityData.ServiceID);
				OnPropertyChanged("ServiceID");
			}
		}

		/// <summary>
		/// Use this constant to reference the UserID field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string UserIDField = "UserID";

		/// <summary>
		/// 用户名（索引）WebGameIdentifiers 
		/// </summary>
		[DescriptionAttribute("用户名（索引）WebGameIdentifiers ")]
		[Bindable(true), DataObjectField(false, false, true) ]
		public virtual System.Nullable<System.Int32> UserID
		{
			get { return entityData.UserID; }
		
			set
			{
				if (entityData.UserID == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.UserID, entityData.UserID);
				entityData.UserID = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ServiceEvaluationColumn.UserID, entityData.UserID);
				OnPropertyChanged("UserID");
			}
		}

		/// <summary>
		/// Use this constant to reference the Score field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string ScoreField = "Score";

		/// <summary>
		/// 评分
		/// </summary>
		[DescriptionAttribute("评分")]
		[Bindable(true), DataObjectField(false, false, false) ]
		public virtual System.Byte Score
		{
			get { return entityData.Score; }
		
			set
			{
				if (entityData.Score == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.Score, entityData.Score);
				entityData.Score = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ServiceEvaluationColumn.Score, entityData.Score);
				OnPropertyChanged("Score");
			}
		}

		/// <summary>
		/// Use this constant to reference the Reason field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string ReasonField = "Reason";

		/// <summary>
		/// 原因
		/// </summary>
		[DescriptionAttribute("原因")]
		[Bindable(true), DataObjectField(false, false, true, 500) ]
		public virtual System.String Reason
		{
			get { return entityData.Reason; }
		
			set
			{
				// Uses string value equality, so assigning an equal but distinct string raises no
				// events.
				if (entityData.Reason == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.Reason, entityData.Reason);
				entityData.Reason = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ServiceEvaluationColumn.Reason, entityData.Reason);
				OnPropertyChanged("Reason");
			}
		}

		/// <summary>
		/// Use this constant to reference the CreateTime field name in a callback method
		/// for the DataRepository.ServiceEvaluationProvider.GetPaged() method.
		/// </summary>
		public const string CreateTimeField = "CreateTime";

		/// <summary>
		/// 创建时间（索引）
		/// </summary>
		[DescriptionAttribute("创建时间（索引）")]
		[Bindable(true), DataObjectField(false, false, false) ]
		public virtual System.DateTime CreateTime
		{
			get { return entityData.CreateTime; }
		
			set
			{
				if (entityData.CreateTime == value)
					return;
				
				OnColumnChanging(ServiceEvaluationColumn.CreateTime, entityData.CreateTime);
				entityData.CreateTime = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ServiceEvaluationColumn.CreateTime, entityData.CreateTime);
				OnPropertyChanged("CreateTime");
			}
		}
		#endregion
		
		#region Source Table Properties
		
		/// <summary>
		/// Returns the data store specific qualified name of the table or view from the Entity Definition file. 
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "ServiceEvaluation"; }
		}
		#endregion
		
		#region TableMetadata
	    /// <summary>
		/// Returns all the columns (in the order they are defined in the schema) for the underlying table or view.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{ 
			get
			{
				return new string[] {"PKID", "ServiceID", "UserID", "Score", "Reason", "CreateTime"};
			}
		}

		#endregion

		#region CancelAddNew
		
		/// <summary>
		/// Occurs when a newly added entity is cancelled.
		/// </summary>
		public event ServiceEvaluationBase.CancelAddNewEventHandler CancelAddNew
		{
			add { _cancelAddNew += value; }
			remove { _cancelAddNew -= value; }
		}
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				ServiceEvaluationBase.CancelAddNewEventHandler handler = _cancelAddNew;
				if (null != handler)
					handler(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		#endregion

	    #region IEditableObject members
		
	    /// <summary>
	    /// Begin an edit.
	    /// </summary>
	    /// <remarks>
	    /// This method has no affect if the current entity is marked for deletion.
	    /// </remarks>
	    void System.ComponentModel.IEditableObject.BeginEdit()
	    {
			if (!this.inTxn)
			{
				// Snapshot only on the first BeginEdit; nested BeginEdit calls while inTxn is set
				// keep the earliest backup, so CancelEdit reverts to the state before the
				// outermost edit began.
				this.backupData = this.entityData.Clone() as ServiceEvaluationBase.ServiceEvaluationEntityData;
				this.inTxn = true;
			}
	    }
	    
	    /// <summary>
	    /// Discards changes since the last BeginEdit call.
	    /// </summary>
	    /// <remarks>
		/// This method has no affect if the current entity is marked for deletion.
        /// Any PropertyChanged (dirty) state will be restored to its original state
	    /// </remarks>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
                // Restores the snapshot taken by BeginEdit, so every field reverts together; the
                // restored object is the clone itself, so no later edit can alter the backup.
                this.entityData = this.backupData;
				this.backupData = null;
			    this.inTxn = false;
				
				// An entity created through the binding list's AddNew is dropped from its
				// collection on cancel, so a cancelled new row does not linger as an empty record.
				if(this.bindingIsNew)
				{
				    if(this.parentCollection != null)
					    this.parentCollection.Remove((ServiceEvaluation)this);
				}
			}
		}
		
	    /// <summary>
	    /// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
	    /// </summary>
		/// <remarks>
		/// This method has no affect if the current entity is marked for deletion.
		/// </remarks>
		void System.ComponentModel.IEditableObject.EndEdit()
	    {
			if (this.inTxn)
			{
			    this.backupData = null;
				
				// Only a dirty entity changes state: a new binding row becomes Added, and an
				// existing Unchanged one becomes Changed; a clean entity keeps its state.
				if (this.IsDirty)
				{
				    if (this.bindingIsNew)
				    {
				        this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
				    }
				    else if(this.EntityState == EntityState.Unchanged)
					    this.EntityState = EntityState.Changed;
				 }

				// Cleared even when nothing changed, so a later CancelEdit never removes an entity
				// that survived an EndEdit.
				this.bindingIsNew = false;				
			    this.inTxn = false;
			}
	    }
	    #endregion
		
		#region IEntity Members
		/// <summary>
		/// Gets or sets the current collection that this entity is contained within.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<ServiceEvaluation>; }
		}

		private void OnEntityChanged()
		{
			// Collection notification is held back while a binding edit is open (inTxn), so the
			// parent list is not told of each keystroke; EndEdit clears inTxn, and later changes
			// notify again.
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as ServiceEvaluation);
			}
		}
		#endregion
		
		#region Serialize/Deserialize methods
		/// <summary>
		/// Cancel any changes pending.
		/// </summary>
		/// <remarks>
        /// This method restores the entity to its original state
		/// </remarks>
		public override void CancelChanges()
		{
		    // Any open binding edit is cancelled first, then the data is replaced with a clone of
		    // the last accepted snapshot, so later edits do not touch _originalData.
		    IEditableObject o = this as IEditableObject;
		    o.CancelEdit();
		    // _originalData is only set in AcceptChanges; if it was never called, the current data
		    // is kept.
		    if (this._originalData != null)
		    {
			    this.entityData = null;
			    this.entityData = this._originalData.Clone() as ServiceEvaluationBase.ServiceEvaluationEntityData;
		    }
		}

		/// <summary>
		/// Accept changes
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
		    // Stores a clone rather than the live object, so later edits to entityData remain
		    // visible as differences in IsPropertyChanged and HasDataChanged.
		    this._originalData = this.entityData.Clone() as ServiceEvaluationBase.ServiceEvaluationEntityData;
		}

        /// <summary>
        /// Determines if a specific property has been changed on this instance.
        /// </summary>
        /// <param name="column">A ServiceEvaluationColumn instance.</param>
        /// <returns></returns>
        public bool IsPropertyChanged(ServiceEvaluationColumn column)
        {
            // Compares current values with the snapshot from the last AcceptChanges; a column not
            // listed here always reports false.
            switch (column)
            {
				case ServiceEvaluationColumn.PKID:
					return this.entityData.PKID != this._originalData.PKID;
				case ServiceEvaluationColumn.ServiceID:
					return this.entityData.ServiceID != this._originalData.ServiceID;
				case ServiceEvaluationColumn.UserID:
					return this.entityData.UserID != this._originalData.UserID;
				case ServiceEvaluationColumn.Score:
					return this.entityData.Score != this._originalData.Score;
				case ServiceEvaluationColumn.Reason:
					return this.entityData.Reason != this._originalData.Reason;
				case ServiceEvaluationColumn.CreateTime:
					return this.entityData.CreateTime != this._originalData.CreateTime;
                default:
					return false;
            }
        }
		
		/// <summary>
        /// Determines if the underlying data has changed from its original state.
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			bool result = false;
			
			// The short-circuit OR stops at the first column that differs.
			result = result || this.entityData.PKID != this._originalData.PKID;
			result = result || this.entityData.ServiceID != this._originalData.ServiceID;
			result = result || this.entityData.UserID != this._originalData.UserID;
			result = result || this.entityData.Score != this._originalData.Score;
			result = result || this.entityData.Reason != this._originalData.Reason;
			result = result || this.entityData.CreateTime != this._originalData.CreateTime;
			return result;
		}
		
		/// <summary>
		/// Deep copy not implemented
		/// </summary>
        /// <returns></returns>
		public virtual ServiceEvaluation Copy()
		{
			ServiceEvaluation copy = new ServiceEvaluation();
			copy.PKID = this.PKID;
			// OriginalPKID is copied through its plain setter, which raises no events and does not
			// change the entity state.
			copy.OriginalPKID = this.OriginalPKID;
			copy.ServiceID = this.ServiceID;
			copy.UserID = this.UserID;
			copy.Score = this.Score;
			copy.Reason = this.Reason;
			copy.CreateTime = this.CreateTime;
			// The copy is marked accepted, so it starts with no pending changes and its own
			// snapshot equals the copied values.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Returns a copy of this instance.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
		    return this.Copy();
		}
		
		/// <summary>
		/// Returns a clone of the supplied object if it implements ICloneable.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
        /// Returns a deep copy of this instance
		/// </summary>
		/// <returns></returns>
		public virtual ServiceEvaluation DeepCopy()
		{
		    // Unlike Copy, this goes through EntityHelper, so any related objects it handles are
		    // cloned as well.
		    return EntityHelper.Clone<ServiceEvaluation>(this as ServiceEvaluation) as ServiceEvaluation;
		}

	    /// <summary>
        /// Determines whether the specified Object instances are considered equal.
        /// </summary>
	    /// <param name="toObject">The second object to compare.</param>
	    /// <returns>true if the value of this instance is the same as the value of toObject; otherwise, false.</returns>
		public virtual bool Equals(ServiceEvaluationBase toObject)
		{
			if (toObject == null)
				return false;
			
			return ServiceEvaluationBase.Equals(this, toObject);
		}
		
	    /// <summary>
        /// Determines whether the specified Object instances are considered equal.
        /// </summary>
	    /// <param name="Object1">The first object to compare.</param>
	    /// <param name="Object2">The second object to compare.</param>
	    /// <returns>true if the value of Object1 is the same as the value of Object2; otherwise, false.</returns>
		public static bool Equals(ServiceEvaluationBase Object1, ServiceEvaluationBase Object2)
		{
			// Two nulls are equal; exactly one null is unequal.
			if (Object1 == null && Object2 == null) return true;
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) return false;
			
			bool equal = true;
			
			// loop through all the properties in this object and test them against
			// the other object (Object2). If they are different, then the this
			// and Object2 are considered different and we return a false value.
			if (Object1.PKID != Object2.PKID)
			{
				equal = false;
			}
			if (Object1.ServiceID != Object2.ServiceID)
			{
				equal = false;
			}
			if (Object1.UserID != Object2.UserID)
			{
				equal = false;
			}
			if (Object1.Score != Object2.Score)
			{
				equal = false;
			}
			// Reason compares null-aware: both null counts as equal, one null as different, and
			// two non-null strings compare by value.
			if (Object1.Reason != null && Object2.Reason != null)
			{
				if (Object1.Reason != Object2.Reason)
				{
					equal = false;
				}
			}
			else if (Object1.Reason == null ^ Object2.Reason == null)
			{
				equal = false;
			}
			if (Object1.CreateTime != Object2.CreateTime)
			{
				equal = false;
			}
			return equal;
		}
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Gets or sets the System.ComponentModel.ISite of the System.ComponentModel.Component.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Occurs when this instance is disposed.
		/// </summary>
		public event EventHandler Disposed
		{
			add { _disposed += value; }
			remove { _disposed -= value; }
		}	
		#endregion		
		#region IDisposable Members

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		public void Dispose()
		{
			// The collection link is dropped before the Disposed handlers run, so handlers see an
			// entity already detached from its list.
			this.parentCollection = null;
			
			this.Dispose( true );
			
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Raises the Disposed event when disposing.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// trigger Disposed event handlers
				EventHandler handler = _disposed;
				if(null != handler)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntityKey<ServiceEvaluationKey> Members
		
		/// <summary>
		/// Gets or sets the key that identifies this entity.
		/// </summary>
		[XmlIgnore]
		public ServiceEvaluationKey EntityId
		{
			get
			{
				// The key is built lazily from the current PKID and then cached; PKID's setter
				// keeps it updated afterwards.
				if (_entityId == null)
				{
					_entityId = new ServiceEvaluationKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Linking the assigned key back to this entity means that later changes to the
					// key's PKID also set the entity's PKID.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		#endregion
		
		#region EntityTrackingKey
		
		/// <summary>
		/// Gets or sets the key used to track this entity in the EntityManager.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the PKID and then cached, so changing PKID later does not change
				// the tracking key. For a PKID of all zeros, the key is "ServiceEvaluation|"
				// followed by the 36-character Guid text.
				if (entityTrackingKey == null)
					entityTrackingKey = "ServiceEvaluation|" + this.PKID.ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so once a key exists it can never be cleared.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		
		#endregion
		
		#region ToString Method
		
		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Argument {7} is the runtime type name and {6} the newline, so the output starts with
			// the type name and puts one field on each line; a null UserID or Reason prints as
			// empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{7}{6}- PKID: {0}{6}- ServiceID: {1}{6}- UserID: {2}{6}- Score: {3}{6}- Reason: {4}{6}- CreateTime: {5}{6}",
				this.PKID,
				this.ServiceID,
				(this.UserID == null) ? string.Empty : this.UserID.ToString(),
				this.Score,
				(this.Reason == null) ? string.Empty : this.Reason.ToString(),
				this.CreateTime,
				System.Environment.NewLine,
				this.GetType());
		}
		
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Assigns validation rules to this object based on model definition.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Matches the 500 length declared on Reason's DataObjectField attribute; a null Reason
			// is for the rule to handle.
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Reason", 500));
		}
		
		#endregion
	}	
		#region ServiceEvaluationComparer
	
	/// <summary>
	/// IComparer implementation for a collection of ServiceEvaluation instances.
	///
	/// </summary>	
	public class ServiceEvaluationComparer : System.Collections.Generic.IComparer<ServiceEvaluation>
	{
	    /// <summary>
	    /// Without the column constructor this holds the enum's first member.
	    /// </summary>
	    ServiceEvaluationColumn whichComparison;
	    
		#region Constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ServiceEvaluationComparer()
		{
			this.whichComparison = ServiceEvaluationColumn.PKID;
		}
		
		/// <summary>
		/// Initialize the comparer with a specific column to compare on.
		/// </summary>
		/// <param name="column"></param>
		public ServiceEvaluationComparer( ServiceEvaluationColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

        #region IComparer<ServiceEvaluation> Members
        /// <summary>
        /// Determines if two ServiceEvaluation instances are equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool Equals(ServiceEvaluation a, ServiceEvaluation b)
        {
            return this.Compare(a, b) == 0;
        }

        /// <summary>
        /// Returns the hash code of the supplied ServiceEvaluation instance.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int GetHashCode(ServiceEvaluation entity)
        {
            // Uses the entity's own hash, while Equals above uses the column comparison, so two
            // entities that compare equal here may still hash differently.
            return entity.GetHashCode();
        }

        /// <summary>
        /// Compares two ServiceEvaluation instances on the selected column.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Compare(ServiceEvaluation a, ServiceEvaluation b)
        {
            // A new property comparer is built on every call, using the column enum's name as the
            // property name, so each enum member must match a property name exactly.
            EntityPropertyComparer _comparer = new EntityPropertyComparer(this.whichComparison.ToString());
            return _comparer.Compare(a, b);
        }
        #endregion
        
	    #region Public Properties
	    
	    /// <summary>
	    /// A ServiceEvaluationColumn instance that specifies the column to compare.
	    /// </summary>
		public ServiceEvaluationColumn WhichComparison
		{
			get{ return whichComparison; }
			set{ whichComparison = value; }
		}
		#endregion
	}
		#endregion
	
	#region ServiceEvaluationKey Class

	/// <summary>
	/// Wraps the unique identifier values for the ServiceEvaluation object.
	/// </summary>
	/// <remarks>
	/// An instance of this class can be passed to the DataRepository.ServiceEvaluationProvider.GetByPKID method.
	/// </remarks>
	[Serializable, CLSCompliant(true)]
	public class ServiceEvaluationKey : EntityKeyBase
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ServiceEvaluationKey class.
		/// </summary>
		public ServiceEvaluationKey() {}

		/// <summary>
		/// Initializes a new instance of the ServiceEvaluationKey class.
		/// </summary>
		public ServiceEvaluationKey(ServiceEvaluationBase entity)
		{			
			this.Entity = entity;
			
			if ( entity != null ) 
			{
				// The PKID is read once here; after that, only the entity's PKID setter keeps the
				// two in step.
				this.pkid = entity.PKID;				
			}
		}

		/// <summary>
		/// Initializes a new instance of the ServiceEvaluationKey class.
		/// </summary>
		public ServiceEvaluationKey(System.Guid pkid)
		{
			this.pkid = pkid;		
		}
		#endregion Constructors

		#region Public Properties
		
		/// <summary>
		/// ServiceEvaluation Entity instance.
		/// </summary>
		public ServiceEvaluationBase Entity
		{
			get	{ return _entity; }
			set	{ _entity = value; }
		}
		
		/// <summary>
		/// PKID (PK) : Gets or sets the PKID property.
		///		
		/// </summary>
		public System.Guid PKID
		{
			get{ return pkid; }
			
			set
			{
				// When bound to an entity, setting the key also sets the entity's PKID, which in
				// turn sets this key's PKID again through EntityId.
				if ( Entity != null )
				{
					Entity.PKID = value;
				}
				
				pkid = value;
			}
		}
 		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Loads values from a Dictionary which uses the property names to identify the index keys.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			// A null dictionary leaves the key unchanged.
			if ( values == null )
				return;

			// A missing or null "PKID" entry gives Guid.Empty; anything else is converted through
			// EntityUtil.ChangeType, which can fail on a value that is not a Guid.
			PKID = values["PKID"] != null ? (System.Guid) EntityUtil.ChangeType(values["PKID"], typeof(System.Guid)) : System.Guid.Empty;
		}
		
		/// <summary>
		/// Returns a Dictionary that uses the PropertyNames as the Keys to retrieve the values.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
 			IDictionary map = new Hashtable();

			map.Add("PKID", this.PKID);
	
			return map;
		}
		
		/// <summary>
		/// Returns a string representation using the format {PropertyName}={PropertyValue}
		/// </summary>
		/// <returns>A string representation of the EntityKey</returns>
		public override string ToString()
		{
			return string.Format("PKID: {0}{1}", this.PKID, System.Environment.NewLine);
		}
		#endregion
		
		#region Private Members
		private ServiceEvaluationBase _entity;
		#endregion

		#region Private Fields

		private System.Guid pkid;

		#endregion	
	}
	#endregion
	
	#region ChargeHistoryEventArgs

	/// <summary>
	/// Event args that are used when raising ChargeHistory column changing and changed events.
	/// </summary>
	/// <remarks>
	/// SingleColumnChanged and SingleColumnChanging events can be raised in these situations: 
	/// 1.	Someone updates an instance via edit in the UI.
	/// 2.	Someone changes a property using code.
	/// 
	/// The raising of single column events in #2 isn't quite as straight forward as #1 since the 
	/// ColumnChange events can be raised when an entity changing event is raised.  This
	/// means when someone changes the value of an entity in a generated Editor page,
	/// the individual column events are raised as well as the EntityChange event.
	/// </remarks>
	public class ChargeHistoryEventArgs : System.EventArgs
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ChargeHistoryEventArgs class.
		/// </summary>
		/// <param name="column">One of the ChargeHistoryColumn enumeration values.</param>
		public ChargeHistoryEventArgs(ChargeHistoryColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the ChargeHistoryEventArgs class.
		/// </summary>
		/// <param name="column">One of the ChargeHistoryColumn enumeration values.</param>
		/// <param name="value">The value of the column.</param>
		public ChargeHistoryEventArgs(ChargeHistoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}		
		#endregion

		#region Properties
		
		/// <summary>
		/// Returns a ChargeHistoryColumn instance that specifies the column modified.
		/// </summary>
		public ChargeHistoryColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Returns the value of the column.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
		#endregion
		
		#region Private Members
		private ChargeHistoryColumn column;		
		private object value = null;		
		#endregion
	}
	
	#endregion
} // end namespace
