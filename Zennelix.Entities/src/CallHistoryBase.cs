using System;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is the base class for the CallHistory and CallHistoryKey classes that is  
	/// represents a entity row in the 'CallHistory' table.<br/>    
	/// </summary>
	/// <remarks>
	/// [This class implements IEditableObject. When Begin-, Cancel-, EndEdit is called the EntityCollectionChanged event is raised with the underlying list.] <br />
	/// [This class implements IDisposable, IComponent.] <br />
	/// </remarks>
	/// <seealso cref="CallHistory"/>
	/// <seealso cref="CallHistoryKey"/>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class CallHistoryBase : EntityBase, IEntityId<CallHistoryKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Data Properties

		/// <summary>
		/// Occurs when a column value is changing for this entity.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CallHistoryEventHandler ColumnChanging;	
	
		/// <summary>
		/// Occurs when a column value has changed for this entity.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CallHistoryEventHandler ColumnChanged;
	
		/// <summary>
		/// Internal entity data which are representing the column values for this business entity instance.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class CallHistoryEntityData : System.ICloneable
		{	
			/// <summary>
			/// Initializes a new instance of the CallHistoryEntityData class.
			/// </summary>
			public CallHistoryEntityData()
			{}
						
			///<summary>
			/// Create and returns a copy of this object.
			///</summary>
			public object Clone()
			{
				// Every column is copied; strings are shared, which is harmless because strings
				// are immutable.
				CallHistoryEntityData _tmp = new CallHistoryEntityData();
			
				_tmp.PKID = this.PKID;
				_tmp.UserID = this.UserID;
				_tmp.UserPhoneNumber = this.UserPhoneNumber;
				_tmp.ServiceID = this.ServiceID;
				_tmp.ServicePhoneNumber = this.ServicePhoneNumber;
				_tmp.SequenceNumber = this.SequenceNumber;
				_tmp.Price = this.Price;
				_tmp.Remark = this.Remark;
				_tmp.StartTime = this.StartTime;
				_tmp.EndTime = this.EndTime;
				_tmp.Status = this.Status;
				_tmp.Cause = this.Cause;
				_tmp.CreateTime = this.CreateTime;
				
				return _tmp;
			}
			
			#region Variable Declarations
			public System.Int32 PKID; 
			
			/// <summary>
			/// 用户ID
			/// </summary>
			public System.Int32 UserID; 
			
			/// <summary>
			/// 主叫电话
			/// </summary>
			public System.String UserPhoneNumber = string.Empty; 
			
			/// <summary>
			/// 服务ID
			/// </summary>
			public System.Int32 ServiceID; 
			
			/// <summary>
			/// Quadavex创建的号码
			/// </summary>
			public System.String ServicePhoneNumber = string.Empty; 
			
			/// <summary>
			/// 呼叫号码（主叫和被叫是一样的）
			/// </summary>
			public System.String SequenceNumber; 
			
			/// <summary>
			/// 实际付费
			/// </summary>
			public System.Decimal Price; 
			
			/// <summary>
			/// 备注
			/// </summary>
			public System.String Remark; 
			
			/// <summary>
			/// DateTime.MinValue marks a start time that was never set.
			/// </summary>
			public System.DateTime StartTime = DateTime.MinValue; 
			
			/// <summary>
			/// Null means the call has no end time yet; the column is nullable.
			/// </summary>
			public System.DateTime? EndTime = null; 
			
			/// <summary>
			/// 1 等待处理, 2 呼叫成功,3 呼叫失败,4 第一方接通
			/// </summary>
			public System.Byte Status; 
			
			/// <summary>
			/// 失败原因
			/// </summary>
			public System.String Cause; 
			
			/// <summary>
			/// DateTime.MinValue marks a creation time that was never set.
			/// </summary>
			public System.DateTime CreateTime = DateTime.MinValue; 
		
			#endregion
		}
		/// <summary>
		/// Live column values; swapped wholesale by CancelEdit and CancelChanges, so readers must
		/// always go through this field rather than hold a reference to it.
		/// </summary>
		private CallHistoryEntityData entityData;
		/// <summary>
		/// Baseline from the last AcceptChanges; null until then.
		/// </summary>
		private CallHistoryEntityData _originalData;
		/// <summary>
		/// Snapshot held only between BeginEdit and EndEdit or CancelEdit.
		/// </summary>
		private CallHistoryEntityData backupData;
		#endregion
	
		
		#region Delegates and Events

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Cached tracking key; see EntityTrackingKey.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit.
		/// </summary>
		private bool inTxn;
		
		#region Parent Property
	
		/// <summary>
		/// The collection that holds this entity.
		/// </summary>
		[NonSerialized]
		private TList<CallHistory> parentCollection;
		
		#endregion
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryBase"/> class.
		/// </summary>
		public CallHistoryBase()
		{
			// A new entity starts with empty strings for the required phone numbers and nulls for
			// the optional text columns.
			this.entityData = new CallHistoryEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryBase"/> class.
		/// </summary>
		/// <param name="callHistoryUserID">用户ID Member of the CallHistoryUserID property.</param>
		/// <param name="callHistoryUserPhoneNumber">主叫电话. Member of the CallHistoryUserPhoneNumber property.</param>
		/// <param name="callHistoryServiceID">服务ID Member of the CallHistoryServiceID property.</param>
		/// <param name="callHistoryServicePhoneNumber">Quadavex创建的号码. Member of the CallHistoryServicePhoneNumber property.</param>
		/// <param name="callHistorySequenceNumber">呼叫号码（主叫和被叫是一样的）. Member of the CallHistorySequenceNumber property.</param>
		/// <param name="callHistoryPrice">实际付费. Member of the CallHistoryPrice property.</param>
		/// <param name="callHistoryRemark">备注. Member of the CallHistoryRemark property.</param>
		/// <param name="callHistoryStartTime">. Member of the CallHistoryStartTime property.</param>
		/// <param name="callHistoryEndTime">. Member of the CallHistoryEndTime property.</param>
		/// <param name="callHistoryStatus">1 等待处理, 2 呼叫成功,3 呼叫失败,4 第一方接通. Member of the CallHistoryStatus property.</param>
		/// <param name="callHistoryCause">失败原因. Member of the CallHistoryCause property.</param>
		/// <param name="callHistoryCreateTime">. Member of the CallHistoryCreateTime property.</param>
		public CallHistoryBase(System.Int32 callHistoryUserID, System.String callHistoryUserPhoneNumber, System.Int32 callHistoryServiceID, System.String callHistoryServicePhoneNumber, System.String callHistorySequenceNumber, System.Decimal callHistoryPrice, System.String callHistoryRemark, System.DateTime callHistoryStartTime, System.DateTime? callHistoryEndTime, System.Byte callHistoryStatus, System.String callHistoryCause, System.DateTime callHistoryCreateTime)
		{
			this.entityData = new CallHistoryEntityData();
			this.backupData = null;

			// Assigned through the properties, so each value that differs from the default raises
			// change events and may move EntityState from Unchanged to Changed.
			this.UserID = callHistoryUserID;
			this.UserPhoneNumber = callHistoryUserPhoneNumber;
			this.ServiceID = callHistoryServiceID;
			this.ServicePhoneNumber = callHistoryServicePhoneNumber;
			this.SequenceNumber = callHistorySequenceNumber;
			this.Price = callHistoryPrice;
			this.Remark = callHistoryRemark;
			this.StartTime = callHistoryStartTime;
			this.EndTime = callHistoryEndTime;
			this.Status = callHistoryStatus;
			this.Cause = callHistoryCause;
			this.CreateTime = callHistoryCreateTime;
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="CallHistory"/> class.
		/// with initial values.
		/// </summary>
		/// <param name="callHistoryUserID">用户ID.</param>
		/// <param name="callHistoryUserPhoneNumber">主叫电话.</param>
		/// <param name="callHistoryServiceID">服务ID.</param>
		/// <param name="callHistoryServicePhoneNumber">Quadavex创建的号码.</param>
		/// <param name="callHistorySequenceNumber">呼叫号码（主叫和被叫是一样的).</param>
		/// <param name="callHistoryPrice">实际付费.</param>
		/// <param name="callHistoryRemark">备注.</param>
		/// <param name="callHistoryStartTime">.</param>
		/// <param name="callHistoryEndTime">.</param>
		/// <param name="callHistoryStatus">1 等待处理, 2 呼叫成功,3 呼叫失败,4 第一方接通.</param>
		/// <param name="callHistoryCause">失败原因.</param>
		/// <param name="callHistoryCreateTime">.</param>
		public static CallHistory CreateCallHistory(System.Int32 callHistoryUserID, System.String callHistoryUserPhoneNumber, System.Int32 callHistoryServiceID, System.String callHistoryServicePhoneNumber, System.String callHistorySequenceNumber, System.Decimal callHistoryPrice, System.String callHistoryRemark, System.DateTime callHistoryStartTime, System.DateTime? callHistoryEndTime, System.Byte callHistoryStatus, System.String callHistoryCause, System.DateTime callHistoryCreateTime)
		{
			// Built from the concrete subclass so the factory returns a CallHistory rather than
			// the abstract base.
			CallHistory newObject = new CallHistory();
			
			newObject.UserID = callHistoryUserID;
			newObject.UserPhoneNumber = callHistoryUserPhoneNumber;
			newObject.ServiceID = callHistoryServiceID;
			newObject.ServicePhoneNumber = callHistoryServicePhoneNumber;
			newObject.SequenceNumber = callHistorySequenceNumber;
			newObject.Price = callHistoryPrice;
			newObject.Remark = callHistoryRemark;
			newObject.StartTime = callHistoryStartTime;
			newObject.EndTime = callHistoryEndTime;
			newObject.Status = callHistoryStatus;
			newObject.Cause = callHistoryCause;
			newObject.CreateTime = callHistoryCreateTime;
			return newObject;
		}
		#endregion
		
		#region Events Triggers
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the CallHistoryColumn enumeration values.</param>
		public void OnColumnChanging(CallHistoryColumn column)
		{
			// Passing null leaves the event's Value empty.
			this.OnColumnChanging(column, null);	
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the CallHistoryColumn enumeration values.</param>
		public void OnColumnChanged(CallHistoryColumn column)
		{
			this.OnColumnChanged(column, null);	
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the CallHistoryColumn enumeration values.</param>
		/// <param name="value">An Object that specifies the value.</param>
		public void OnColumnChanging(CallHistoryColumn column, Object value)
		{
			// Once a tracked, already stored entity is about to change and the manager is not set
			// to track changed entities, it is dropped from tracking so later lookups by its key
			// do not hand back the modified instance as if it were still clean.
			if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{	
				// Added entities are exempt because they were never loaded through the tracker in
				// a clean state.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
				
			// With events suppressed, neither column handlers nor the parent collection are told
			// of the change; EntityState is still updated by the setter.
			if ( !SuppressEntityEvents )
			{
				CallHistoryEventHandler handler = this.ColumnChanging;
				if ( handler != null )
				{
					handler(this, new CallHistoryEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the CallHistoryColumn enumeration values.</param>
		/// <param name="value">An Object that specifies the value.</param>
		public void OnColumnChanged(CallHistoryColumn column, Object value)
		{
			if ( !SuppressEntityEvents )
			{
				CallHistoryEventHandler handler = this.ColumnChanged;
				if ( handler != null )
				{
					handler(this, new CallHistoryEventArgs(column, value));
				}
				
				// The parent collection hears of the change only after ColumnChanged handlers have
				// run.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region Properties 
		#region PKID
		/// <value>This type is 'int'.</value>
		[DataObjectField(true, true, false)]
		[Bindable(true)]
		[ReadOnly(false)]
		[Description(@"")]
		public virtual System.Int32 PKID
		{
			get
			{
				return this.entityData.PKID;
			}
			set
			{
				// Setting the same value is a no-op: no events fire and EntityState is unchanged.
				if (this.entityData.PKID == value)
				{
					return;
				}
				
				// ColumnChanging carries the old value and ColumnChanged the new one.
				this.OnColumnChanging(CallHistoryColumn.PKID, this.entityData.PKID);
				this.entityData.PKID = value;
				// The key object mirrors PKID, so changing the id here keeps EntityId in step; the
				// tracking key, once built, is not rebuilt.
				this.EntityId.PKID = value;
				// Only Unchanged moves to Changed; Added stays Added so a new row is still
				// inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.PKID, this.entityData.PKID);
				this.OnPropertyChanged("PKID");
			}
		}
		#endregion
		#region UserID
		/// <summary>
		/// 用户ID	
		/// </summary>
		/// <value>This type is 'int'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"用户ID")]
		public virtual System.Int32 UserID
		{
			get
			{
				return this.entityData.UserID;
			}
			set
			{
				if (this.entityData.UserID == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.UserID, this.entityData.UserID);
				this.entityData.UserID = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.UserID, this.entityData.UserID);
				this.OnPropertyChanged("UserID");
			}
		}
		#endregion
		#region UserPhoneNumber
		/// <summary>
		/// 主叫电话	
		/// </summary>
		/// <value>This type is 'varchar'.</value>
		[DataObjectField(false, false, false, 20)]
		[Bindable(true)]
		[Description(@"主叫电话")]
		public virtual System.String UserPhoneNumber
		{
			get
			{
				return this.entityData.UserPhoneNumber;
			}
			set
			{
				// Ordinal string comparison; null and an empty string are different values here.
				if (this.entityData.UserPhoneNumber == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.UserPhoneNumber, this.entityData.UserPhoneNumber);
				this.entityData.UserPhoneNumber = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.UserPhoneNumber, this.entityData.UserPhoneNumber);
				this.OnPropertyChanged("UserPhoneNumber");
			}
		}
		#endregion
		#region ServiceID
		/// <summary>
		/// 服务ID	
		/// </summary>
		/// <value>This type is 'int'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"服务ID")]
		public virtual System.Int32 ServiceID
		{
			get
			{
				return this.entityData.ServiceID;
			}
			set
			{
				if (this.entityData.ServiceID == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.ServiceID, this.entityData.ServiceID);
				this.entityData.ServiceID = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.ServiceID, this.entityData.ServiceID);
				this.OnPropertyChanged("ServiceID");
			}
		}
		#endregion
		#region ServicePhoneNumber
		/// <summary>
		/// Quadavex创建的号码	
		/// </summary>
		/// <value>This type is 'varchar'.</value>
		[DataObjectField(false, false, false, 20)]
		[Bindable(true)]
		[Description(@"Quadavex创建的号码")]
		public virtual System.String ServicePhoneNumber
		{
			get
			{
				return this.entityData.ServicePhoneNumber;
			}
			set
			{
				if (this.entityData.ServicePhoneNumber == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.ServicePhoneNumber, this.entityData.ServicePhoneNumber);
				this.entityData.ServicePhoneNumber = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.ServicePhoneNumber, this.entityData.ServicePhoneNumber);
				this.OnPropertyChanged("ServicePhoneNumber");
			}
		}
		#endregion
		#region SequenceNumber
		/// <summary>
		/// 呼叫号码（主叫和被叫是一样的）	
		/// </summary>
		/// <value>This type is 'varchar'.</value>
		[DataObjectField(false, false, true, 50)]
		[Bindable(true)]
		[Description(@"呼叫号码（主叫和被叫是一样的）")]
		public virtual System.String SequenceNumber
		{
			get
			{
				return this.entityData.SequenceNumber;
			}
			set
			{
				if (this.entityData.SequenceNumber == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.SequenceNumber, this.entityData.SequenceNumber);
				this.entityData.SequenceNumber = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.SequenceNumber, this.entityData.SequenceNumber);
				this.OnPropertyChanged("SequenceNumber");
			}
		}
		#endregion
		#region Price
		/// <summary>
		/// 实际付费	
		/// </summary>
		/// <value>This type is 'decimal'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"实际付费")]
		public virtual System.Decimal Price
		{
			get
			{
				return this.entityData.Price;
			}
			set
			{
				if (this.entityData.Price == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.Price, this.entityData.Price);
				this.entityData.Price = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.Price, this.entityData.Price);
				this.OnPropertyChanged("Price");
			}
		}
		#endregion
		#region Remark
		/// <summary>
		/// 备注	
		/// </summary>
		/// <value>This type is 'varchar'.</value>
		[DataObjectField(false, false, true, 500)]
		[Bindable(true)]
		[Description(@"备注")]
		public virtual System.String Remark
		{
			get
			{
				return this.entityData.Remark;
			}
			set
			{
				if (this.entityData.Remark == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.Remark, this.entityData.Remark);
				this.entityData.Remark = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.Remark, this.entityData.Remark);
				this.OnPropertyChanged("Remark");
			}
		}
		#endregion
		#region StartTime
		/// <value>This type is 'datetime'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"")]
		public virtual System.DateTime StartTime
		{
			get
			{
				return this.entityData.StartTime;
			}
			set
			{
				if (this.entityData.StartTime == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.StartTime, this.entityData.StartTime);
				this.entityData.StartTime = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.StartTime, this.entityData.StartTime);
				this.OnPropertyChanged("StartTime");
			}
		}
		#endregion
		#region EndTime
		/// <value>This type is 'datetime'.</value>
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description(@"")]
		public virtual System.DateTime? EndTime
		{
			get
			{
				return this.entityData.EndTime;
			}
			set
			{
				// Nullable comparison: null equals null, and null never equals a set time.
				if (this.entityData.EndTime == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.EndTime, this.entityData.EndTime);
				this.entityData.EndTime = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.EndTime, this.entityData.EndTime);
				this.OnPropertyChanged("EndTime");
			}
		}
		#endregion
		#region Status
		/// <summary>
		/// 1 等待处理, 2 呼叫成功,3 呼叫失败,4 第一方接通	
		/// </summary>
		/// <value>This type is 'tinyint'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"1 等待处理, 2 呼叫成功,3 呼叫失败,4 第一方接通")]
		public virtual System.Byte Status
		{
			get
			{
				return this.entityData.Status;
			}
			set
			{
				if (this.entityData.Status == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.Status, this.entityData.Status);
				this.entityData.Status = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.Status, this.entityData.Status);
				this.OnPropertyChanged("Status");
			}
		}
		#endregion
		#region Cause
		/// <summary>
		/// 失败原因	
		/// </summary>
		/// <value>This type is 'varchar'.</value>
		[DataObjectField(false, false, true, 50)]
		[Bindable(true)]
		[Description(@"失败原因")]
		public virtual System.String Cause
		{
			get
			{
				return this.entityData.Cause;
			}
			set
			{
				if (this.entityData.Cause == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.Cause, this.entityData.Cause);
				this.entityData.Cause = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.Cause, this.entityData.Cause);
				this.OnPropertyChanged("Cause");
			}
		}
		#endregion
		#region CreateTime
		/// <value>This type is 'datetime'.</value>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description(@"")]
		public virtual System.DateTime CreateTime
		{
			get
			{
				return this.entityData.CreateTime;
			}
			set
			{
				if (this.entityData.CreateTime == value)
				{
					return;
				}
				
				this.OnColumnChanging(CallHistoryColumn.CreateTime, this.entityData.CreateTime);
				this.entityData.CreateTime = value;
				if (this.EntityState == EntityState.Unchanged) 
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(CallHistoryColumn.CreateTime, this.entityData.CreateTime);
				this.OnPropertyChanged("CreateTime");
			}
		}
		#endregion
		
		#region Helper Methods
		/// <summary>
		/// Returns the name of the DataSource object that this object maps to (i.e. a view, table, or SQL statement).
		/// </summary>
		/// <value>A string containing the schema qualified name of the datasource object.</value>
		[XmlIgnoreAttribute()]
		[Browsable(false)]
		public override string EntityTableName
		{
			get
			{
				return "CallHistory";
			}
		}

		/// <summary>
		/// Returns an array of strings that represents the column names of they datasource.
		/// </summary>
		/// <remarks>The columns aren't necessarily in the same order as their table counterparts.</remarks>
		/// <value>An array of strings that represents the column names of they datasource.</value>
		[XmlIgnoreAttribute()]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// A new array on every read, so callers may alter it without affecting the entity.
				return (new string[]{
										"PKID"
										,"UserID"
										,"UserPhoneNumber"
										,"ServiceID"
										,"ServicePhoneNumber"
										,"SequenceNumber"
										,"Price"
										,"Remark"
										,"StartTime"
										,"EndTime"
										,"Status"
										,"Cause"
										,"CreateTime"});
			}
		}
		#endregion
		#endregion
		
		#region Method Used To Support Databinding of Collection
		#region IEditableObject interface implementation

		/// <summary>
		/// Occurs before the current business entity is canceled.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CallHistoryBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Triggers the CancelAddNew Event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				// The handler is copied to a local so an unsubscribe between the check and the
				// call cannot cause a null call.
				CallHistoryBase.CancelAddNewEventHandler cancelNew = CancelAddNew;
				if (cancelNew != null) 
				{
					cancelNew(this, EventArgs.Empty);
				}
			}
		}

		
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot; nested BeginEdit calls keep it, so
				// CancelEdit always returns to the state from before the outermost edit.
				this.backupData = this.entityData.Clone() as CallHistoryEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{			
				// Restoring swaps in the snapshot taken by BeginEdit, so every field edited since
				// then reverts at once without raising column or property change events.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// bindingIsNew marks a row the binding list added but never committed; cancelling
				// it takes the row back out of its collection so the grid does not keep an empty
				// row.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove(this as CallHistory);
				}
			}
		}	
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// An edit that changed nothing leaves EntityState untouched, so a row that is
				// opened and closed in a grid is not marked for saving.
				if (this.IsDirty)
				{
					// A row added through data binding becomes Added only when its first edit is
					// committed; until then it is not counted as a pending insert.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;					
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{ 					
						this.EntityState = EntityState.Changed; 
					}
				}
				// Cleared even when nothing changed, so a committed but untouched new row is then
				// treated as an existing row and a later CancelEdit will not remove it.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the collection that holds this entity.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			set
			{
				// Anything that is not a TList of CallHistory is stored as null, which turns off
				// collection notifications and removal on cancel.
				this.parentCollection = value as TList<CallHistory>;
			}
			get
			{
				return this.parentCollection;
			}
		}
		
		/// <summary>
		/// Calls the OnEntityChanged method of the parent collection.
		/// </summary>
		private void OnEntityChanged()
		{
			// While an edit is open, collection change notifications are held back so the list
			// does not react to every keystroke; EndEdit clears inTxn and later changes notify
			// again.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as CallHistory);
			}
		}
		#endregion
		#endregion		
		
		#region Shared Methods

		/// <summary>
		/// Sets the specified instance as the original instance.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class settles EntityState first; the snapshot taken next becomes the
			// baseline for IsPropertyChanged, HasDataChanged and CancelChanges.
			base.AcceptChanges();
			this._originalData = null;
			// A clone, not a reference, so later edits to entityData do not alter the baseline.
			this._originalData = entityData.Clone() as CallHistoryEntityData;
		}
		
		/// <summary>
		/// Copies this instance, and sets the original object as a new instance.
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();
			// Reverts to the snapshot from the last AcceptChanges, so it needs AcceptChanges to
			// have run at least once; an open binding edit is cancelled first so its backup does
			// not overwrite the restored values.
			if (this._originalData != null)
			{
				this.entityData = null;
				// Cloned again so that editing after the revert leaves the saved baseline intact for a
				// second CancelChanges.
				this.entityData = _originalData.Clone() as CallHistoryEntityData;
			}
		}
		
		/// <summary>
		/// Returns true if the eqivalent datafield has been changed.
		/// </summary>
		/// <returns>A <see cref="System.Boolean"/>.</returns>
		public bool IsPropertyChanged(CallHistoryColumn column)
		{
			// Compares against the snapshot from the last AcceptChanges, not against the data at
			// BeginEdit; an unknown column reports no change.
			switch( column )
			{
				case CallHistoryColumn.PKID:
					return !(this.entityData.PKID == this._originalData.PKID);
				case CallHistoryColumn.UserID:
					return !(this.entityData.UserID == this._originalData.UserID);
				case CallHistoryColumn.UserPhoneNumber:
					return !(this.entityData.UserPhoneNumber == this._originalData.UserPhoneNumber);
				case CallHistoryColumn.ServiceID:
					return !(this.entityData.ServiceID == this._originalData.ServiceID);
				case CallHistoryColumn.ServicePhoneNumber:
					return !(this.entityData.ServicePhoneNumber == this._originalData.ServicePhoneNumber);
				case CallHistoryColumn.SequenceNumber:
					return !(this.entityData.SequenceNumber == this._originalData.SequenceNumber);
				case CallHistoryColumn.Price:
					return !(this.entityData.Price == this._originalData.Price);
				case CallHistoryColumn.Remark:
					return !(this.entityData.Remark == this._originalData.Remark);
				case CallHistoryColumn.StartTime:
					return !(this.entityData.StartTime == this._originalData.StartTime);
				case CallHistoryColumn.EndTime:
					return !(this.entityData.EndTime == this._originalData.EndTime);
				case CallHistoryColumn.Status:
					return !(this.entityData.Status == this._originalData.Status);
				case CallHistoryColumn.Cause:
					return !(this.entityData.Cause == this._originalData.Cause);
				case CallHistoryColumn.CreateTime:
					return !(this.entityData.CreateTime == this._originalData.CreateTime);
				default:
					return false;
			}
		}
			
		/// <summary>
		/// Returns true if any of the datafields have been changed.
		/// </summary>
		/// <returns>A <see cref="System.Boolean"/>.</returns>
		public bool HasDataChanged()
		{
			// Each comparison short-circuits once a difference is found, so later columns are
			// skipped; like IsPropertyChanged it needs AcceptChanges to have run.
			bool result = false;
			result = result || !(this.entityData.PKID == this._originalData.PKID);
			result = result || !(this.entityData.UserID == this._originalData.UserID);
			result = result || !(this.entityData.UserPhoneNumber == this._originalData.UserPhoneNumber);
			result = result || !(this.entityData.ServiceID == this._originalData.ServiceID);
			result = result || !(this.entityData.ServicePhoneNumber == this._originalData.ServicePhoneNumber);
			result = result || !(this.entityData.SequenceNumber == this._originalData.SequenceNumber);
			result = result || !(this.entityData.Price == this._originalData.Price);
			result = result || !(this.entityData.Remark == this._originalData.Remark);
			result = result || !(this.entityData.StartTime == this._originalData.StartTime);
			result = result || !(this.entityData.EndTime == this._originalData.EndTime);
			result = result || !(this.entityData.Status == this._originalData.Status);
			result = result || !(this.entityData.Cause == this._originalData.Cause);
			result = result || !(this.entityData.CreateTime == this._originalData.CreateTime);
			return result;
		}
		
		/// <summary>
		/// Create and returns an editable copy of this <see cref="CallHistory"/> instance containing all property values.
		/// </summary>
		/// <returns>A new <see cref="CallHistory"/> instance.</returns>
		public virtual CallHistory Copy()
		{
			// Values are set through the properties on a fresh instance, so column and property
			// events fire on the copy, which has no handlers or parent yet.
			CallHistory _tmp = new CallHistory();
			
			_tmp.PKID = this.PKID;
			_tmp.UserID = this.UserID;
			_tmp.UserPhoneNumber = this.UserPhoneNumber;
			_tmp.ServiceID = this.ServiceID;
			_tmp.ServicePhoneNumber = this.ServicePhoneNumber;
			_tmp.SequenceNumber = this.SequenceNumber;
			_tmp.Price = this.Price;
			_tmp.Remark = this.Remark;
			_tmp.StartTime = this.StartTime;
			_tmp.EndTime = this.EndTime;
			_tmp.Status = this.Status;
			_tmp.Cause = this.Cause;
			_tmp.CreateTime = this.CreateTime;
			
			// Makes the copy's current values its baseline, so the copy starts with no pending
			// changes regardless of this instance's state.
			_tmp.AcceptChanges();
			
			return _tmp;
		}
		
		///<summary>
		/// Create and returns a new object with the same element values as
		/// this object.
		///</summary>
		public object Clone()
		{
			// ICloneable clone is the shallow field copy from Copy, not DeepCopy.
			return this.Copy();
		}
		
		
		
		///<summary>
	/// Returns a copy of the object with its Clone() method.
	///</summary>
	public static object MakeCopyOf(object x)
	{
		// Works for any object; those without ICloneable raise NotSupportedException instead of
		// returning null.
		if (x is ICloneable)
		{
			return ((ICloneable)x).Clone();
		}
		else
		{
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
	}
		
		///<summary>
		/// Create and returns a new <see cref="CallHistory"/> object that is a deep copy
		/// of this object.<br/>
		/// Returns a deep copy of this instance.
		/// Create and returns a new object with the same element values as
		/// this object.  Said another way, returns a deep copy of this object.
		///</summary>
		public virtual CallHistory DeepCopy()
		{
			// Delegates to the shared helper, so what counts as deep is decided there rather than
			// by the field list here.
			return EntityHelper.Clone<CallHistory>(this as CallHistory);
		}
		
		/// <summary>
		/// Evaluates object equality by performing a member by member comparison of this <see cref="CallHistory"/> instance.
		/// </summary>
		/// <param name="toObject">Object to compare to this instance.</param>
		/// <returns>True is objects are equal, false if not.</returns>
		public virtual bool Equals(CallHistoryBase toObject)
		{
			if(toObject == null)
			{
				return false;
			}
			
			// Member by member comparison, so two distinct entities with equal column values
			// compare equal.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Evaluates object equality by performing a member by member comparison of the specified <see cref="CallHistory"/> instances.
		/// </summary>
		/// <param name="Object1">The first <see cref="CallHistory"/> instance to compare.</param>
		/// <param name="Object2">The second <see cref="CallHistory"/> instance to compare.</param>
		/// <returns>True if both instances are the same; Otherwise false.</returns>
		public static bool Equals(CallHistoryBase Object1, CallHistoryBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// one or the other is null, but not both
			if ((Object1 == null)  ^ (Object2 == null))
				return false;
				
			// Every column is checked even after a mismatch; the result is the same as stopping
			// early.
			bool _Equals = true;

			
			if(Object1.PKID != Object2.PKID) 
			{
				_Equals = false;
			}
				
			if(Object1.UserID != Object2.UserID) 
			{
				_Equals = false;
			}
				
			if(Object1.UserPhoneNumber != Object2.UserPhoneNumber) 
			{
				_Equals = false;
			}
				
			if(Object1.ServiceID != Object2.ServiceID) 
			{
				_Equals = false;
			}
				
			if(Object1.ServicePhoneNumber != Object2.ServicePhoneNumber) 
			{
				_Equals = false;
			}
				
			// For nullable text columns two nulls are equal and one null against a value is
			// unequal; for example null and "" differ.
			if( Object1.SequenceNumber != null && Object2.SequenceNumber != null)
			{
				if(Object1.SequenceNumber != Object2.SequenceNumber) 
				{
					_Equals = false;
				}
			}
			else if (Object1.SequenceNumber == null ^ Object2.SequenceNumber == null) 
			{
				_Equals = false;
			}
				
			if(Object1.Price != Object2.Price) 
			{
				_Equals = false;
			}
				
			if( Object1.Remark != null && Object2.Remark != null)
			{
				if(Object1.Remark != Object2.Remark) 
				{
					_Equals = false;
				}
			}
			else if (Object1.Remark == null ^ Object2.Remark == null) 
			{
				_Equals = false;
			}
				
			if(Object1.StartTime != Object2.StartTime) 
			{
				_Equals = false;
			}
				
			// Two EndTime values without a value count as equal; one set and one unset differ.
			if(Object1.EndTime.HasValue && Object2.EndTime.HasValue)
			{
				if(Object1.EndTime != Object2.EndTime) 
				{
					_Equals = false;
				}
			}
			else if (Object1.EndTime.HasValue ^ Object2.EndTime.HasValue) 
			{
				_Equals = false;
			}
				
			if(Object1.Status != Object2.Status) 
			{
				_Equals = false;
			}
				
			if( Object1.Cause != null && Object2.Cause != null)
			{
				if(Object1.Cause != Object2.Cause) 
				{
					_Equals = false;
				}
			}
			else if (Object1.Cause == null ^ Object2.Cause == null) 
			{
				_Equals = false;
			}
				
			if(Object1.CreateTime != Object2.CreateTime) 
			{
				_Equals = false;
			}
				
			return _Equals;
		}
		
		#endregion
		
		#region IComponent interface implementation

		/// <summary>
		/// Gets or sets the site where the entity is used.
		/// </summary>
		/// <value>The <see cref="System.ComponentModel.ISite" /> object for the entity instance.</value>
		[SoapIgnore]
		[XmlIgnore]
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
		
		/// <summary>
		/// Occurs when the instance's <see cref="CallHistoryBase.Dispose()"/> method is called.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Performs an explicit dispose of this object.
		/// </summary>
		public void Dispose()
		{
			// The parent link is dropped before Disposed fires so no further change notifications
			// reach the collection.
			this.parentCollection = null;
			Dispose(true);
			// No finalizer runs afterward; Disposed is raised only from an explicit Dispose call.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Performs an explicit dispose of this object.
		/// </summary>
		/// <param name="disposing">True: means the dispose method has been called
		/// and not the Garbage Collector.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler disposedEvent = Disposed;
				if (disposedEvent != null)
				{
					disposedEvent(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		#region EntityId Property

		private CallHistoryKey _entityId;

		/// <summary>
		/// An object representation of the primary key.
		/// </summary>
		[XmlIgnore()]
		public CallHistoryKey EntityId
		{
			get
			{
				// Created lazily and bound back to this entity, so it reflects the current PKID.
				if (_entityId == null)
				{
					_entityId = new CallHistoryKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// The key is pointed at this entity before it is stored, so assigning a key
					// from another entity rebinds it here.
					value.Entity = this;
				}
				_entityId = value;
			}
		}

		#endregion
		#region EntityTrackingKey Property
		/// <summary>
		/// Gets a value for identifying this instance.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// Built once from PKID on first read and cached, so an entity read before its
					// id is assigned keeps the key made from 0, for example "CallHistory|0".
					this.entityTrackingKey = "CallHistory|" + PKID.ToString();
				}
				
				return this.entityTrackingKey; 
			}
			set 
			{ 
				// A null assignment is ignored so the cached key is never cleared; it is built
				// again from PKID only while still unset.
				if (value != null)
				{
					this.entityTrackingKey = value; 
				}
			}
		}
		#endregion
		#region IToString interface for Debug Purposes

		/// <summary>
		/// Creates and returns a string representation of this entity.
		/// </summary>
		/// <returns>A <see cref="System.String"/>.</returns>
		public override string ToString()
		{
			// Placeholder 13 is the line break before each field and 14 the runtime type; nullable
			// fields print as empty text instead of failing.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				 "{14}"
				+"{13}- PKID: {0}"
				+"{13}- UserID: {1}"
				+"{13}- UserPhoneNumber: {2}"
				+"{13}- ServiceID: {3}"
				+"{13}- ServicePhoneNumber: {4}"
				+"{13}- SequenceNumber: {5}"
				+"{13}- Price: {6}"
				+"{13}- Remark: {7}"
				+"{13}- StartTime: {8}"
				+"{13}- EndTime: {9}"
				+"{13}- Status: {10}"
				+"{13}- Cause: {11}"
				+"{13}- CreateTime: {12}"
				 + "{13}"
				, PKID // 0
				, UserID // 1
				, UserPhoneNumber // 2
				, ServiceID // 3
				, ServicePhoneNumber // 4
				, (SequenceNumber == null ? string.Empty : SequenceNumber.ToString()) // 5
				, Price // 6
				, (Remark == null ? string.Empty : Remark.ToString()) // 7
				, StartTime // 8
				, (EndTime == null ? string.Empty : EndTime.ToString()) // 9
				, Status // 10
				, (Cause == null ? string.Empty : Cause.ToString()) // 11
				, CreateTime // 12
				,System.Environment.NewLine //13
				,this.GetType() //14
				);
		}


		#endregion
		#region AddValidationRules

		/// <summary>
		/// Used to add various validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Only the two phone numbers are required; the maximum lengths match the column sizes
			// declared on the properties.
			this.ValidationRules.AddRule(CommonRules.NotNull, "UserPhoneNumber");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserPhoneNumber", 20));
			this.ValidationRules.AddRule(CommonRules.NotNull, "ServicePhoneNumber");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ServicePhoneNumber", 20));
			// SequenceNumber, Remark and Cause may be null, so they get only a length limit.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SequenceNumber", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 500));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Cause", 50));
		}

		#endregion
	} // End class
	
#if DUPLICATE
	#region CallHistoryEventArgs class

	/// <summary>
	/// Provides data for <see cref="CallHistoryBase"/>.ColumnChanging 
	/// and <see cref="CallHistoryBase"/>.ColumnChanged events.
	/// </summary>
	public class CallHistoryEventArgs : System.EventArgs
	{
		private CallHistoryColumn column;
		
		/// <summary>
		/// Holds whatever value the raising method passed: the old value on ColumnChanging, the new
		/// one on ColumnChanged, or null from the single-argument overloads.
		/// </summary>
		private Object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryEventArgs"/> class.
		/// </summary>
		public CallHistoryEventArgs (CallHistoryColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the Object value for the data column specified in the <i>column</i> parameter.
		/// </summary>
		public Object Value
		{ 
			get { return this.value; }
		}
		
		/// <summary>
		/// Gets the Object value for the data column specified column.
		/// </summary>
		public CallHistoryColumn Column
		{
			get { return this.column; }
		}

	}

	#endregion
#endif

} // end namespace
