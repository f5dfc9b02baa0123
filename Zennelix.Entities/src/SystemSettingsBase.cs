/*
 * Holds one settings record in a nested data object and exposes each column as a property whose
 * setter ignores equal values, raises ColumnChanging with the old value, writes the field, moves
 * EntityState from Unchanged to Changed, then raises ColumnChanged and a property-change notice.
 * Three copies of the data are in play: the live one, a snapshot taken by AcceptChanges, and a
 * backup taken by IEditableObject.BeginEdit. CancelChanges, IsPropertyChanged and HasDataChanged
 * compare against the snapshot, and CancelEdit restores the backup. An owning TList hears of
 * changes through OnEntityChanged only while events are not suppressed and no edit is open.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;
using System.Data.Common;
using Zennelix.Entities;
#region

using Zennelix.Entities.Validation;

#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a <see cref="SystemSettings"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class SystemSettingsBase : EntityBase, IEntityId<SystemSettingsKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		//Dataset (table) specific variables
		private SystemSettingsEntityData entityData;
		/// <summary>
		/// Snapshot of entityData taken by AcceptChanges. It stays null until AcceptChanges runs
		/// and is the baseline that CancelChanges, IsPropertyChanged and HasDataChanged compare the
		/// live data with.
		/// </summary>
		private SystemSettingsEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken by BeginEdit for the open edit. CancelEdit puts it back,
		/// EndEdit drops it, and it is null whenever no edit is open.
		/// </summary>
		private SystemSettingsEntityData backupData;
		
		/// <summary>
		/// Cached tracking key, built lazily from PKID by the EntityTrackingKey getter.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// Owning list, set through ParentCollection. OnEntityChanged notifies it, and CancelEdit
		/// uses it to drop an item that binding added. It is not serialized, so a deserialized
		/// entity has no parent until one is assigned.
		/// </summary>
		[NonSerialized]
		private TList<SystemSettings> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is true, further BeginEdit
		/// calls keep the first backup and OnEntityChanged does not notify the parent list.
		/// </summary>
		private bool inTxn = false;
		/// <summary>
		/// Event backing fields are not serialized, so subscribers are not carried along when the
		/// entity is serialized.
		/// </summary>
		[NonSerialized]
		SystemSettingsEventHandler onColumnChanging;
		[NonSerialized]
		SystemSettingsEventHandler onColumnChanged;
		[NonSerialized]
		CancelAddNewEventHandler onCancelAddNew;
		/// <summary>
		/// Plain field bag for the column values. Setters write it directly, and swapping the whole
		/// instance is how CancelEdit and CancelChanges restore earlier values.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SystemSettingsEntityData : ICloneable
		{
			public Guid PKID;
			/// <summary>
			/// The PKID setter never changes this field; it is written only through the
			/// OriginalPKID property and by Clone and Copy.
			/// </summary>
			public Guid OriginalPKID;
			public String Name = string.Empty;
			/// <summary>
			/// 通话平台地址
			/// </summary>
			public String Url = string.Empty;
			public int SystemUserID;
			/// <summary>
			/// Nullable columns start as null, while the non-nullable strings start as empty text.
			/// </summary>
			public Nullable<long> StartUserID = default(Nullable<long>);
			public Nullable<long> EndUserID = default(Nullable<long>);
			/// <summary>
			/// 0: 批量导入,本地分配 1: 服务器同步查询
			/// </summary>
			public byte UserMode;
			public String AgentUser = string.Empty;
			public String AgentPass;
			public Nullable<double> Proportion = default(Nullable<double>);
			public decimal BasicPrice;
			public bool IsDefault;
			/// <summary>
			/// A new record starts with DateTime.MinValue until a time is assigned.
			/// </summary>
			public DateTime CreateTime = DateTime.MinValue;

			/// <summary>
			/// Member-by-member copy. Strings are immutable, so sharing their references cannot
			/// link the two copies, and every other field is a value type, so edits to either copy
			/// never show in the other.
			/// </summary>
			public object Clone()
			{
				SystemSettingsEntityData _tmp = new SystemSettingsEntityData();
				_tmp.PKID = this.PKID;
				_tmp.OriginalPKID = this.OriginalPKID;
				_tmp.Name = this.Name;
				_tmp.Url = this.Url;
				_tmp.SystemUserID = this.SystemUserID;
				_tmp.StartUserID = this.StartUserID;
				_tmp.EndUserID = this.EndUserID;
				_tmp.UserMode = this.UserMode;
				_tmp.AgentUser = this.AgentUser;
				_tmp.AgentPass = this.AgentPass;
				_tmp.Proportion = this.Proportion;
				_tmp.BasicPrice = this.BasicPrice;
				_tmp.IsDefault = this.IsDefault;
				_tmp.CreateTime = this.CreateTime;
				return _tmp;
			}
		}
		#endregion
		
		/// <summary>
		/// Handles the cancellation of a new item from the collection view.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs when a Column Changes in the DataSource.
		/// </summary>
		public event SystemSettingsEventHandler ColumnChanging
		{
			add { onColumnChanging += value; }
			remove { onColumnChanging -= value; }
		}
		
		/// <summary>
		/// Occurs after a Column has Changed in the DataSource.
		/// </summary>
		public event SystemSettingsEventHandler ColumnChanged
		{
			add { onColumnChanged += value; }
			remove { onColumnChanged -= value; }
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemSettingsBase"></see> class.
		/// </summary>
		public SystemSettingsBase()
		{
			// Starts with default field values and no edit backup.
			this.entityData = new SystemSettingsEntityData();
			this.backupData = null;
		}
		
		
		
		/// <summary>
		/// Assigns through the property setters. Any value equal to the field's default is skipped,
		/// and every other value goes through the same event and EntityState path as a later edit.
		/// </summary>
		public SystemSettingsBase(System.Guid systemSettingsPKID, System.String systemSettingsName, System.String systemSettingsUrl, System.Int32 systemSettingsSystemUserID, System.Nullable<System.Int64> systemSettingsStartUserID, System.Nullable<System.Int64> systemSettingsEndUserID, System.Byte systemSettingsUserMode, System.String systemSettingsAgentUser, System.String systemSettingsAgentPass, System.Nullable<System.Double> systemSettingsProportion, System.Decimal systemSettingsBasicPrice, System.Boolean systemSettingsIsDefault, System.DateTime systemSettingsCreateTime)
		{
			this.entityData = new SystemSettingsEntityData();
			this.backupData = null;
			
			this.PKID = systemSettingsPKID;
			this.Name = systemSettingsName;
			this.Url = systemSettingsUrl;
			this.SystemUserID = systemSettingsSystemUserID;
			this.StartUserID = systemSettingsStartUserID;
			this.EndUserID = systemSettingsEndUserID;
			this.UserMode = systemSettingsUserMode;
			this.AgentUser = systemSettingsAgentUser;
			this.AgentPass = systemSettingsAgentPass;
			this.Proportion = systemSettingsProportion;
			this.BasicPrice = systemSettingsBasicPrice;
			this.IsDefault = systemSettingsIsDefault;
			this.CreateTime = systemSettingsCreateTime;
		}
		
		/// <summary>
		/// For internal use only. Do not call this method.
		/// </summary>
		public static SystemSettings CreateSystemSettings(System.Guid systemSettingsPKID, System.String systemSettingsName, System.String systemSettingsUrl, System.Int32 systemSettingsSystemUserID, System.Nullable<System.Int64> systemSettingsStartUserID, System.Nullable<System.Int64> systemSettingsEndUserID, System.Byte systemSettingsUserMode, System.String systemSettingsAgentUser, System.String systemSettingsAgentPass, System.Nullable<System.Double> systemSettingsProportion, System.Decimal systemSettingsBasicPrice, System.Boolean systemSettingsIsDefault, System.DateTime systemSettingsCreateTime)
		{
			// Builds the derived type through its parameterless constructor and the property
			// setters, so it behaves like the long constructor but returns a SystemSettings.
			SystemSettings entity = new SystemSettings();
			entity.PKID = systemSettingsPKID;
			entity.Name = systemSettingsName;
			entity.Url = systemSettingsUrl;
			entity.SystemUserID = systemSettingsSystemUserID;
			entity.StartUserID = systemSettingsStartUserID;
			entity.EndUserID = systemSettingsEndUserID;
			entity.UserMode = systemSettingsUserMode;
			entity.AgentUser = systemSettingsAgentUser;
			entity.AgentPass = systemSettingsAgentPass;
			entity.Proportion = systemSettingsProportion;
			entity.BasicPrice = systemSettingsBasicPrice;
			entity.IsDefault = systemSettingsIsDefault;
			entity.CreateTime = systemSettingsCreateTime;
			return entity;
		}
		/// <summary>
		/// Shorthand that passes null as the value.
		/// </summary>
		public void OnColumnChanging(SystemSettingsColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Shorthand that passes null as the value.
		/// </summary>
		public void OnColumnChanged(SystemSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <param name="column"></param> 
		/// <param name="value"></param> 
		public void OnColumnChanging(SystemSettingsColumn column, Object value)
		{
			// Tracking stops for an entity that is tracked, is not in the Added state, and whose
			// manager does not track changed entities. The check runs before any handler, on every
			// real value change.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}	
			if (!SuppressEntityEvents)
			{
				// Reads the delegate into a local so a handler removed between the null check and
				// the call cannot leave a null to invoke.
				SystemSettingsEventHandler handler = onColumnChanging;
				if(handler != null)
				{
					// Setters call this before writing, so the value handed out is the one being
					// replaced.
					handler(this, new SystemSettingsEventArgs(column, value));
				}
			}
		}
		/// <param name="column"></param> 
		/// <param name="value"></param> 
		public void OnColumnChanged(SystemSettingsColumn column, Object value)
		{
			// OnEntityChanged is reached only inside this unsuppressed branch, and it checks
			// suppression and inTxn again itself.
			if (!SuppressEntityEvents)
			{	
				SystemSettingsEventHandler handler = onColumnChanged;
				if (handler != null)
				{
					// Setters call this after writing, so the value handed out is the new one.
					handler(this, new SystemSettingsEventArgs(column, value));
				}
				OnEntityChanged();
			}
		}
	
		[Description("")]
		[DataObjectField(true, false, false)]
		[Bindable(true)]
		public virtual System.Guid PKID
		{
			get
			{
				return this.entityData.PKID; 
			}
			set
			{
				// Equal values return at once, so no events fire and EntityState is left alone;
				// setting PKID to the Guid it already holds is a no-op.
				if (this.entityData.PKID == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.PKID, this.entityData.PKID);
				this.entityData.PKID = value;
				
				// Keeps the key object in step with the field. Reading EntityId creates the key on
				// first use, so this line can also build it.
				this.EntityId.PKID = value;
				
				// Only Unchanged moves to Changed; Added and any other state are left as they are.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.PKID, this.entityData.PKID);
				// notify property change
				OnPropertyChanged("PKID");
			}
			
		}
		
		
		/// <summary>
		/// Plain field access with no events and no EntityState change.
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
		
		/// <summary>
		/// The length 50 matches the StringMaxLength rule for Name in AddValidationRules; the
		/// setter itself accepts longer text.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false, 50)]
		[Bindable(true)]
		public virtual System.String Name
		{
			get
			{
				return this.entityData.Name; 
			}
			set
			{
				// String == compares text, so assigning an equal string held in a different
				// instance is a no-op.
				if (this.entityData.Name == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.Name, this.entityData.Name);
				this.entityData.Name = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.Name, this.entityData.Name);
				// notify property change
				OnPropertyChanged("Name");
			}
			
		}
		
		
		/// <summary>
		/// 通话平台地址
		/// </summary>
		[Description("通话平台地址")]
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		public virtual System.String Url
		{
			get
			{
				return this.entityData.Url; 
			}
			set
			{
				// Null against empty text counts as a change here, since string == treats them as
				// different.
				if (this.entityData.Url == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.Url, this.entityData.Url);
				this.entityData.Url = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.Url, this.entityData.Url);
				// notify property change
				OnPropertyChanged("Url");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		public virtual System.Int32 SystemUserID
		{
			get
			{
				return this.entityData.SystemUserID; 
			}
			set
			{
				if (this.entityData.SystemUserID == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.SystemUserID, this.entityData.SystemUserID);
				this.entityData.SystemUserID = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.SystemUserID, this.entityData.SystemUserID);
				// notify property change
				OnPropertyChanged("SystemUserID");
			}
			
		}
		
		
		/// <summary>
		/// Nullable == treats two nulls as equal and null against a value as different, so
		/// null→null is skipped and null→5 fires events.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		public virtual System.Nullable<System.Int64> StartUserID
		{
			get
			{
				return this.entityData.StartUserID; 
			}
			set
			{
				if (this.entityData.StartUserID == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.StartUserID, this.entityData.StartUserID);
				this.entityData.StartUserID = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.StartUserID, this.entityData.StartUserID);
				// notify property change
				OnPropertyChanged("StartUserID");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		public virtual System.Nullable<System.Int64> EndUserID
		{
			get
			{
				return this.entityData.EndUserID; 
			}
			set
			{
				if (this.entityData.EndUserID == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.EndUserID, this.entityData.EndUserID);
				this.entityData.EndUserID = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.EndUserID, this.entityData.EndUserID);
				// notify property change
				OnPropertyChanged("EndUserID");
			}
			
		}
		
		
		/// <summary>
		/// 0: 批量导入,本地分配 1: 服务器同步查询
		/// </summary>
		[Description("0: 批量导入,本地分配 1: 服务器同步查询")]
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		public virtual System.Byte UserMode
		{
			get
			{
				return this.entityData.UserMode; 
			}
			set
			{
				if (this.entityData.UserMode == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.UserMode, this.entityData.UserMode);
				this.entityData.UserMode = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.UserMode, this.entityData.UserMode);
				// notify property change
				OnPropertyChanged("UserMode");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, false, 50)]
		[Bindable(true)]
		public virtual System.String AgentUser
		{
			get
			{
				return this.entityData.AgentUser; 
			}
			set
			{
				if (this.entityData.AgentUser == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.AgentUser, this.entityData.AgentUser);
				this.entityData.AgentUser = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.AgentUser, this.entityData.AgentUser);
				// notify property change
				OnPropertyChanged("AgentUser");
			}
			
		}
		
		
		/// <summary>
		/// Unlike the other string columns, this one is marked nullable and gets no NotNull rule,
		/// only a length rule.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, true, 50)]
		[Bindable(true)]
		public virtual System.String AgentPass
		{
			get
			{
				return this.entityData.AgentPass; 
			}
			set
			{
				if (this.entityData.AgentPass == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.AgentPass, this.entityData.AgentPass);
				this.entityData.AgentPass = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.AgentPass, this.entityData.AgentPass);
				// notify property change
				OnPropertyChanged("AgentPass");
			}
			
		}
		
		
		/// <summary>
		/// Double == says NaN differs from NaN, so assigning NaN while NaN is stored fires the
		/// events and state change again.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		public virtual System.Nullable<System.Double> Proportion
		{
			get
			{
				return this.entityData.Proportion; 
			}
			set
			{
				if (this.entityData.Proportion == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.Proportion, this.entityData.Proportion);
				this.entityData.Proportion = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.Proportion, this.entityData.Proportion);
				// notify property change
				OnPropertyChanged("Proportion");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		public virtual System.Decimal BasicPrice
		{
			get
			{
				return this.entityData.BasicPrice; 
			}
			set
			{
				// Decimal == ignores scale, so replacing 1.0m with 1.00m is a no-op and the stored
				// value keeps the scale of 1.0m.
				if (this.entityData.BasicPrice == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.BasicPrice, this.entityData.BasicPrice);
				this.entityData.BasicPrice = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.BasicPrice, this.entityData.BasicPrice);
				// notify property change
				OnPropertyChanged("BasicPrice");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		public virtual System.Boolean IsDefault
		{
			get
			{
				return this.entityData.IsDefault; 
			}
			set
			{
				if (this.entityData.IsDefault == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.IsDefault, this.entityData.IsDefault);
				this.entityData.IsDefault = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.IsDefault, this.entityData.IsDefault);
				// notify property change
				OnPropertyChanged("IsDefault");
			}
			
		}
		
		
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		public virtual System.DateTime CreateTime
		{
			get
			{
				return this.entityData.CreateTime; 
			}
			set
			{
				// DateTime == compares ticks only, so a value with the same ticks but a different
				// Kind is a no-op and the old Kind stays.
				if (this.entityData.CreateTime == value)
				{
					return;
				}
				OnColumnChanging(SystemSettingsColumn.CreateTime, this.entityData.CreateTime);
				this.entityData.CreateTime = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				
				OnColumnChanged(SystemSettingsColumn.CreateTime, this.entityData.CreateTime);
				// notify property change
				OnPropertyChanged("CreateTime");
			}
			
		}
		
		
			
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{ 
			// Fixed table name used by EntityBase members; it is not derived from the type.
			get{ return "SystemSettings"; }
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// A new array on each call, listing the columns in field order, so a caller that
				// changes it does not affect later callers.
				return new string[]{ "PKID", "Name", "Url", "SystemUserID", "StartUserID", "EndUserID", "UserMode", "AgentUser", "AgentPass", "Proportion", "BasicPrice", "IsDefault", "CreateTime" }; 
			}
		}		
		
		/// <summary>
		/// Occurs when the EntityManager Cancels a new item from the collection view
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			add { onCancelAddNew += value; }
			remove { onCancelAddNew -= value; }
		}
		
		/// <summary>
		/// Only raises the event. Removing the item from a list is left to the handlers.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Notify Entity Event Listeners			
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = onCancelAddNew;
				if(handler != null) 
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#region EditableObject methods
		void IEditableObject.BeginEdit()
		{
			// A second BeginEdit while an edit is open does nothing, so the backup always reflects
			// the state at the first call.
			if (!inTxn)
			{
				// Backup data
				backupData = this.entityData.Clone() as SystemSettingsEntityData;
				inTxn = true;
			}
		}
		void IEditableObject.CancelEdit()
		{
			// The backup instance is swapped in whole, so values revert without running setters.
			// No column events, property notices or EntityState changes accompany the restore.
			if (inTxn)
			{
				// Restore original data
				this.entityData = backupData;
				
				backupData = null;
				inTxn = false;
				// An item that binding created and never committed is also removed from its owning
				// list.
				if (this.bindingIsNew && parentCollection != null)
					parentCollection.Remove((SystemSettings)this);
			}
		}
		
		/// <summary>
		/// Drops the backup. If IsDirty is true, a binding-new item becomes Added, or an Unchanged
		/// one becomes Changed. bindingIsNew is cleared either way, so a later CancelEdit will not
		/// remove the item.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				
				// Push changes
				if (IsDirty)
				{
					// Notify Item has been added
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					
					// Notify Item has been updated
					else if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
				}
				
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Member
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{ 
			get
			{
				return this.parentCollection;
			} 
			set
			{
				// A value that is not a TList<SystemSettings> is stored as null.
				this.parentCollection = value as TList<SystemSettings>;
			}
		}
		
		/// <summary>
		/// Notifies the owning list once per change, after the setter has written the value. It
		/// stays silent while events are suppressed or an edit is open.
		/// </summary>
		private void OnEntityChanged()
		{
			// Notify Parent Entity
			if (!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged((SystemSettings) this);
				}			
			}
		}
		#endregion

		#region Source Backup methods

		/// <summary>
		/// Reverts all changes made to this row since the last time Acceptchanges was called.
		/// </summary>
		/// <remarks>	
		/// Cancels any pending edit and restores all properties to their accepted values.
		/// </remarks>
		public override void CancelChanges()
		{
			// Closes any open edit first. If AcceptChanges has run, a fresh clone of the snapshot
			// then replaces the live data; cloning keeps the snapshot itself untouched for later
			// cancels. Without a snapshot, only the open edit is undone.
			IEditableObject _obj = this;
			_obj.CancelEdit();
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as SystemSettingsEntityData;
			}
		}

		/// <summary>
		/// Accepts the current values as the original data.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is a clone, so later setter writes to entityData do not alter the
			// baseline.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as SystemSettingsEntityData;
		}

		/// <summary>
		/// Used to determine if this column was changed since the row was instantiated or last AcceptChanges was called
		/// </summary>
		/// <remarks>You can use the SystemSettingsColumn enum to get strongly typed column name as a parameter here</remarks>
		/// <param name="column">SystemSettingsColumn</param>
		public bool IsPropertyChanged(SystemSettingsColumn column)
		{
			// Compares the live field with the AcceptChanges snapshot, not with the value before
			// the last setter call. Changing Name from A to B and back to A reports false. Column
			// values not listed here also report false.
			switch(column)
			{
				case SystemSettingsColumn.PKID:
					return !(this.entityData.PKID == this._originalData.PKID);
				case SystemSettingsColumn.Name:
					return !(this.entityData.Name == this._originalData.Name);
				case SystemSettingsColumn.Url:
					return !(this.entityData.Url == this._originalData.Url);
				case SystemSettingsColumn.SystemUserID:
					return !(this.entityData.SystemUserID == this._originalData.SystemUserID);
				case SystemSettingsColumn.StartUserID:
					return !(this.entityData.StartUserID == this._originalData.StartUserID);
				case SystemSettingsColumn.EndUserID:
					return !(this.entityData.EndUserID == this._originalData.EndUserID);
				case SystemSettingsColumn.UserMode:
					return !(this.entityData.UserMode == this._originalData.UserMode);
				case SystemSettingsColumn.AgentUser:
					return !(this.entityData.AgentUser == this._originalData.AgentUser);
				case SystemSettingsColumn.AgentPass:
					return !(this.entityData.AgentPass == this._originalData.AgentPass);
				case SystemSettingsColumn.Proportion:
					return !(this.entityData.Proportion == this._originalData.Proportion);
				case SystemSettingsColumn.BasicPrice:
					return !(this.entityData.BasicPrice == this._originalData.BasicPrice);
				case SystemSettingsColumn.IsDefault:
					return !(this.entityData.IsDefault == this._originalData.IsDefault);
				case SystemSettingsColumn.CreateTime:
					return !(this.entityData.CreateTime == this._originalData.CreateTime);
				default:
					return false;
			}
		} 

		/// <summary>
		/// Determines whether the data in this object has changed from the last time acceptchanges was cleared
		/// </summary>
		public bool HasDataChanged()
		{
			// Once result is true, || skips the remaining comparisons. OriginalPKID is not
			// compared.
			bool result = false;
				result = result || this.entityData.PKID != this._originalData.PKID;
				result = result || this.entityData.Name != this._originalData.Name;
				result = result || this.entityData.Url != this._originalData.Url;
				result = result || this.entityData.SystemUserID != this._originalData.SystemUserID;
				result = result || this.entityData.StartUserID != this._originalData.StartUserID;
				result = result || this.entityData.EndUserID != this._originalData.EndUserID;
				result = result || this.entityData.UserMode != this._originalData.UserMode;
				result = result || this.entityData.AgentUser != this._originalData.AgentUser;
				result = result || this.entityData.AgentPass != this._originalData.AgentPass;
				result = result || this.entityData.Proportion != this._originalData.Proportion;
				result = result || this.entityData.BasicPrice != this._originalData.BasicPrice;
				result = result || this.entityData.IsDefault != this._originalData.IsDefault;
				result = result || this.entityData.CreateTime != this._originalData.CreateTime;
			return result;
		}

		#endregion

		#region Copy methods

		/// <summary>
		/// Create a copy of SystemSettings Entity
		/// </summary>
		public virtual SystemSettings Copy()
		{
			//shallow copy entity
			SystemSettings _tmp = new SystemSettings();
			// Setters run on the new entity and raise its own events. AcceptChanges then stores
			// the copied values as its snapshot, so the copy starts with nothing to revert. String
			// values are shared, and tracking key and parent list are not copied.
			_tmp.PKID = this.PKID;
			_tmp.OriginalPKID = this.OriginalPKID;
			_tmp.Name = this.Name;
			_tmp.Url = this.Url;
			_tmp.SystemUserID = this.SystemUserID;
			_tmp.StartUserID = this.StartUserID;
			_tmp.EndUserID = this.EndUserID;
			_tmp.UserMode = this.UserMode;
			_tmp.AgentUser = this.AgentUser;
			_tmp.AgentPass = this.AgentPass;
			_tmp.Proportion = this.Proportion;
			_tmp.BasicPrice = this.BasicPrice;
			_tmp.IsDefault = this.IsDefault;
			_tmp.CreateTime = this.CreateTime;
			_tmp.AcceptChanges();
			return _tmp;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		public object Clone()
		{ 
			// Delegates to Copy, so the result is the same shallow, accepted copy typed as
			// SystemSettings.
			return this.Copy();
		}

		/// <summary>
		/// Make a copy of an object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Objects that do not implement ICloneable get a NotSupportedException instead of a
			// copy.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// Create a clone copy of SystemSettings Entity
		/// </summary>
		public virtual SystemSettings DeepCopy()
		{
			// Delegates to EntityHelper.Clone rather than to the field-by-field Copy.
			return EntityHelper.Clone<SystemSettings>(this as SystemSettings);
		}

		#endregion

		#region Equality methods

		/// <summary>
		/// A null argument is unequal; anything else is compared value by value through the static
		/// overload.
		/// </summary>
		public virtual bool Equals(SystemSettingsBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares column values, not references; OriginalPKID is not part of the comparison.
		/// </summary>
		public static bool Equals(SystemSettingsBase Object1, SystemSettingsBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// one is null, but not both
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				{
					return false;
				}
			// Each column is checked even after a mismatch, which gives the same result as
			// stopping at the first one.
			bool _equals = true;
			if (Object1.PKID != Object2.PKID) 
			{
				_equals = false;
			}
			if (Object1.Name != Object2.Name) 
			{
				_equals = false;
			}
			if (Object1.Url != Object2.Url) 
			{
				_equals = false;
			}
			if (Object1.SystemUserID != Object2.SystemUserID) 
			{
				_equals = false;
			}
			// Two nulls match, null against a value differs, and two values compare by value: null
			// and 7 differ, 7 and 7 match.
			if (Object1.StartUserID.HasValue && Object2.StartUserID.HasValue)
			{
				if (Object1.StartUserID.Value != Object2.StartUserID.Value) 
				{
					_equals = false;
				}
			}
			else if (Object1.StartUserID.HasValue != Object2.StartUserID.HasValue)
			{
				_equals = false;
			}
			if (Object1.EndUserID.HasValue && Object2.EndUserID.HasValue)
			{
				if (Object1.EndUserID.Value != Object2.EndUserID.Value) 
				{
					_equals = false;
				}
			}
			else if (Object1.EndUserID.HasValue != Object2.EndUserID.HasValue)
			{
				_equals = false;
			}
			if (Object1.UserMode != Object2.UserMode) 
			{
				_equals = false;
			}
			if (Object1.AgentUser != Object2.AgentUser) 
			{
				_equals = false;
			}
			// Same null handling as the nullable columns: two null passwords match, and null
			// against text differs.
			if (Object1.AgentPass != null && Object2.AgentPass != null)
			{
				if (Object1.AgentPass != Object2.AgentPass) 
				{
					_equals = false;
				}
			}
			else if ((Object1.AgentPass == null) != (Object2.AgentPass == null))
			{
				_equals = false;
			}
			// Values compare with double !=, so two NaN proportions count as different and the
			// entities as unequal.
			if (Object1.Proportion.HasValue && Object2.Proportion.HasValue)
			{
				if (Object1.Proportion.Value != Object2.Proportion.Value) 
				{
					_equals = false;
				}
			}
			else if (Object1.Proportion.HasValue != Object2.Proportion.HasValue)
			{
				_equals = false;
			}
			if (Object1.BasicPrice != Object2.BasicPrice) 
			{
				_equals = false;
			}
			if (Object1.IsDefault != Object2.IsDefault) 
			{
				_equals = false;
			}
			// DateTime != compares ticks, so values that differ only in Kind still count as equal.
			if (Object1.CreateTime != Object2.CreateTime) 
			{
				_equals = false;
			}
			return _equals;
		}
		#endregion

		/// <summary>
		/// IComparable CompareTo implementation.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#region IComponent Members

		/// <summary>
		/// Site backing field for IComponent.
		/// </summary>
		private System.ComponentModel.ISite _site;
		[Browsable(false), System.Xml.Serialization.SoapIgnore, XmlIgnore()]
		public System.ComponentModel.ISite Site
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
		
		[NonSerialized]
		private EventHandler onDisposed;
		public event EventHandler Disposed
		{
			add { onDisposed += value; }
			remove { onDisposed -= value; }
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clears the parent first, so no further change notices reach the list, then raises
		/// Disposed through Dispose(true).
		/// </summary>
		public void Dispose()
		{
			this.parentCollection = null;
			
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		///<summary>
		///	Releases the unmanaged resources used by the <see cref="SystemSettingsBase"/> and optionally releases the managed resources.
		///</summary>
		///<param name="disposing">
		///	If true, this method releases all resources held by any managed objects that 
		///	this <see cref="SystemSettingsBase"/> references. This parameter should be false when called from a finalizer, and 
		///	true when called from the <see cref="Dispose()"/> method.
		///</param>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the disposing path, not when called with false.
			if(disposing)
			{
				// Call the Disposed event
				if (onDisposed != null)
				{
					onDisposed(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEntityId Members
		private SystemSettingsKey _entityId;
		
		[XmlIgnore]
		public SystemSettingsKey EntityId
		{
			get
			{
				// Created on first read and bound to this entity, so the PKID setter always has a
				// key to update.
				if (_entityId == null)
					_entityId = new SystemSettingsKey(this);
				
				return _entityId; 
			}
			set
			{
				// A new key is re-pointed at this entity. Assigning null clears it, so the next
				// read builds a fresh one.
				if (value != null)
					value.Entity = this;
				
				_entityId = value; 
			}
		}
		#endregion
		
		#region IEntityTrackingKey Members
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built on first read from the current PKID and then kept, so a later PKID change
				// leaves the key as it was.
				if (entityTrackingKey == null)
				{
					entityTrackingKey = @"SystemSettings|" + this.PKID;
				}
				return entityTrackingKey; 
			}
			set
			{
				// Null is ignored, so once built the cached key cannot be cleared through this
				// setter.
				if (value != null)
				{
					entityTrackingKey = value;
				}
			}
		}
		#endregion
		
		/// <summary>
		///    Gets the <see cref="System.String">string</see> representation of the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		///    A <see cref="System.String">string</see> representation of the current <see cref="Object"/>.
		/// </returns>
		public override string ToString()
		{
			// InvariantCulture makes BasicPrice, Proportion and CreateTime print the same on every
			// machine. Slot 14 puts the type name first, slot 13 places a newline after each
			// field, and null nullables print as empty text.
			CultureInfo info = CultureInfo.InvariantCulture;
			return string.Format(info, @"{14}{13}- PKID: {0}{13}- Name: {1}{13}- Url: {2}{13}- SystemUserID: {3}{13}- StartUserID: {4}{13}- EndUserID: {5}{13}- UserMode: {6}{13}- AgentUser: {7}{13}- AgentPass: {8}{13}- Proportion: {9}{13}- BasicPrice: {10}{13}- IsDefault: {11}{13}- CreateTime: {12}{13}", PKID, Name, Url, SystemUserID, StartUserID==null?string.Empty:StartUserID.ToString(), EndUserID==null?string.Empty:EndUserID.ToString(), UserMode, AgentUser, AgentPass==null?string.Empty:AgentPass.ToString(), Proportion==null?string.Empty:Proportion.ToString(), BasicPrice, IsDefault, CreateTime, Environment.NewLine, GetType());
		}
		
		/// <summary>
		/// Add the validation rules for this object.
		///</summary>
		protected override void AddValidationRules()
		{
			// Name, Url and AgentUser must be non-null with maxima 50, 100 and 50. AgentPass only
			// has a 50 limit. The lengths match the DataObjectField sizes on the properties.
			this.ValidationRules.AddRule(CommonRules.NotNull, "Name");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
			this.ValidationRules.AddRule(CommonRules.NotNull, "Url");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Url", 100));
			this.ValidationRules.AddRule(CommonRules.NotNull, "AgentUser");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AgentUser", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AgentPass", 50));
		}
	}	
}
