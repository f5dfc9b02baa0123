/*
 * Holds one charge-history record's twelve column values in a nested ChargeHistoryEntityData
 * object and adds change tracking, binding edits, copying and comparison on top. Each setter
 * ignores an unchanged value, raises ColumnChanging with the old value, stores the new one, moves
 * EntityState from Unchanged to Changed, then raises ColumnChanged and a property-changed
 * notification. backupData is taken by BeginEdit and restored by CancelEdit. _originalData is
 * taken by AcceptChanges and read by CancelChanges, IsPropertyChanged and HasDataChanged, so those
 * expect AcceptChanges to have run. ChargeHistoryComparer orders entities by one chosen column.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Text;
using System.Globalization;
using Zennelix.Entities;
using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	///		Entity base class for the ChargeHistory domain class.
	/// </summary>
	[Serializable]
  	[CLSCompliant(true)]
	[System.ComponentModel.DataObjectAttribute()]		
	abstract public partial class ChargeHistoryBase : EntityBase, IEntityId<ChargeHistoryKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, INotifyPropertyChanged
 	{
		#region Variable Declarations
		/// <summary>
		/// Current column values; every property reads and writes here, and CancelEdit and
		/// CancelChanges replace the whole object rather than single fields.
		/// </summary>
		private ChargeHistoryEntityData entityData;	
		/// <summary>
		/// Snapshot of the values at the last AcceptChanges; it stays null until AcceptChanges
		/// runs, because no constructor assigns it.
		/// </summary>
		private ChargeHistoryEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken when a binding edit begins; CancelEdit puts it back and EndEdit
		/// discards it.
		/// </summary>
		private ChargeHistoryEntityData backupData;
		
		/// <summary>
		/// Cached tracking key; it is built lazily from PKID by EntityTrackingKey and then kept.
		/// </summary>
		private string entityTrackingKey;	
		/// <summary>
		/// Owning list, set through ParentCollection; because it is NonSerialized it is null again
		/// after the entity is deserialized.
		/// </summary>
		[NonSerialized] private TList<ChargeHistory> parentCollection;		
		//Used for Transactions.		
		private bool inTxn;
		#endregion
		
		#region Events
			/// <summary>
			/// Both handler fields are NonSerialized, so subscribers are not carried along when the
			/// entity is serialized.
			/// </summary>
			[NonSerialized] private ChargeHistoryEventHandler onColumnChanging;
			[NonSerialized] private ChargeHistoryEventHandler onColumnChanged;
			
			public event ChargeHistoryEventHandler ColumnChanging
			{
				add { onColumnChanging += value; }
				remove { onColumnChanging -= value; }
			}
			
			public event ChargeHistoryEventHandler ColumnChanged
			{
				add { onColumnChanged += value; }
				remove { onColumnChanged -= value; }
			}
		#endregion
		#region Constructors
		/// <summary>
		/// Fields start at the ChargeHistoryEntityData defaults: Guid.Empty, zero numbers, null
		/// strings and DateTime.MinValue.
		/// </summary>
		public ChargeHistoryBase()
		{		
			entityData = new ChargeHistoryEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Values go through the property setters, so each one that differs from its default raises
		/// the column events and can move EntityState to Changed; a value equal to the default,
		/// such as a UserID of 0, is skipped by the setter's equality check.
		/// </summary>
		public ChargeHistoryBase(Guid chargeHistoryPKID, int chargeHistoryUserID, int chargeHistoryServiceID, byte chargeHistoryChargeMode, byte chargeHistoryChargeType, byte chargeHistoryChargeCurrency, decimal chargeHistoryAmount, decimal chargeHistoryBalance, byte chargeHistoryState, string chargeHistoryMessage, string chargeHistoryRemark, DateTime chargeHistoryChargeDateTime)
		{
			entityData = new ChargeHistoryEntityData();
			backupData = null;

			this.PKID = chargeHistoryPKID;
			this.UserID = chargeHistoryUserID;
			this.ServiceID = chargeHistoryServiceID;
			this.ChargeMode = chargeHistoryChargeMode;
			this.ChargeType = chargeHistoryChargeType;
			this.ChargeCurrency = chargeHistoryChargeCurrency;
			this.Amount = chargeHistoryAmount;
			this.Balance = chargeHistoryBalance;
			this.State = chargeHistoryState;
			this.Message = chargeHistoryMessage;
			this.Remark = chargeHistoryRemark;
			this.ChargeDateTime = chargeHistoryChargeDateTime;
		}
		
		/// <summary>
		/// Builds the concrete ChargeHistory through its setters, like the parameterless
		/// constructor followed by assignments; AcceptChanges is not called, so the new entity has
		/// no original snapshot yet.
		/// </summary>
		public static ChargeHistory CreateChargeHistory(Guid chargeHistoryPKID, int chargeHistoryUserID, int chargeHistoryServiceID, byte chargeHistoryChargeMode, byte chargeHistoryChargeType, byte chargeHistoryChargeCurrency, decimal chargeHistoryAmount, decimal chargeHistoryBalance, byte chargeHistoryState, string chargeHistoryMessage, string chargeHistoryRemark, DateTime chargeHistoryChargeDateTime)
		{
			ChargeHistory newChargeHistory = new ChargeHistory();
			newChargeHistory.PKID = chargeHistoryPKID;
			newChargeHistory.UserID = chargeHistoryUserID;
			newChargeHistory.ServiceID = chargeHistoryServiceID;
			newChargeHistory.ChargeMode = chargeHistoryChargeMode;
			newChargeHistory.ChargeType = chargeHistoryChargeType;
			newChargeHistory.ChargeCurrency = chargeHistoryChargeCurrency;
			newChargeHistory.Amount = chargeHistoryAmount;
			newChargeHistory.Balance = chargeHistoryBalance;
			newChargeHistory.State = chargeHistoryState;
			newChargeHistory.Message = chargeHistoryMessage;
			newChargeHistory.Remark = chargeHistoryRemark;
			newChargeHistory.ChargeDateTime = chargeHistoryChargeDateTime;			
			return newChargeHistory;
		}
		#endregion
		
		#region Factory Methods		
		/// <summary>
		/// Raises the changing event with a null value; the setters use the two-argument overload
		/// and pass the old value instead.
		/// </summary>
		public void OnColumnChanging(ChargeHistoryColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		public void OnColumnChanged(ChargeHistoryColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// A tracked entity that is not newly Added is dropped from the EntityManager before the
		/// change whenever the manager is set not to track changed entities; this check runs even
		/// when entity events are suppressed.
		/// </summary>
		public void OnColumnChanging(ChargeHistoryColumn column, object value)
		{
			if (IsEntityTracked == true && EntityState != EntityState.Added && EntityManager.TrackChangedEntities == false)
			{		
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
		
			if (!SuppressEntityEvents)
			{
				ChargeHistoryEventHandler handler = this.onColumnChanging;
				if(handler != null)
					handler(this, new ChargeHistoryEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Both the ColumnChanged event and the parent-collection notice are skipped while
		/// SuppressEntityEvents is set.
		/// </summary>
		public void OnColumnChanged(ChargeHistoryColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ChargeHistoryEventHandler handler = this.onColumnChanged;
				if(handler != null)
					handler(this, new ChargeHistoryEventArgs(column, value));

				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region Properties	
		#region PKID

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual System.Guid PKID
		{
			get
			{
				return entityData.PKID;
			}
			
			set
			{
				// Assigning the value already held returns here, so no events fire and EntityState
				// is untouched.
				if (entityData.PKID == value)
					return;
				
				// The changing event receives the old PKID, while the changed event below receives
				// the new one.
				this.OnColumnChanging(ChargeHistoryColumn.PKID, entityData.PKID);
								
				// The key object is updated next; its PKID setter writes back to this property,
				// which stops at the equality check above because entityData already holds the
				// value, so the write-back does not recurse.
				entityData.PKID = value;
			
				// update the Primary Keys
				this.EntityId.PKID = value;
				
				// Only Unchanged moves to Changed; an Added or other state is kept, so a new row
				// still counts as an insert after edits.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}	

				this.OnColumnChanged(ChargeHistoryColumn.PKID, entityData.PKID);
				// The property-changed notification is raised last, after the column events and
				// the parent-collection notice in OnColumnChanged.
				OnPropertyChanged("PKID");
			}
		}
		
		/// <summary>
		/// Gets the original PKID property.
		/// </summary>
		[Browsable(false)]
		public virtual System.Guid OriginalPKID
		{
			get
			{
				return this.entityData.OriginalPKID;
			}
			
			// Writes straight to the data object, raising no events and leaving EntityState alone.
			set
			{
				this.entityData.OriginalPKID = value;
			}
		}
		#endregion	
	
		#region UserID

		/// <summary>
		/// : 充值账户 ID
		/// </summary>		
		[Description("充值账户 ID")]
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
				// Same pattern as PKID apart from the key update: skip equal values, raise
				// changing with the old value, store, mark Changed, raise changed with the new
				// value, then the property notification.
				if (entityData.UserID == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.UserID, entityData.UserID);
								
				entityData.UserID = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.UserID, entityData.UserID);
				OnPropertyChanged("UserID");
			}
		}
		#endregion	
	
		#region ServiceID

		[Description("")]
		[Bindable(BindableSupport.Yes)]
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
				
				this.OnColumnChanging(ChargeHistoryColumn.ServiceID, entityData.ServiceID);
								
				entityData.ServiceID = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.ServiceID, entityData.ServiceID);
				OnPropertyChanged("ServiceID");
			}
		}
		#endregion	
	
		#region ChargeMode

		/// <summary>
		/// : 充值方式
		/// </summary>		
		[Description("充值方式")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte ChargeMode
		{
			get
			{
				return entityData.ChargeMode;
			}
			
			set
			{
				if (entityData.ChargeMode == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.ChargeMode, entityData.ChargeMode);
								
				entityData.ChargeMode = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.ChargeMode, entityData.ChargeMode);
				OnPropertyChanged("ChargeMode");
			}
		}
		#endregion	
	
		#region ChargeType

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte ChargeType
		{
			get
			{
				return entityData.ChargeType;
			}
			
			set
			{
				if (entityData.ChargeType == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.ChargeType, entityData.ChargeType);
								
				entityData.ChargeType = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.ChargeType, entityData.ChargeType);
				OnPropertyChanged("ChargeType");
			}
		}
		#endregion	
	
		#region ChargeCurrency

		/// <summary>
		/// : 充值货币
		/// </summary>		
		[Description("充值货币")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte ChargeCurrency
		{
			get
			{
				return entityData.ChargeCurrency;
			}
			
			set
			{
				if (entityData.ChargeCurrency == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.ChargeCurrency, entityData.ChargeCurrency);
								
				entityData.ChargeCurrency = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.ChargeCurrency, entityData.ChargeCurrency);
				OnPropertyChanged("ChargeCurrency");
			}
		}
		#endregion	
	
		#region Amount

		/// <summary>
		/// : 充值金额
		/// </summary>		
		[Description("充值金额")]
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
				// Decimal equality compares numeric value and ignores scale, so setting 1.00 while
				// 1.0 is stored returns here and keeps 1.0.
				if (entityData.Amount == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.Amount, entityData.Amount);
								
				entityData.Amount = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.Amount, entityData.Amount);
				OnPropertyChanged("Amount");
			}
		}
		#endregion	
	
		#region Balance

		/// <summary>
		/// : 充值完成后账户余额
		/// </summary>		
		[Description("充值完成后账户余额")]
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
				
				this.OnColumnChanging(ChargeHistoryColumn.Balance, entityData.Balance);
								
				entityData.Balance = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.Balance, entityData.Balance);
				OnPropertyChanged("Balance");
			}
		}
		#endregion	
	
		#region State

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte State
		{
			get
			{
				return entityData.State;
			}
			
			set
			{
				if (entityData.State == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.State, entityData.State);
								
				entityData.State = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.State, entityData.State);
				OnPropertyChanged("State");
			}
		}
		#endregion	
	
		#region Message

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 2000)]
		public virtual System.String Message
		{
			get
			{
				return entityData.Message;
			}
			
			set
			{
				// String == compares contents, so null to null or "a" to "a" returns early, while
				// null to "" counts as a change; the 2000-character limit is not enforced here but
				// by the validation rule.
				if (entityData.Message == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.Message, entityData.Message);
								
				entityData.Message = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.Message, entityData.Message);
				OnPropertyChanged("Message");
			}
		}
		#endregion	
	
		#region Remark

		/// <summary>
		/// : 备注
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
				
				this.OnColumnChanging(ChargeHistoryColumn.Remark, entityData.Remark);
								
				entityData.Remark = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.Remark, entityData.Remark);
				OnPropertyChanged("Remark");
			}
		}
		#endregion	
	
		#region ChargeDateTime

		/// <summary>
		/// : 充值日期时间
		/// </summary>		
		[Description("充值日期时间")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime ChargeDateTime
		{
			get
			{
				return entityData.ChargeDateTime;
			}
			
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind is
				// treated as unchanged and not stored.
				if (entityData.ChargeDateTime == value)
					return;
				
				this.OnColumnChanging(ChargeHistoryColumn.ChargeDateTime, entityData.ChargeDateTime);
								
				entityData.ChargeDateTime = value;
			
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ChargeHistoryColumn.ChargeDateTime, entityData.ChargeDateTime);
				OnPropertyChanged("ChargeDateTime");
			}
		}
		#endregion	
		#endregion		//Properties
		
		#region Source Table Property
		/// <summary>
		/// Gets the TableName property.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string EntityTableName
		{
			get {return "ChargeHistory";}
		}
		#endregion		//Source Table Property
	
		#region Table Columns Property
		/// <summary>
		/// Gets the Columns of the table property.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get 
			{
				string[] ret;
				// A new array is built on each call, so a caller can alter the result without
				// affecting later calls; the order matches the constructor parameters.
				ret = new string[] {"PKID", "UserID", "ServiceID", "ChargeMode", "ChargeType", "ChargeCurrency", "Amount", "Balance", "State", "Message", "Remark", "ChargeDateTime"};
				return ret;
			}
		}
		#endregion		//Table Columns
		#region IEditableObject Members
		#region Events
				[NonSerialized] private CancelAddNewEventHandler onCancelAddNew;
	public event CancelAddNewEventHandler CancelAddNew
	{
		add { onCancelAddNew += value; }
		remove { onCancelAddNew -= value; }
	}

	/// <summary>
	/// Represents the method for handling the CancelAddNew event.
	/// </summary>
	public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	#endregion
	
		#region OnCancelAddNew
		/// <summary>
		/// Raises CancelAddNew with empty arguments unless entity events are suppressed.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.onCancelAddNew;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
	
		#region BeginEdit
		/// <summary>
		/// A second BeginEdit during an open edit is ignored, so the backup always holds the values
		/// from the first call.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as ChargeHistoryEntityData;
				inTxn = true;
			}
		}
		#endregion
		
		#region CancelEdit
		/// <summary>
		/// Outside an edit this does nothing; only the values are rolled back, and EntityState
		/// keeps whatever the setters set during the edit.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				this.entityData = this.backupData; 
				backupData = null;				
				inTxn = false;

				// A row that binding had just added is also taken out of its owning list when the
				// edit is cancelled.
				if (this.bindingIsNew)
				{	
					if (this.parentCollection != null)
					{
						parentCollection.Remove((ChargeHistory)this);
					}			
				}	
			}
		}
		#endregion

		#region EndEdit
		/// <summary>
		/// Discards the backup and, if the entity is dirty, settles its state: a binding-new row
		/// becomes Added, and an Unchanged row becomes Changed.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				backupData = null;

				if (this.IsDirty)
				{						
					// if it is marked as a new row, keep it that state until it is 
					// actually updated to the database, otherwise its state will get lost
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
				// Cleared even when nothing changed, so a clean new row stops counting as
				// binding-new once its edit is ended.
				this.bindingIsNew = false;			
				this.inTxn = false;
			}
		}		
		#endregion
		#endregion		//IEditableObject
		
		#region Parent Collection
		/// <summary>
		/// Gets the parent collection property.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}	
			set
			{
				// The as cast turns a value of any other type into null, detaching the entity
				// instead of throwing.
				this.parentCollection = value as TList<ChargeHistory>;
			}
		}
		#endregion		//Parent Collection
		
		#region OnEntityChanged
		/// <summary>
		/// The owning list is told about a change only outside a binding edit and only while events
		/// are not suppressed.
		/// </summary>
		private void OnEntityChanged()
		{	
			if (!SuppressEntityEvents)
			{
				if (!this.inTxn)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.EntityChanged(this as ChargeHistory);
					}
				}
			}
		}
		#endregion
		
		#region CancelAllChanges()
		/// <summary>
		/// Cancels All Entity Changes made since the last AcceptChanges() call.
		/// </summary>
		/// <remarks>This method restores the values cached by the last AcceptChanges() call.</remarks>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit runs first so an open binding edit is closed; the values it restored are
			// then replaced by a copy of the last accepted snapshot, if one has been taken.
			if (this._originalData != null)
			{
				entityData = null;
				// A clone is stored instead of the snapshot itself, so later setter calls leave
				// _originalData intact and CancelChanges can be repeated; no events fire and
				// EntityState is not changed here.
				entityData = this._originalData.Clone() as ChargeHistoryEntityData;
			}
		}
		#endregion
		
		#region AcceptChanges

		/// <summary>
		/// Commits all the changes made to this entity and it's full object graph.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base-class bookkeeping runs first; the current values are then copied into a
			// fresh snapshot.
			base.AcceptChanges();
			
			// Clear out the original
			this._originalData = null;

			// Cloning keeps the snapshot independent of later edits. For example, after
			// AcceptChanges with Amount 10 and a later Amount of 12, the snapshot still holds 10.
			this._originalData = this.entityData.Clone() as ChargeHistoryEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Determines whether the specific Column value has been modified.
		/// </summary>
		/// <param name="column">The Column enumeration value.</param>
		/// <returns>
		/// 	<c>true</c> if changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(ChargeHistoryColumn column)
		{
			// Compares one column with the AcceptChanges snapshot. Continuing the example, Amount
			// gives true and UserID false; strings compare by contents.
			switch (column)
			{
				case ChargeHistoryColumn.PKID:
					return this.entityData.PKID != _originalData.PKID;
				case ChargeHistoryColumn.UserID:
					return this.entityData.UserID != _originalData.UserID;
				case ChargeHistoryColumn.ServiceID:
					return this.entityData.ServiceID != _originalData.ServiceID;
				case ChargeHistoryColumn.ChargeMode:
					return this.entityData.ChargeMode != _originalData.ChargeMode;
				case ChargeHistoryColumn.ChargeType:
					return this.entityData.ChargeType != _originalData.ChargeType;
				case ChargeHistoryColumn.ChargeCurrency:
					return this.entityData.ChargeCurrency != _originalData.ChargeCurrency;
				case ChargeHistoryColumn.Amount:
					return this.entityData.Amount != _originalData.Amount;
				case ChargeHistoryColumn.Balance:
					return this.entityData.Balance != _originalData.Balance;
				case ChargeHistoryColumn.State:
					return this.entityData.State != _originalData.State;
				case ChargeHistoryColumn.Message:
					return this.entityData.Message != _originalData.Message;
				case ChargeHistoryColumn.Remark:
					return this.entityData.Remark != _originalData.Remark;
				case ChargeHistoryColumn.ChargeDateTime:
					return this.entityData.ChargeDateTime != _originalData.ChargeDateTime;
				// An enum value with no matching case reports no change.
				default:
					return false;
			}//end switch
		}//end IsPropertyChanged
		#endregion
		
		#region HasDataChanged()
		/// <summary>
		/// Determines whether any of the data has changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the data changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			// The || chain stops comparing once one column differs; OriginalPKID is not part of
			// the check.
			bool result = false;			
			result = result || this.entityData.PKID != _originalData.PKID;
			result = result || this.entityData.UserID != _originalData.UserID;
			result = result || this.entityData.ServiceID != _originalData.ServiceID;
			result = result || this.entityData.ChargeMode != _originalData.ChargeMode;
			result = result || this.entityData.ChargeType != _originalData.ChargeType;
			result = result || this.entityData.ChargeCurrency != _originalData.ChargeCurrency;
			result = result || this.entityData.Amount != _originalData.Amount;
			result = result || this.entityData.Balance != _originalData.Balance;
			result = result || this.entityData.State != _originalData.State;
			result = result || this.entityData.Message != _originalData.Message;
			result = result || this.entityData.Remark != _originalData.Remark;
			result = result || this.entityData.ChargeDateTime != _originalData.ChargeDateTime;

			return result;
		}
		#endregion

		#region Copy
		/// <summary>
		/// Returns a Copy of this instance
		/// </summary>
		public virtual ChargeHistory Copy()
		{
			// The copy is filled through its setters, including OriginalPKID, and AcceptChanges
			// then makes its current values its original snapshot; the parent collection, event
			// subscribers and cached tracking key are not carried over.
			ChargeHistory copy = new ChargeHistory();
			copy.PKID = this.PKID;
			copy.OriginalPKID = this.OriginalPKID;			
			copy.UserID = this.UserID;
			copy.ServiceID = this.ServiceID;
			copy.ChargeMode = this.ChargeMode;
			copy.ChargeType = this.ChargeType;
			copy.ChargeCurrency = this.ChargeCurrency;
			copy.Amount = this.Amount;
			copy.Balance = this.Balance;
			copy.State = this.State;
			copy.Message = this.Message;
			copy.Remark = this.Remark;
			copy.ChargeDateTime = this.ChargeDateTime;
			copy.AcceptChanges();
			return copy;
		}
		
		public object Clone()
		{
			// Returns the same result as Copy, typed as object for ICloneable.
			return this.Copy();
		}
		
		public static object MakeCopyOf(object x)
		{
			// A null argument fails the is test, so null also ends in NotSupportedException.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Gets a Typed Copy of this instance
		/// </summary>
		public virtual ChargeHistory DeepCopy()
		{
			// The copy is left to EntityHelper.Clone rather than built field by field as in Copy.
			return EntityHelper.Clone<ChargeHistory>(this as ChargeHistory);
		}	
		#endregion Copy
		
		#region Equals

		/// <summary>
		/// Gets whether the current instance is equal to the specified <see cref="ChargeHistoryBase"/>.
		/// </summary>
		/// <param name="toObject">The object to compare to.</param>
		/// <returns>True if equal.</returns>
		public virtual bool Equals(ChargeHistoryBase toObject)
		{
			// A null argument is unequal; otherwise the static column-by-column comparison
			// decides.
			if (toObject == null)
			{
				return false;
			}
			return Equals(this, toObject);
		}
				
		/// <summary>
		///  Gets whether the two <see cref="ChargeHistoryBase"/> instances are equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="ChargeHistoryBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="ChargeHistoryBase"/> to compare.</param>
		public static bool Equals(ChargeHistoryBase Object1, ChargeHistoryBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
			{
                return true;
			}
			
			// one or the other is null, but not both
			if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}
	
			// Every column is checked even after a mismatch; OriginalPKID, EntityState and the
			// parent collection play no part.
			bool equal = true;
            
						
			if (Object1.PKID != Object2.PKID)
			{
				equal = false;
			}
						
			if (Object1.UserID != Object2.UserID)
			{
				equal = false;
			}
						
			if (Object1.ServiceID != Object2.ServiceID)
			{
				equal = false;
			}
						
			if (Object1.ChargeMode != Object2.ChargeMode)
			{
				equal = false;
			}
						
			if (Object1.ChargeType != Object2.ChargeType)
			{
				equal = false;
			}
						
			if (Object1.ChargeCurrency != Object2.ChargeCurrency)
			{
				equal = false;
			}
						
			if (Object1.Amount != Object2.Amount)
			{
				equal = false;
			}
						
			if (Object1.Balance != Object2.Balance)
			{
				equal = false;
			}
						
			if (Object1.State != Object2.State)
			{
				equal = false;
			}
						
			// Two null strings are equal, one null and one non-null are unequal, and otherwise the
			// contents are compared; Remark below follows the same rule.
			if (Object1.Message != null && Object2.Message != null)
			{
				if (Object1.Message != Object2.Message)
				{
					equal = false;
				}
			}
			else if ((Object1.Message == null) ^ (Object2.Message == null))
			{
				equal = false;
			}
					
			if (Object1.Remark != null && Object2.Remark != null)
			{
				if (Object1.Remark != Object2.Remark)
				{
					equal = false;
				}
			}
			else if ((Object1.Remark == null) ^ (Object2.Remark == null))
			{
				equal = false;
			}
						
			if (Object1.ChargeDateTime != Object2.ChargeDateTime)
			{
				equal = false;
			}
			
	
			return equal;
		}
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Design-time site for IComponent; it is only stored and returned.
		/// </summary>
		private ISite _site;
		
		/// <summary>
		/// Gets the design mode site object.
		/// </summary>
		[Browsable(false), XmlIgnore(), SoapIgnore()]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion
		
		#region IDisposable Members

		[NonSerialized] private EventHandler disposedHandler;

		/// <summary>
		/// Dispose Event handler
		/// </summary>
		public event EventHandler Disposed
		{
			add { disposedHandler += value; }
			remove { disposedHandler -= value; }
		}

		/// <summary>
		/// Clients must call Dispose() when finished with the object.
		/// </summary>
		public void Dispose()
		{
			// The parent-collection link is dropped before Disposed fires, so handlers see an
			// entity that is already detached.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose object
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false no event is raised.
			if (disposing)
			{
				// Notify subscribers
				EventHandler handler = this.disposedHandler;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region Entity Members
		/// <summary>
		/// Key object bound to this entity; it is created lazily by the getter and kept in step
		/// with PKID by the PKID setter.
		/// </summary>
		private ChargeHistoryKey _entityId;
		
		/// <summary>
		/// Property for the EntityId (primary key) for this entity. This is a required member of the IEntity interface.
		/// </summary>
		[XmlIgnore()]
		public ChargeHistoryKey EntityId
		{
			get
			{
				// On first access the key is built from the PKID at that moment and bound to this
				// entity.
				if (_entityId == null)
				{
					_entityId = new ChargeHistoryKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// Binding the assigned key to this entity makes its later PKID writes flow back
				// here; assigning null is allowed, and the next get then rebuilds the key from
				// PKID.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets the entity's unique tracking key.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the PKID at first access and then cached; a later PKID change
				// does not alter the tracking key. For example, PKID 0f8fad5b-... gives
				// "ChargeHistory|0f8fad5b-...".
				if (this.entityTrackingKey == null)
				{
					entityTrackingKey = new System.Text.StringBuilder("ChargeHistory|")
				.Append( this.PKID.ToString()).ToString(); 
				}
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so once set the key cannot be cleared to force a
				// rebuild.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion
		#region ToString Method
		/// <summary>
		/// Creates and returns a string representation of the current entity.
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			CultureInfo culture = CultureInfo.InvariantCulture;
			string delimiter = Environment.NewLine + "- ";
			StringBuilder results = new StringBuilder();
			// Invariant culture keeps numbers and dates the same on every machine; the runtime
			// type name ({13}) comes first, then one "- Name: value" line per column, and null
			// strings print as empty.
			results.AppendFormat(culture , "{13}" + delimiter + "PKID: {0}" + delimiter + "UserID: {1}" + delimiter + "ServiceID: {2}" + delimiter + "ChargeMode: {3}" + delimiter + "ChargeType: {4}" + delimiter + "ChargeCurrency: {5}" + delimiter + "Amount: {6}" + delimiter + "Balance: {7}" + delimiter + "State: {8}" + delimiter + "Message: {9}" + delimiter + "Remark: {10}" + delimiter + "ChargeDateTime: {11}{12}", this.PKID, this.UserID, this.ServiceID, this.ChargeMode, this.ChargeType, this.ChargeCurrency, this.Amount, this.Balance, this.State, this.Message == null ? string.Empty : this.Message.ToString(), this.Remark == null ? string.Empty : this.Remark.ToString(), this.ChargeDateTime, Environment.NewLine, this.GetType());
			return results.ToString();
		}
			#endregion
		#region Validation
		/// <summary>
		/// These length limits match the sizes in the DataObjectField attributes on Message and
		/// Remark; the setters themselves accept longer strings.
		/// </summary>
		protected override void AddValidationRules()
		{
			// attach a custom validation rule to this property
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Message", 2000));
			// attach a custom validation rule to this property
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Remark", 1000));
		}
		#endregion
		
		#region ChargeHistoryEntityData class
		/// <summary>
		/// To be used internally only.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ChargeHistoryEntityData : ICloneable
		{
			/// <summary>
			/// Field-by-field copy into a new object, used by BeginEdit, AcceptChanges and
			/// CancelChanges; string fields share the same immutable instances.
			/// </summary>
			public object Clone()
			{
				ChargeHistoryEntityData copy = new ChargeHistoryEntityData();
				copy.PKID = this.PKID;
				copy.OriginalPKID = this.OriginalPKID;
				copy.UserID = this.UserID;
				copy.ServiceID = this.ServiceID;
				copy.ChargeMode = this.ChargeMode;
				copy.ChargeType = this.ChargeType;
				copy.ChargeCurrency = this.ChargeCurrency;
				copy.Amount = this.Amount;
				copy.Balance = this.Balance;
				copy.State = this.State;
				copy.Message = this.Message;
				copy.Remark = this.Remark;
				copy.ChargeDateTime = this.ChargeDateTime;
				return copy;
			}

			/// <summary>
			/// PKID and OriginalPKID have no initializer, so both start as Guid.Empty.
			/// </summary>
			public System.Guid PKID;
			public System.Guid OriginalPKID;
			public System.Int32 UserID = (int)0;
			public System.Int32 ServiceID = (int)0;
			public System.Byte ChargeMode = (byte)(byte)0;
			public System.Byte ChargeType = (byte)(byte)0;
			public System.Byte ChargeCurrency = (byte)(byte)0;
			public System.Decimal Amount = System.Decimal.Zero;
			public System.Decimal Balance = System.Decimal.Zero;
			public System.Byte State = (byte)(byte)0;
			public System.String Message;
			public System.String Remark;
			public System.DateTime ChargeDateTime = DateTime.MinValue;
		}//End class ChargeHistoryEntityData
		#endregion
	}//End Class
	
	
	#region ChargeHistoryComparer
	/// <summary>
	/// Compares <see cref="ChargeHistory"/> entities by a selected column.
	/// </summary>
	public class ChargeHistoryComparer : System.Collections.Generic.IComparer<ChargeHistory>
	{
		#region Private Instance Field(s)
		
		/// <summary>
		/// With the parameterless constructor this stays default(ChargeHistoryColumn) until
		/// WhichComparison is set.
		/// </summary>
		private ChargeHistoryColumn whichComparison;
		#endregion Private Instance Field(s)
				
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryComparer"/> class.
		/// </summary>
		public ChargeHistoryComparer()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryComparer"/> class.
		/// </summary>
		public ChargeHistoryComparer(ChargeHistoryColumn column)
		{
			this.whichComparison = column;
		}
		#endregion Constructors
				
		#region IComparer<ChargeHistory> Members
		
		/// <summary>
		/// Equality here means equal in the selected column only, so two different records with the
		/// same Amount count as equal when sorting by Amount.
		/// </summary>
		public bool Equals(ChargeHistory a, ChargeHistory b)
    	{
    		return Compare(a, b) == 0;
    	}

		public int GetHashCode(ChargeHistory entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares the two specified values.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		public int Compare(ChargeHistory a, ChargeHistory b)
		{
			// A new property comparer is made on each call from the enum member's name, for
			// example ChargeHistoryColumn.Amount becomes "Amount".
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		#endregion

		#region Property(s)
		/// <summary>
		/// Compare reads this on every call, so changing it redirects all later comparisons made by
		/// the same comparer.
		/// </summary>
		public ChargeHistoryColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		#endregion Property(s)
	} // End Comparer Class
	#endregion
}
