using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	/// <summary>
	///		Encapsulates the 'PaymentHistory' table.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	[System.ComponentModel.DataObject]
	public abstract class PaymentHistoryBase : EntityBase, IEntityId<PaymentHistoryKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		///		This is the entity data for the Child collection
		/// </summary>
		private PaymentHistoryEntityData entityData;		
		/// <summary>
		///		This is where we save the original data while in a transaction
		/// </summary>
		private PaymentHistoryEntityData _originalData;				
		/// <summary>
		///		This is where we save the data when entering an Editing state
		/// </summary>
		private PaymentHistoryEntityData backupData = null;
		/// <summary>
		///		This is the key that is used to manage this entity in the Entity Tracking system
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized()] private TList<PaymentHistory> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn;

		#endregion

		#region Events and Delegates


		#region ColumnChanging and ColumnChanged
		/// <summary>
		///		Fires before a property is changed for this column
		/// </summary>
		[field: NonSerialized]
		public event PaymentHistoryEventHandler ColumnChanging;
		
		/// <summary>
		///		Fires after after a property has been changed for this column
		/// </summary>
		[field: NonSerialized]
		public event PaymentHistoryEventHandler ColumnChanged;
		#endregion	

		#endregion





		#region Constructors

		/// <summary>
		///		Initializes a new instance of the <see cref="PaymentHistoryBase"/> class.
		/// </summary>
		public PaymentHistoryBase()
		{
			// Starts from fresh field values with no edit backup; _originalData stays null until
			// AcceptChanges runs.
			this.entityData = new PaymentHistoryEntityData();
			this.backupData = null;
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="PaymentHistoryBase"/> class.
		/// </summary>
		/// <param name="paymentHistoryPaymentID">支付的唯一标识.</param>
		/// <param name="paymentHistoryPaymentType">支付方式.</param>
		/// <param name="paymentHistoryOrderID">订单号.</param>
		/// <param name="paymentHistoryPaymentTime">付款时间.</param>
		/// <param name="paymentHistoryPaymentCurrency">付款币种.</param>
		/// <param name="paymentHistoryUserID">付款用户.</param>
		/// <param name="paymentHistoryAmount">付款金额.</param>
		/// <param name="paymentHistoryBalance">余额.</param>
		/// <param name="paymentHistoryRemark">备注.</param>
		/// <param name="paymentHistoryIsPrepay">是否预付款.</param>
		/// <param name="paymentHistoryState">1:预付款,2:正式付款.</param>
		/// <param name="paymentHistoryCreateTime">创建日期.</param>
		public PaymentHistoryBase(System.Guid paymentHistoryPaymentID, System.Byte paymentHistoryPaymentType, System.String paymentHistoryOrderID, System.DateTime paymentHistoryPaymentTime, System.Byte paymentHistoryPaymentCurrency, System.Int32 paymentHistoryUserID, System.Decimal paymentHistoryAmount, System.Decimal paymentHistoryBalance, System.String paymentHistoryRemark, System.Boolean paymentHistoryIsPrepay, System.Boolean paymentHistoryState, System.DateTime paymentHistoryCreateTime)
		{
			this.entityData = new PaymentHistoryEntityData();
			this.backupData = null;

			// Each assignment goes through its property setter, so change events fire and
			// EntityState can move to Changed during construction.
			this.PaymentID = paymentHistoryPaymentID;
			this.PaymentType = paymentHistoryPaymentType;
			this.OrderID = paymentHistoryOrderID;
			this.PaymentTime = paymentHistoryPaymentTime;
			this.PaymentCurrency = paymentHistoryPaymentCurrency;
			this.UserID = paymentHistoryUserID;
			this.Amount = paymentHistoryAmount;
			this.Balance = paymentHistoryBalance;
			this.Remark = paymentHistoryRemark;
			this.IsPrepay = paymentHistoryIsPrepay;
			this.State = paymentHistoryState;
			this.CreateTime = paymentHistoryCreateTime;
		}

		#endregion 	
		
		#region Static Factory Methods

        /// <summary>
        ///		Creates a new <see cref="PaymentHistory"/> instance.
        /// </summary>
        public static PaymentHistory CreatePaymentHistory(System.Guid paymentHistoryPaymentID, System.Byte paymentHistoryPaymentType, System.String paymentHistoryOrderID, System.DateTime paymentHistoryPaymentTime, System.Byte paymentHistoryPaymentCurrency, System.Int32 paymentHistoryUserID, System.Decimal paymentHistoryAmount, System.Decimal paymentHistoryBalance, System.String paymentHistoryRemark, System.Boolean paymentHistoryIsPrepay, System.Boolean paymentHistoryState, System.DateTime paymentHistoryCreateTime)
        {
            // Built through the public setters on a new PaymentHistory rather than through the
            // parameterized base constructor.
            PaymentHistory newPaymentHistory = new PaymentHistory();
            newPaymentHistory.PaymentID = paymentHistoryPaymentID;
            newPaymentHistory.PaymentType = paymentHistoryPaymentType;
            newPaymentHistory.OrderID = paymentHistoryOrderID;
            newPaymentHistory.PaymentTime = paymentHistoryPaymentTime;
            newPaymentHistory.PaymentCurrency = paymentHistoryPaymentCurrency;
            newPaymentHistory.UserID = paymentHistoryUserID;
            newPaymentHistory.Amount = paymentHistoryAmount;
            newPaymentHistory.Balance = paymentHistoryBalance;
            newPaymentHistory.Remark = paymentHistoryRemark;
            newPaymentHistory.IsPrepay = paymentHistoryIsPrepay;
            newPaymentHistory.State = paymentHistoryState;
            newPaymentHistory.CreateTime = paymentHistoryCreateTime;
            return newPaymentHistory;
        }

		#endregion

		#region OnColumnChanging and OnColumnChanged Methods
		/// <summary>
		///		Raised when a Column Value is Changing
		/// </summary>
		/// <param name="column">PaymentHistoryColumn enumeration value of the column</param>
		public void OnColumnChanging(PaymentHistoryColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		///		Raised when a Column Value has Changed
		/// </summary>
		/// <param name="column">PaymentHistoryColumn enumeration value of the column</param>
		public void OnColumnChanged(PaymentHistoryColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		///		Raised when a Column Value is Changing
		/// </summary>
		/// <param name="column">PaymentHistoryColumn enumeration value of the column</param>
		/// <param name="value">
		///		Value of the column
		/// </param>
		public void OnColumnChanging(PaymentHistoryColumn column, object value)
		{
            // notify main collection that we want to stop tracking
            // since properties have changed on this object.
            if ( IsEntityTracked && this.EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			// notify event listeners
			if (!this.SuppressEntityEvents)
			{
				// The handler is copied to a local first so that a listener removed on another
				// thread cannot leave a null to invoke.
				PaymentHistoryEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new PaymentHistoryEventArgs(column, value));	
			}
		}
		
		/// <summary>
		///		Raised when a Column Value has been Changed
		/// </summary>
		/// <param name="column">PaymentHistoryColumn enumeration value of the column</param>
		/// <param name="value">
		///		Value of the column
		/// </param>
		public void OnColumnChanged(PaymentHistoryColumn column, object value)
		{
			// notify event listeners
			if (!this.SuppressEntityEvents)
			{
				PaymentHistoryEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new PaymentHistoryEventArgs(column, value));
					
				// Runs only when events are not suppressed, so suppressed changes never reach the
				// parent collection.
				this.OnEntityChanged();				
			}
		}		
		#endregion
		
		#region Properties	
	
		#region PaymentID
		/// <summary>
		///		支付的唯一标识.
		///		Database Type: <b>uniqueidentifier</b>.
		///		Database Default: newid().
		/// </summary>
		[Description("支付的唯一标识")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual System.Guid PaymentID
		{
			get
			{ 
				return entityData.PaymentID; 
			}
			
			set
			{ 
				// An equal value returns early, so no events fire and EntityState is left as it
				// is.
				if (entityData.PaymentID == value)
					return;

				// The changing event carries the old value, while the changed event below carries
				// the new one.
				this.OnColumnChanging(PaymentHistoryColumn.PaymentID, entityData.PaymentID);
				entityData.PaymentID = value;
				// Keeps the key object in step with the primary key. EntityTrackingKey is cached
				// on first read and does not follow this change.
				this.EntityId.PaymentID = value;
				// Only Unchanged moves to Changed; Added and other states are left as they are.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.PaymentID, entityData.PaymentID);
				this.OnPropertyChanged("PaymentID");
			}
		}

		/// <summary>
		///		支付的唯一标识 (Property for comparison purpose only).
		/// </summary>
		/// <remarks>
		///		Database Type: <b>uniqueidentifier</b>.<br />
		///		Database Default: newid().
		/// </remarks>
		[Browsable(false)]
		public virtual System.Guid OriginalPaymentID
		{
			get
			{
				return entityData.OriginalPaymentID;
			}

			// Sets only the stored field: no events fire and EntityState does not change.
			set
			{
				entityData.OriginalPaymentID = value;
			}
		}		
		#endregion		

		#region PaymentType
		/// <summary>
		///		支付方式.
		///		Database Type: <b>tinyint</b>.
		///		Database Default: ((0)).
		/// </summary>
		[Description("支付方式")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte PaymentType
		{
			get
			{ 
				return entityData.PaymentType; 
			}
			
			set
			{ 
				if (entityData.PaymentType == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.PaymentType, entityData.PaymentType);
				entityData.PaymentType = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.PaymentType, entityData.PaymentType);
				this.OnPropertyChanged("PaymentType");
			}
		}
		#endregion		

		#region OrderID
		/// <summary>
		///		订单号.
		///		Database Type: <b>nvarchar</b>.
		///		A string that can be null and has a maximum length of 50.
		/// </summary>
		[Description("订单号")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String OrderID
		{
			get
			{ 
				return entityData.OrderID; 
			}
			
			set
			{ 
				// String equality compares by value, and null equals only null.
				if (entityData.OrderID == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.OrderID, entityData.OrderID);
				entityData.OrderID = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.OrderID, entityData.OrderID);
				this.OnPropertyChanged("OrderID");
			}
		}
		#endregion		

		#region PaymentTime
		/// <summary>
		///		付款时间.
		///		Database Type: <b>datetime</b>.
		///		Database Default: getdate().
		/// </summary>
		[Description("付款时间")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime PaymentTime
		{
			get
			{ 
				return entityData.PaymentTime; 
			}
			
			set
			{ 
				if (entityData.PaymentTime == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.PaymentTime, entityData.PaymentTime);
				entityData.PaymentTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.PaymentTime, entityData.PaymentTime);
				this.OnPropertyChanged("PaymentTime");
			}
		}
		#endregion		

		#region PaymentCurrency
		/// <summary>
		///		付款币种.
		///		Database Type: <b>tinyint</b>.
		///		Database Default: ((0)).
		/// </summary>
		[Description("付款币种")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte PaymentCurrency
		{
			get
			{ 
				return entityData.PaymentCurrency; 
			}
			
			set
			{ 
				if (entityData.PaymentCurrency == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.PaymentCurrency, entityData.PaymentCurrency);
				entityData.PaymentCurrency = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.PaymentCurrency, entityData.PaymentCurrency);
				this.OnPropertyChanged("PaymentCurrency");
			}
		}
		#endregion		

		#region UserID
		/// <summary>
		///		付款用户.
		///		Database Type: <b>int</b>.
		///		Database Default: ((0)).
		/// </summary>
		[Description("付款用户")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 UserID
		{
			get
			{ 
				return entityData.UserID; 
			}
			
			set
			{ 
				if (entityData.UserID == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.UserID, entityData.UserID);
				entityData.UserID = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.UserID, entityData.UserID);
				this.OnPropertyChanged("UserID");
			}
		}
		#endregion		

		#region Amount
		/// <summary>
		///		付款金额.
		///		Database Type: <b>money</b>.
		///		Database Default: ((0)).
		/// </summary>
		[Description("付款金额")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Decimal Amount
		{
			get
			{ 
				return entityData.Amount; 
			}
			
			set
			{ 
				if (entityData.Amount == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.Amount, entityData.Amount);
				entityData.Amount = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.Amount, entityData.Amount);
				this.OnPropertyChanged("Amount");
			}
		}
		#endregion		

		#region Balance
		/// <summary>
		///		余额.
		///		Database Type: <b>money</b>.
		///		Database Default: ((0)).
		/// </summary>
		[Description("余额")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Decimal Balance
		{
			get
			{ 
				return entityData.Balance; 
			}
			
			set
			{ 
				if (entityData.Balance == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.Balance, entityData.Balance);
				entityData.Balance = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.Balance, entityData.Balance);
				this.OnPropertyChanged("Balance");
			}
		}
		#endregion		

		#region Remark
		/// <summary>
		///		备注.
		///		Database Type: <b>nvarchar</b>.
		///		A string that can be null and has a maximum length of 1000.
		/// </summary>
		[Description("备注")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 1000)]
		public virtual System.String Remark
		{
			get
			{ 
				return entityData.Remark; 
			}
			
			set
			{ 
				if (entityData.Remark == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.Remark, entityData.Remark);
				entityData.Remark = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.Remark, entityData.Remark);
				this.OnPropertyChanged("Remark");
			}
		}
		#endregion		

		#region IsPrepay
		/// <summary>
		///		是否预付款.
		///		Database Type: <b>bit</b>.
		/// </summary>
		[Description("是否预付款")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean IsPrepay
		{
			get
			{ 
				return entityData.IsPrepay; 
			}
			
			set
			{ 
				if (entityData.IsPrepay == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.IsPrepay, entityData.IsPrepay);
				entityData.IsPrepay = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.IsPrepay, entityData.IsPrepay);
				this.OnPropertyChanged("IsPrepay");
			}
		}
		#endregion		

		#region State
		/// <summary>
		///		1:预付款,2:正式付款.
		///		Database Type: <b>bit</b>.
		/// </summary>
		[Description("1:预付款,2:正式付款")]
		[Bindable(BindableSupport.Yes)]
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

				this.OnColumnChanging(PaymentHistoryColumn.State, entityData.State);
				entityData.State = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.State, entityData.State);
				this.OnPropertyChanged("State");
			}
		}
		#endregion		

		#region CreateTime
		/// <summary>
		///		创建日期.
		///		Database Type: <b>datetime</b>.
		///		Database Default: getdate().
		/// </summary>
		[Description("创建日期")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime CreateTime
		{
			get
			{ 
				return entityData.CreateTime; 
			}
			
			set
			{ 
				if (entityData.CreateTime == value)
					return;

				this.OnColumnChanging(PaymentHistoryColumn.CreateTime, entityData.CreateTime);
				entityData.CreateTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				this.OnColumnChanged(PaymentHistoryColumn.CreateTime, entityData.CreateTime);
				this.OnPropertyChanged("CreateTime");
			}
		}
		#endregion		
		#endregion		

		#region Methods
		
		#region Table Schema Info
		/// <summary>
		///		Retrieves the database table name for the <see cref="PaymentHistory"/> object.
		/// </summary>
		/// <value>Returns a string value.</value>
		[Browsable(false)]
		[XmlIgnore()]
		public override string EntityTableName
		{
			get {return "PaymentHistory";}
		}
		#endregion		

		#region TableColumns
		/// <summary>
		/// Column names in table order; each call returns a new array, so callers may change it
		/// freely.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				return new string[]
				{
					"PaymentID",
					"PaymentType",
					"OrderID",
					"PaymentTime",
					"PaymentCurrency",
					"UserID",
					"Amount",
					"Balance",
					"Remark",
					"IsPrepay",
					"State",
					"CreateTime"
				};
			}
		}
		#endregion
		
		#region CancelNew Event

		/// <summary>
		/// Delegate for handling the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Raised when the user is cancelling the addition of a new PaymentHistory.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raised when the user is cancelling the addition of a new 
		/// PaymentHistory.
		/// </summary>
		public void OnCancelAddNew()
		{
			// No event is raised while entity events are suppressed.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		

		#region Transaction Methods

		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the first backup stays the restore point.
			if (inTxn == false)
			{
				// if the objet is in editing state, save all its settings
				backupData = entityData.Clone() as PaymentHistoryEntityData;
				inTxn = true;
			}
		}

        void IEditableObject.CancelEdit()
        {
            if (this.inTxn)
            {
				// The snapshot taken by BeginEdit is restored without raising column or property
				// change events.
				entityData = backupData;
				backupData = null;
                inTxn = false;
				
				// if this was a "new" item that was added to the parent collection, 
				// we need to remove it if BeginEdit/CancelEdit is called
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove(this as PaymentHistory);
				}
            }
        }

        void IEditableObject.EndEdit()
        {
            if (this.inTxn)
            {
                this.backupData = null;
				// A dirty new row becomes Added; a dirty existing Unchanged row becomes Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when the row is not dirty, so a later CancelEdit will not remove it
				// from the collection.
				this.bindingIsNew = false;
                this.inTxn = false;
            }
		}
		
		#endregion 	
		
		#region IBindingList Members

		[Browsable(false)]
		[XmlIgnore()]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<PaymentHistory>;
			}
		}
		
		private void OnEntityChanged()
		{
			// Notifications are held back during an edit transaction and while there is no parent
			// collection.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged(this as PaymentHistory);
		}
		#endregion
		

		#region CancelChanges
		/// <summary>
		///		Cancels the current changes made to this instance.
		/// </summary>
		/// <remarks>
		///		This method will revert this instance back to its orginal state
		///		after changes were made to it.
		/// </remarks>
		public override void CancelChanges()
		{
			// Cancel Edits
			(this as IEditableObject).CancelEdit();
			
			// Reset Entity
			// Without a baseline from AcceptChanges, _originalData is null and the current data is kept.
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as PaymentHistoryEntityData;
			}
		}
        #endregion

		#region AcceptChanges

		/// <summary>
		/// Snapshots the current values as the baseline used by IsPropertyChanged, HasDataChanged
		/// and CancelChanges.
		/// </summary>
		public override void AcceptChanges()
		{
            base.AcceptChanges();
			_originalData = null;
            _originalData = entityData.Clone() as PaymentHistoryEntityData;
		}
		#endregion
		
		#region IsPropertyChanged Methods

		/// <summary>
		///		Determines whether the specified column value has changed.
		/// </summary>
		/// <param name="column">
		///		The <see cref="PaymentHistoryColumn"/> enumerated value to check against.
		/// </param>
		/// <returns>
		///		<c>true</c> if the specified property was changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(PaymentHistoryColumn column)
		{
			// Needs AcceptChanges to have run first, because _originalData is read directly.
			switch( column )
			{
				case PaymentHistoryColumn.PaymentID:
					return entityData.PaymentID != _originalData.PaymentID; 
				case PaymentHistoryColumn.PaymentType:
					return entityData.PaymentType != _originalData.PaymentType; 
				case PaymentHistoryColumn.OrderID:
					return entityData.OrderID != _originalData.OrderID; 
				case PaymentHistoryColumn.PaymentTime:
					return entityData.PaymentTime != _originalData.PaymentTime; 
				case PaymentHistoryColumn.PaymentCurrency:
					return entityData.PaymentCurrency != _originalData.PaymentCurrency; 
				case PaymentHistoryColumn.UserID:
					return entityData.UserID != _originalData.UserID; 
				case PaymentHistoryColumn.Amount:
					return entityData.Amount != _originalData.Amount; 
				case PaymentHistoryColumn.Balance:
					return entityData.Balance != _originalData.Balance; 
				case PaymentHistoryColumn.Remark:
					return entityData.Remark != _originalData.Remark; 
				case PaymentHistoryColumn.IsPrepay:
					return entityData.IsPrepay != _originalData.IsPrepay; 
				case PaymentHistoryColumn.State:
					return entityData.State != _originalData.State; 
				case PaymentHistoryColumn.CreateTime:
					return entityData.CreateTime != _originalData.CreateTime; 
				// An unknown column counts as unchanged.
				default:
					return false;
			}
		}
		#endregion

		#region HasDataChanged
		public bool HasDataChanged()
		{
			// Every column is compared with no early exit. Like IsPropertyChanged, this needs a
			// baseline from AcceptChanges.
			bool changed = false;

			changed |= entityData.PaymentID != _originalData.PaymentID;
			changed |= entityData.PaymentType != _originalData.PaymentType;
			changed |= entityData.OrderID != _originalData.OrderID;
			changed |= entityData.PaymentTime != _originalData.PaymentTime;
			changed |= entityData.PaymentCurrency != _originalData.PaymentCurrency;
			changed |= entityData.UserID != _originalData.UserID;
			changed |= entityData.Amount != _originalData.Amount;
			changed |= entityData.Balance != _originalData.Balance;
			changed |= entityData.Remark != _originalData.Remark;
			changed |= entityData.IsPrepay != _originalData.IsPrepay;
			changed |= entityData.State != _originalData.State;
			changed |= entityData.CreateTime != _originalData.CreateTime;
			
			return changed;
		}
		#endregion		
		
		#region Copy Methods
		/// <summary>
		///		Creates an (almost) exact duplicate of this entity.
		/// </summary>
		/// <returns>
		///		An <see cref="PaymentHistory"/> object that is a Copy of this instance.
		/// </returns>
		public virtual PaymentHistory Copy()
		{
			// Values go through the setters and then AcceptChanges, so the copy starts with its
			// own baseline equal to the current values.
			PaymentHistory copy = new PaymentHistory();
			{
				copy.PaymentID = this.PaymentID;
				// Set after PaymentID because the OriginalPaymentID setter does not raise events
				// or change state.
				copy.OriginalPaymentID = this.OriginalPaymentID;
				copy.PaymentType = this.PaymentType;
				copy.OrderID = this.OrderID;
				copy.PaymentTime = this.PaymentTime;
				copy.PaymentCurrency = this.PaymentCurrency;
				copy.UserID = this.UserID;
				copy.Amount = this.Amount;
				copy.Balance = this.Balance;
				copy.Remark = this.Remark;
				copy.IsPrepay = this.IsPrepay;
				copy.State = this.State;
				copy.CreateTime = this.CreateTime;
				copy.AcceptChanges();
			}
			return copy;
		}
		#endregion
		
		#region Clone Methods
		#region ICloneable Members
		public object Clone()
		{
			return this.Copy();
		}
		#endregion
		
		/// <summary>
		///		Clones the specified object by calling its implementation
		///		of ICloneable.
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		/// <exception cref="System.NotSupportedException">
		///		Thrown if the specified object does not implement the
		///		ICloneable interface.
		/// </exception>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new System.NotSupportedException(
					"Object Does Not Implement the ICloneable Interface.");
			}
		}
		#endregion
		
		#region DeepCopy Methods
		/// <summary>
		/// A method used to create an exact deep copy of an Entity.
		/// </summary>
		public virtual PaymentHistory DeepCopy()
		{
			// Unlike Copy, the whole entity graph is handed to EntityHelper.
			return EntityHelper.Clone<PaymentHistory>(this as PaymentHistory);
		}
		#endregion		
		#endregion
		
		#region Value Semantic

		/// <summary>
		/// Must override the Equals method to implement value equality.
		/// </summary>
		public virtual bool Equals(PaymentHistoryBase toObject)
		{
			if (toObject == null)
				return false;

			return Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether two PaymentHistory instances are equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		public static bool Equals(PaymentHistoryBase Object1, PaymentHistoryBase Object2) 
		{
			// Two nulls count as equal; the object casts make these reference checks.
			if((object)Object1 == null && (object)Object2 == null)
				return true;
            
			// Exactly one null means the two are not equal.
			if ((object)Object1 == null ^ (object)Object2 == null)
				return false;

			// value equality case
			bool result = true;
			{
				// Every field is checked and no check returns early; one mismatch makes the result
				// false.
				if ( Object1.PaymentID != Object2.PaymentID ) result = false;			
				if ( Object1.PaymentType != Object2.PaymentType ) result = false;			

				#region OrderID
				if (Object1.OrderID != null && Object2.OrderID != null)
				{
					if (Object1.OrderID != Object2.OrderID)
						result = false; // strings are not equal
				}
				else if (Object1.OrderID == null ^ Object2.OrderID == null)
				{
					result = false; // one of the string is null, the other is not
				}
				#endregion OrderID

				if ( Object1.PaymentTime != Object2.PaymentTime ) result = false;			
				if ( Object1.PaymentCurrency != Object2.PaymentCurrency ) result = false;			
				if ( Object1.UserID != Object2.UserID ) result = false;			
				if ( Object1.Amount != Object2.Amount ) result = false;			
				if ( Object1.Balance != Object2.Balance ) result = false;			

				#region Remark
				if (Object1.Remark != null && Object2.Remark != null)
				{
					if (Object1.Remark != Object2.Remark)
						result = false; // strings are not equal
				}
				else if (Object1.Remark == null ^ Object2.Remark == null)
				{
					result = false; // one of the string is null, the other is not
				}
				#endregion Remark

				if ( Object1.IsPrepay != Object2.IsPrepay ) result = false;			
				if ( Object1.State != Object2.State ) result = false;			
				if ( Object1.CreateTime != Object2.CreateTime ) result = false;			
			}
			return result;
		}

		#endregion Value Semantic
		
		#region IComparable Members
		
		public virtual int CompareTo(object obj)
		{
            // Ordering is not supported here; use PaymentHistoryComparer to sort by a column.
            throw new NotSupportedException();
		}
		
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Represents the <see cref="ISite"/> associated with the <see cref="PaymentHistoryBase"/>.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get 
			{ 
				return this._site; 
			} 
			set 
			{ 
				this._site = value; 
			}
		}

		private ISite _site;
		
		#endregion
		
		#region IDisposable Members

		// Implement IDisposable.
		public void Dispose()
		{
			// Drops the collection link before the Disposed event is raised.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the
		// runtime from inside the finalizer and you should not reference
		// other objects. Only unmanaged resources can be disposed.
		protected virtual void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				// Dispose managed resources.
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		#endregion
		
		#region Public Properties
		
		private PaymentHistoryKey _entityId;

		/// <summary>
		///		Gets an Entity Identifier that uniquely identifies this instance.
		/// </summary>
		/// <value>Returns a <see cref="PaymentHistoryKey"/> object.</value>
		/// <remarks>
		///		An Entity Identifier is a lightweight object representing the current instance.
		/// </remarks>
		[XmlIgnore()]
		public PaymentHistoryKey EntityId
		{
			get
			{
				// Created on first read and bound to this entity.
				if (_entityId == null)
					_entityId = new PaymentHistoryKey(this);
					
				return _entityId;
			}
			set
			{
				// A key that is assigned gets re-pointed at this entity; null clears the cache, so
				// the next read builds a new key.
				if (value != null)
					value.Entity = this;
			
				_entityId = value;
			}
		}
		#endregion	

		#region EntityTrackingKey
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// Built and cached from the PaymentID at first read, e.g. "PaymentHistory|"
				// followed by the GUID text.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "PaymentHistory|" + this.PaymentID.ToString();
					
				return this.entityTrackingKey;
			}
			set
			{
				// A null value is ignored and the current key is kept.
				if (value != null)
				{
				    this.entityTrackingKey = value;			
				}
			}
		}
		#endregion

		#region ToString Method
		/// <summary>
		///		Returns the current instance's data as a formatted string.
		/// </summary>
		/// <returns>
		///		A <see cref="String"/> that represents the current instance.
		/// </returns>
		public override string ToString()
		{
			// Argument 13 is the runtime type and argument 12 is the newline; null strings print
			// as empty.
			return string.Format(CultureInfo.InvariantCulture,
				"{13}{12}- PaymentID: {0}{12}- PaymentType: {1}{12}- OrderID: {2}{12}- PaymentTime: {3}{12}- PaymentCurrency: {4}{12}- UserID: {5}{12}- Amount: {6}{12}- Balance: {7}{12}- Remark: {8}{12}- IsPrepay: {9}{12}- State: {10}{12}- CreateTime: {11}{12}",
				this.PaymentID,
				this.PaymentType,
				(this.OrderID == null ? string.Empty : this.OrderID.ToString()),
				this.PaymentTime,
				this.PaymentCurrency,
				this.UserID,
				this.Amount,
				this.Balance,
				(this.Remark == null ? string.Empty : this.Remark.ToString()),
				this.IsPrepay,
				this.State,
				this.CreateTime,
				System.Environment.NewLine,
				this.GetType());
		}
		#endregion

		#region Data Properties

		#region Validation
		/// <summary>
		///		Adds the validation rules for this object.
		/// </summary>
		/// <remarks>
		///		The validation rules are accessed through the <see cref="EntityBase.ValidationRules"/> property.
		///		This method is automatically called from the constructor, so there is generally no need to call this 
		///		explicitly.
		/// </remarks>
		protected override void AddValidationRules()
		{
			// Length limits match the column sizes: 50 for OrderID and 1000 for Remark.
			ValidationRules.AddRule(Zennelix.Entities.Validation.CommonRules.StringMaxLength, new Zennelix.Entities.Validation.CommonRules.MaxLengthRuleArgs("OrderID", 50));
			ValidationRules.AddRule(Zennelix.Entities.Validation.CommonRules.StringMaxLength, new Zennelix.Entities.Validation.CommonRules.MaxLengthRuleArgs("Remark", 1000));
		}
		#endregion	
		
		#endregion Data Properties
		
		#region PaymentHistoryEntityData class

		/// <summary>
		///		This class represents the entity's internal data.
		///		This data item will be used to store row data for the entity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class PaymentHistoryEntityData : System.ICloneable
		{
			public System.Guid PaymentID;
			public System.Guid OriginalPaymentID;
			public System.Byte PaymentType;
			public System.String OrderID;
			/// <summary>
			/// DateTime fields start at MinValue until they are set.
			/// </summary>
			public System.DateTime PaymentTime = DateTime.MinValue;
			public System.Byte PaymentCurrency;
			public System.Int32 UserID;
			public System.Decimal Amount;
			public System.Decimal Balance;
			public System.String Remark;
			public System.Boolean IsPrepay;
			public System.Boolean State;
			public System.DateTime CreateTime = DateTime.MinValue;

			/// <summary>
			/// A field-by-field copy; the strings are immutable, so sharing them is enough.
			/// </summary>
			public object Clone()
			{
				PaymentHistoryEntityData _tmp = new PaymentHistoryEntityData();
				_tmp.PaymentID = this.PaymentID;
				_tmp.OriginalPaymentID = this.OriginalPaymentID;
				_tmp.PaymentType = this.PaymentType;
				_tmp.OrderID = this.OrderID;
				_tmp.PaymentTime = this.PaymentTime;
				_tmp.PaymentCurrency = this.PaymentCurrency;
				_tmp.UserID = this.UserID;
				_tmp.Amount = this.Amount;
				_tmp.Balance = this.Balance;
				_tmp.Remark = this.Remark;
				_tmp.IsPrepay = this.IsPrepay;
				_tmp.State = this.State;
				_tmp.CreateTime = this.CreateTime;
				return _tmp;
			}
		}
		#endregion
	}
}
