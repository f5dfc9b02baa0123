#region Using Directives
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Permissions;
using Zennelix.Entities;
using Zennelix.Entities.Validation;
using Zennelix.Entities.Tracking;
using Microsoft.Practices.EnterpriseLibrary.Caching;
#endregion

#pragma warning disable 1591

namespace Zennelix.Entities
{		
	/// <summary>
	/// This class is the base class for any <see cref="NewsTypeBase"/> implementation.
	///	Must be public so tools can see it. (Setting to abstract prevents
	///	it from being instantiated)
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class NewsTypeBase : EntityBase
		, System.IComparable
		, System.ICloneable
		, IEditableObject
		, IComponent
		, IEntityId<NewsTypeKey>
	{
		/// <summary>
		/// Tracks the value of the entity.
		/// </summary>
		private NewsTypeEntityData entityData;

		/// <summary>
		/// Tracks the original value if list item is edited.
		/// </summary>
		private NewsTypeEntityData _originalData;

		/// <summary>
		/// Tracks the backup copy if entity is editable.
		/// </summary>
		private NewsTypeEntityData backupData = null;

		/// <summary>
		/// An unique identifier for this Entity
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// The collection that holds this entity.
		/// </summary>
		[NonSerialized]
		private TList<NewsType> parentCollection;

		/// <summary>
		/// Indicates whether an edit is in progress.
		/// </summary>
		private bool inTxn;

		/// <summary>
		/// The site of the component.
		/// </summary>
		private ISite _site;

		/// <summary>
		/// The typed key of the entity.
		/// </summary>
		private NewsTypeKey _entityId;

		/// <summary>
		/// Event to track changes to columns
		/// </summary>
		[field: NonSerialized]
		public event NewsTypeEventHandler ColumnChanging;
		
		/// <summary>
		/// Event to track changes to columns
		/// </summary>
		[field: NonSerialized]
		public event NewsTypeEventHandler ColumnChanged;
		 
		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeBase"/> class.
		/// </summary>
		public NewsTypeBase()
		{
			entityData = new NewsTypeEntityData();
			backupData = null;
		}

		 	
		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeBase"/> class.
		///	Used during insert operations.
		/// </summary>
		public NewsTypeBase(System.Nullable<System.Int32> newsTypeParentId, System.String newsTypeTypeName, System.Byte newsTypeProperty, System.String newsTypeDescription, System.Nullable<System.Boolean> newsTypeReadOnly, System.Nullable<System.DateTime> newsTypeCreateDateTime)
		{   
			entityData = new NewsTypeEntityData();
			backupData = null;
			// Values go through the setters, so each one raises the column and property events,
			// though no handler can be attached yet.
			this.ParentId = newsTypeParentId;
			this.TypeName = newsTypeTypeName;
			this.Property = newsTypeProperty;
			this.Description = newsTypeDescription;
			this.ReadOnly = newsTypeReadOnly;
			this.CreateDateTime = newsTypeCreateDateTime;
			
		}
		    		


		/// <summary>
		/// Initializes a static instance of the <see cref="NewsType"/> class.
		///	Used during insert operations where primary key is identity column
		/// </summary>
		public static NewsType CreateNewsType(System.Nullable<System.Int32> newsTypeParentId, System.String newsTypeTypeName, System.Byte newsTypeProperty, System.String newsTypeDescription, System.Nullable<System.Boolean> newsTypeReadOnly, System.Nullable<System.DateTime> newsTypeCreateDateTime)
		{   
			// TypeId is left at 0 so the identity column can supply it on insert.
			NewsType _newsType = new NewsType();
			_newsType.ParentId = newsTypeParentId;
			_newsType.TypeName = newsTypeTypeName;
			_newsType.Property = newsTypeProperty;
			_newsType.Description = newsTypeDescription;
			_newsType.ReadOnly = newsTypeReadOnly;
			_newsType.CreateDateTime = newsTypeCreateDateTime;
			
			return _newsType;
		}
		

		/// <summary>
		/// Method called when a ColumnChanging event needs to occur.
		/// </summary>
		/// <param name="column">The column firing the event.</param>
		public void OnColumnChanging(NewsTypeColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Method called when a ColumnChanged event needs to occur.
		/// </summary>
		/// <param name="column">The column firing the event.</param>
		public void OnColumnChanged(NewsTypeColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Method called when a ColumnChanging event needs to occur.
		/// </summary>
		/// <param name="column">The column firing the event.</param>
		/// <param name="value">The original column value.</param>
		public void OnColumnChanging(NewsTypeColumn column, object value)
		{
			// A change to an entity that is tracked and not newly added drops it from the tracker
			// unless changed entities are tracked; this runs even when entity events are
			// suppressed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if(!SuppressEntityEvents)
			{
				// The handler is copied to a local so an unsubscribe between the null check and
				// the call cannot leave a null delegate.
				NewsTypeEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new NewsTypeEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Method called when a ColumnChanged event needs to occur.
		/// </summary>
		/// <param name="column">The column firing the event.</param>
		/// <param name="value">The original column value</param>			
		public void OnColumnChanged(NewsTypeColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				NewsTypeEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new NewsTypeEventArgs(column, value));
				}

				// Listeners get ColumnChanged before the parent collection is told; both are
				// skipped while events are suppressed.
				OnEntityChanged();
			}
		}


		#region Properties	

		/// <summary>
		/// Gets or sets the TypeId property. 			
		/// </summary>
		[DataObjectField(true, true, false)]
		[Bindable(BindableSupport.Yes)]
		[ReadOnly(false)]
		[Description(@"")]
		public virtual System.Int32 TypeId
		{
			get { return entityData.TypeId; }

			set
			{
				// Assigning the current value returns here, so it raises no events and leaves
				// EntityState alone.
				if (entityData.TypeId == value)
				{
					return;
				}

				// The changing event gets the old value, so handlers can still read what was
				// there.
				OnColumnChanging(NewsTypeColumn.TypeId, entityData.TypeId);
				entityData.TypeId = value;
				// Keeps the typed key in step with the column; the EntityId getter creates the key
				// on first use.
				EntityId.TypeId = value;
				// Only Unchanged becomes Changed; an Added entity stays Added, so it is still
				// inserted, not updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				// Unlike the changing event, this passes the new value.
				OnColumnChanged(NewsTypeColumn.TypeId, entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}
		
		/// <summary>
		/// Gets or sets the ParentId property. 			
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.Nullable<System.Int32> ParentId
		{
			get { return entityData.ParentId; }

			set
			{
				if (entityData.ParentId == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.ParentId, entityData.ParentId);
				entityData.ParentId = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.ParentId, entityData.ParentId);
				OnPropertyChanged("ParentId");
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeName property. 			
		/// </summary>
		[DataObjectField(false, false, true, 255)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.String TypeName
		{
			get { return entityData.TypeName; }

			set
			{
				if (entityData.TypeName == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.TypeName, entityData.TypeName);
				entityData.TypeName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.TypeName, entityData.TypeName);
				OnPropertyChanged("TypeName");
			}
		}
		
		/// <summary>
		/// Gets or sets the Property property. 			
		/// </summary>
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.Byte Property
		{
			get { return entityData.Property; }

			set
			{
				if (entityData.Property == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.Property, entityData.Property);
				entityData.Property = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.Property, entityData.Property);
				OnPropertyChanged("Property");
			}
		}
		
		/// <summary>
		/// Gets or sets the Description property. 			
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.String Description
		{
			get { return entityData.Description; }

			set
			{
				if (entityData.Description == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.Description, entityData.Description);
				entityData.Description = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.Description, entityData.Description);
				OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Gets or sets the ReadOnly property. 			
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.Nullable<System.Boolean> ReadOnly
		{
			get { return entityData.ReadOnly; }

			set
			{
				if (entityData.ReadOnly == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.ReadOnly, entityData.ReadOnly);
				entityData.ReadOnly = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.ReadOnly, entityData.ReadOnly);
				OnPropertyChanged("ReadOnly");
			}
		}
		
		/// <summary>
		/// Gets or sets the CreateDateTime property. 			
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		public virtual System.Nullable<System.DateTime> CreateDateTime
		{
			get { return entityData.CreateDateTime; }

			set
			{
				if (entityData.CreateDateTime == value)
				{
					return;
				}

				OnColumnChanging(NewsTypeColumn.CreateDateTime, entityData.CreateDateTime);
				entityData.CreateDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(NewsTypeColumn.CreateDateTime, entityData.CreateDateTime);
				OnPropertyChanged("CreateDateTime");
			}
		}
		
		/// <summary>
		/// Gets current Entity Name
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get { return "NewsType"; }
		}
	
		/// <summary>
		/// Gets the current table columns.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// A new array is returned on each call, so a caller cannot change the list others
				// see.
				return new string[]
				{
					"TypeId",
					"ParentId",
					"TypeName",
					"Property",
					"Description",
					"ReadOnly",
					"CreateDateTime"
				};
			}
		}
	
		#endregion
		#region Delegate

		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		#endregion

		#region CancelAddNew
		[field: NonSerialized]		
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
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
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Nested BeginEdit calls are ignored, so the backup always holds the values from
				// the first call.
				backupData = entityData.Clone() as NewsTypeEntityData;;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup replaces the live values whole, dropping every edit made since
				// BeginEdit.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is removed from its collection.
				if (bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove(this as NewsType);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// A row added through binding becomes Added only if it was edited; line 495 clears
				// the flag either way.
				if (IsDirty)
				{
					if(bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
						{
							this.EntityState = EntityState.Changed;
						}
					}
				}
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Parent Properties

		/// <summary>
		/// Gets or sets the Parent Collection
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// A value that is not a TList of NewsType is stored as null, which detaches the
			// entity.
			set { parentCollection = value as TList<NewsType>; }
		}

		void OnEntityChanged()
		{
			// Not raised while a binding edit is open, so the collection is not told about each
			// field edited inside BeginEdit and EndEdit.
			if(!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// update this entity in the current index selection of the generic ILIst
				parentCollection.EntityChanged(this as NewsType);
			}
		}

		#endregion

		#region Source Based Methods
		/// <summary>
		/// Returns a textual representation of the current entity.
		/// </summary>
		/// <remarks>
		///	Since this method overides the ToString() method, calling ToString() on
		///	a entity will return the following string:
		///
		/// - TypeId: 
		/// - ParentId: 
		/// - TypeName: 
		/// - Property: 
		/// - Description: 
		/// - ReadOnly: 
		/// - CreateDateTime: 
		/// </remarks>
		/// <returns>A string that represents the current object.</returns>	
		public override string ToString()
		{
			System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
			// {8} is the runtime type name and {7} a newline, so the text starts with the type
			// name on its own line. Null columns print as empty. The date is turned to text before
			// formatting, so it follows the current culture rather than the invariant one.
			string result = string.Format(cul, "{8}{7}- TypeId: {0}{7}- ParentId: {1}{7}- TypeName: {2}{7}- Property: {3}{7}- Description: {4}{7}- ReadOnly: {5}{7}- CreateDateTime: {6}{7}",
							TypeId,
							ParentId.HasValue ? ParentId.ToString() : string.Empty, 
							(TypeName == null ? string.Empty : TypeName.ToString()),
							Property,
							(Description == null ? string.Empty : Description.ToString()),
							ReadOnly.HasValue ? ReadOnly.ToString() : string.Empty, 
							CreateDateTime.HasValue ? CreateDateTime.ToString() : string.Empty, 
							Environment.NewLine,
							GetType()
							);
			return result;
		}

		/// <summary>
		/// A Reload is being called on this entity
		/// </summary>		
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			obj.CancelEdit();
			// CancelEdit runs first so an open binding edit is closed before the accepted values
			// are restored.
			// _originalData is only set in AcceptChanges; until it has run, the current values are
			// kept. IsPropertyChanged and HasDataChanged need AcceptChanges to have run once.
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as NewsTypeEntityData;
			}
		}

		/// <summary>
		/// Accepts the changes made to this object and keeps a copy of the current values.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base runs first; the snapshot is then taken of the values being accepted.
			base.AcceptChanges();
			_originalData = null;
			// A field copy is enough, since every field is a value type or an immutable string.
			_originalData = entityData.Clone() as NewsTypeEntityData;
		}

		/// <summary>
		/// Determines whether the specified column has changed since the last accepted values.
		/// </summary>
		/// <param name="column">The column to check.</param>
		public bool IsPropertyChanged(NewsTypeColumn column)
		{
			switch (column)
			{
				case NewsTypeColumn.TypeId:
					return entityData.TypeId != _originalData.TypeId;
				case NewsTypeColumn.ParentId:
					return entityData.ParentId != _originalData.ParentId;
				case NewsTypeColumn.TypeName:
					return entityData.TypeName != _originalData.TypeName;
				case NewsTypeColumn.Property:
					return entityData.Property != _originalData.Property;
				case NewsTypeColumn.Description:
					return entityData.Description != _originalData.Description;
				case NewsTypeColumn.ReadOnly:
					return entityData.ReadOnly != _originalData.ReadOnly;
				case NewsTypeColumn.CreateDateTime:
					return entityData.CreateDateTime != _originalData.CreateDateTime;
			}
			// A column with no case here counts as unchanged.
			return false;
		}

		/// <summary>
		/// Determines whether any value has changed since the last accepted values.
		/// </summary>
		public bool HasDataChanged()
		{
			bool result = false;
			// Each line stops comparing once one column has differed.
			result = result || entityData.TypeId != _originalData.TypeId;
			result = result || entityData.ParentId != _originalData.ParentId;
			result = result || entityData.TypeName != _originalData.TypeName;
			result = result || entityData.Property != _originalData.Property;
			result = result || entityData.Description != _originalData.Description;
			result = result || entityData.ReadOnly != _originalData.ReadOnly;
			result = result || entityData.CreateDateTime != _originalData.CreateDateTime;
			return result;
		}
		#endregion
		
		#region Comparision 	
		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		public virtual NewsType Copy()
		{
			// Values go through the setters, so the copy gets no parent collection, handlers,
			// tracking key or site.
			NewsType copy = new NewsType();
				copy.TypeId = this.TypeId;
				copy.ParentId = this.ParentId;
				copy.TypeName = this.TypeName;
				copy.Property = this.Property;
				copy.Description = this.Description;
				copy.ReadOnly = this.ReadOnly;
				copy.CreateDateTime = this.CreateDateTime;
			// The copy's own snapshot holds the copied values, so HasDataChanged on it is false
			// until it is edited.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Clone the object
		/// </summary>
		/// <param name="x">The object to clone.</param>		
		public static object MakeCopyOf(object x)
		{
			// A null argument is not ICloneable, so it throws as well.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a deep copy of the current Entity.
		/// </summary>
		public virtual NewsType DeepCopy()
		{			
			return EntityHelper.Clone<NewsType>(this as NewsType);
		}

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="NewsTypeBase"/> object, have the same value.
        /// </summary>
        /// <param name="toObject">toObject is a NewsTypeBase object.</param>
        /// <returns> true if toObject is a <see cref="NewsTypeBase"/> object and its value is the same as this instance; otherwise false.</returns>
		public virtual bool Equals(NewsTypeBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			// This resolves to the static overload below, which compares every column.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares two NewsType objects.
		/// </summary>
		/// <param name="Object1">Object 1</param>
		/// <param name="Object2">Object 2</param>
		public static bool Equals(NewsTypeBase Object1, NewsTypeBase Object2)
		{
			// Two nulls are equal; one null is never equal to an object.
			if (Object1==null && Object2==null) {
				return true;
			}
			else if ((Object1==null && Object2!=null) || (Object1!=null && Object2==null)) {
				return false;
			}
			bool equal = true;
			
	
			if (Object1.TypeId != Object2.TypeId)
			{
				equal = false;
			}
	
				
			// Exactly one null means different; two nulls count as equal, with the same rule for
			// every nullable column.
			if (Object1.ParentId == null ^ Object2.ParentId == null)
			{
				equal = false;
			}
			else if (Object1.ParentId != null && (Object1.ParentId != Object2.ParentId))
			{
				equal = false;
			}
					
			if (Object1.TypeName == null ^ Object2.TypeName == null)
			{
				equal = false;
			}
			else if (Object1.TypeName != null && (Object1.TypeName != Object2.TypeName))
			{
				equal = false;
			}
					
	
			if (Object1.Property != Object2.Property)
			{
				equal = false;
			}
	
				
			if (Object1.Description == null ^ Object2.Description == null)
			{
				equal = false;
			}
			else if (Object1.Description != null && (Object1.Description != Object2.Description))
			{
				equal = false;
			}
					
			if (Object1.ReadOnly == null ^ Object2.ReadOnly == null)
			{
				equal = false;
			}
			else if (Object1.ReadOnly != null && (Object1.ReadOnly != Object2.ReadOnly))
			{
				equal = false;
			}
					
			if (Object1.CreateDateTime == null ^ Object2.CreateDateTime == null)
			{
				equal = false;
			}
			else if (Object1.CreateDateTime != null && (Object1.CreateDateTime != Object2.CreateDateTime))
			{
				equal = false;
			}
					
	
			return equal;
		}
	
		#endregion

		#region IComparable Members

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <remarks>
		/// Heirarchy of comparison: EntityId
		/// </remarks>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns></returns>
		public virtual int CompareTo(object obj)
		{
			NewsTypeBase other = obj as NewsTypeBase;
			if (other == null)
			{
				// A null or a non-NewsTypeBase argument sorts before this instance.
				return 1;
			}
			// Only TypeId sets the order: TypeId 3 against TypeId 7 gives a negative result.
			return this.TypeId.CompareTo(other.TypeId);
		}	
		
		#endregion

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Occurs when the entity is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases the entity from its collection and raises the Disposed event.
		/// </summary>
		public void Dispose()
		{
			// The collection link is cleared before Disposed is raised, so handlers see a detached
			// entity.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Raises the Disposed event when disposing.
		/// </summary>
		/// <param name="disposing">true when called from Dispose.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion

		#region EntityId, EntityTableName, TableColumns, EntityTrackingKey
		/// <summary>
		///  This is a reference to the typed <see cref="NewsTypeKey"/> EntityId.
		/// </summary>	
		[XmlIgnore]
		public NewsTypeKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					_entityId = new NewsTypeKey(this);
				}
				return _entityId as NewsTypeKey;
			}
			
			set
			{
				// The key is pointed at this entity before it is stored.
				if (value != null)
					value.Entity = this;
					
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets the unique Key for the Entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
				{
					// Built once from TypeId and kept, so a later TypeId change does not alter it.
					// TypeId 42 gives "NewsType|42"; an unsaved entity with TypeId 0 gives
					// "NewsType|0".
					entityTrackingKey = "NewsType|" + TypeId.ToString();					
				}
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key cannot be reset to be rebuilt.
				if (value != null)
				{
					entityTrackingKey = value;
				}
			}
		}		
		#endregion

        #region ValidationRules
        
        /// <summary>
        /// Add your validation rules in this function here
        /// to call these rules call the following function
        /// ValidationRules.CheckRules()
        /// </summary>
        protected override void AddValidationRules()
        {
            //Validation Rules for strings can be checked for Minlength,Maxlength,Non empty string and null values
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TypeName", 255));
        }
        #endregion
	
	#region NewsTypeEntityData
	/// <summary>
	/// This class is used to track entity properties for the NewsTypeBase class.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class NewsTypeEntityData : System.ICloneable
	{						
		/// <summary>
		/// Clone method implementation for NewsTypeEntityData class.	
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Strings are immutable, so copying the references leaves the copy independent of this
			// instance.
			NewsTypeEntityData _tmp = new NewsTypeEntityData();
			
			_tmp.TypeId = this.TypeId;
			
			_tmp.ParentId = this.ParentId;
			
			_tmp.TypeName = this.TypeName;
			
			_tmp.Property = this.Property;
			
			_tmp.Description = this.Description;
			
			_tmp.ReadOnly = this.ReadOnly;
			
			_tmp.CreateDateTime = this.CreateDateTime;
			
			return _tmp;
		}

		#region NewsTypeEntityDataMembers
				
		/// <summary>
		/// This Entities Primary Key
		/// </summary>
		public System.Int32 TypeId;

		/// <summary>
		/// ParentId
		/// </summary>
		public System.Nullable<System.Int32> ParentId = null; 

		/// <summary>
		/// TypeName
		/// </summary>
		public System.String TypeName;

		/// <summary>
		/// Property
		/// </summary>
		public System.Byte Property;

		/// <summary>
		/// Description
		/// </summary>
		public System.String Description;

		/// <summary>
		/// ReadOnly
		/// </summary>
		public System.Nullable<System.Boolean> ReadOnly = null; 

		/// <summary>
		/// CreateDateTime
		/// </summary>
		public System.Nullable<System.DateTime> CreateDateTime = null; 
		#endregion
	}
	#endregion
	}
}
#pragma warning restore 1591
