#region Using Directives
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Zennelix.Entities;	

#endregion

namespace Zennelix.Entities
{	
	///<summary>
	/// An object representation of the 'News' table. [No description found]<br/>
	/// Primary Key(s): 'NewsID'<br/>
	///</summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class NewsBase : EntityBase, 
		IEntityId<NewsKey>, 
		System.ICloneable, IEditableObject, IComponent
	{		
		#region New Events 
		
		#region New Events
		///<summary>
		/// Occurs before a column is changed
		///</summary>
		[field: NonSerialized]
		public event NewsEventHandler ColumnChanging;
		
		///<summary>
		/// Occurs after a column has been changed
		///</summary>
		[field: NonSerialized]
		public event NewsEventHandler ColumnChanged;
		#endregion New Events
		#endregion
		
		#region Variable Declarations
		/// <summary>
		/// entityData holds current values, _originalData the values as of the last AcceptChanges,
		/// and backupData the snapshot taken by BeginEdit for CancelEdit.
		/// </summary>
		NewsEntityData entityData;
		NewsEntityData _originalData;
		NewsEntityData backupData;
		string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection and raises no
		/// collection change notices until one is assigned.
		/// </summary>
		[NonSerialized]
		private TList<News> parentCollection;
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, collection change notices
		/// are held back and a second BeginEdit keeps the first snapshot.
		/// </summary>
		bool inTxn = false;
		#endregion

		#region Properties		
		
		#region NewsID
		///<summary>
		///
		///</summary>
		[DataObjectField(true, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.Guid NewsID
		{
			get { return entityData.NewsID; }
			set
			{
				// Assigning the same value returns early, so no events are raised and the state
				// does not become Changed.
				if (entityData.NewsID == value)
				    return;
				
				OnColumnChanging(NewsColumn.NewsID, entityData.NewsID);
				
				entityData.NewsID = value;
				// The key object is kept in step with the column; the EntityId getter creates the
				// key on first use.
				EntityId.NewsID = value;
				// Added and Deleted states are left as they are; only an unchanged entity is
				// marked Changed.
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				// ColumnChanged receives the new value, while ColumnChanging above received the
				// old one.
				OnColumnChanged(NewsColumn.NewsID, entityData.NewsID);
				OnPropertyChanged("NewsID");
			}
		}
		
		///<summary>
		///
		///</summary>
		[Browsable(false)]
		public virtual System.Guid OriginalNewsID
		{
			get { return entityData.OriginalNewsID; }
			// Stored without events or state change, so it is not treated as an edit.
			set { entityData.OriginalNewsID = value; }
		}
		#endregion
		
		#region TypeID
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 TypeID
		{
			get { return entityData.TypeID; }
			set
			{
				if (entityData.TypeID == value)
				    return;
				
				OnColumnChanging(NewsColumn.TypeID, entityData.TypeID);
				
				entityData.TypeID = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.TypeID, entityData.TypeID);
				OnPropertyChanged("TypeID");
			}
		}
		
		#endregion
		
		#region Tags
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, true, 60)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Tags
		{
			get { return entityData.Tags; }
			set
			{
				if (entityData.Tags == value)
				    return;
				
				OnColumnChanging(NewsColumn.Tags, entityData.Tags);
				
				entityData.Tags = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.Tags, entityData.Tags);
				OnPropertyChanged("Tags");
			}
		}
		
		#endregion
		
		#region Title
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, true, 255)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Title
		{
			get { return entityData.Title; }
			set
			{
				if (entityData.Title == value)
				    return;
				
				OnColumnChanging(NewsColumn.Title, entityData.Title);
				
				entityData.Title = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.Title, entityData.Title);
				OnPropertyChanged("Title");
			}
		}
		
		#endregion
		
		#region Contents
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Contents
		{
			get { return entityData.Contents; }
			set
			{
				if (entityData.Contents == value)
				    return;
				
				OnColumnChanging(NewsColumn.Contents, entityData.Contents);
				
				entityData.Contents = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.Contents, entityData.Contents);
				OnPropertyChanged("Contents");
			}
		}
		
		#endregion
		
		#region Hits
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32? Hits
		{
			get { return entityData.Hits; }
			set
			{
				// Nullable comparison: null equals null, so setting null over null is a no-op, and
				// null against a number counts as a change.
				if (entityData.Hits == value)
				    return;
				
				OnColumnChanging(NewsColumn.Hits, entityData.Hits);
				
				entityData.Hits = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.Hits, entityData.Hits);
				OnPropertyChanged("Hits");
			}
		}
		
		#endregion
		
		#region CommendTimes
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 CommendTimes
		{
			get { return entityData.CommendTimes; }
			set
			{
				if (entityData.CommendTimes == value)
				    return;
				
				OnColumnChanging(NewsColumn.CommendTimes, entityData.CommendTimes);
				
				entityData.CommendTimes = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.CommendTimes, entityData.CommendTimes);
				OnPropertyChanged("CommendTimes");
			}
		}
		
		#endregion
		
		#region IsDeleted
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Boolean? IsDeleted
		{
			get { return entityData.IsDeleted; }
			set
			{
				if (entityData.IsDeleted == value)
				    return;
				
				OnColumnChanging(NewsColumn.IsDeleted, entityData.IsDeleted);
				
				entityData.IsDeleted = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.IsDeleted, entityData.IsDeleted);
				OnPropertyChanged("IsDeleted");
			}
		}
		
		#endregion
		
		#region CreateDateTime
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime CreateDateTime
		{
			get { return entityData.CreateDateTime; }
			set
			{
				if (entityData.CreateDateTime == value)
				    return;
				
				OnColumnChanging(NewsColumn.CreateDateTime, entityData.CreateDateTime);
				
				entityData.CreateDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.CreateDateTime, entityData.CreateDateTime);
				OnPropertyChanged("CreateDateTime");
			}
		}
		
		#endregion
		
		#region LastUpdatedDateTime
		///<summary>
		///
		///</summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime LastUpdatedDateTime
		{
			get { return entityData.LastUpdatedDateTime; }
			set
			{
				if (entityData.LastUpdatedDateTime == value)
				    return;
				
				OnColumnChanging(NewsColumn.LastUpdatedDateTime, entityData.LastUpdatedDateTime);
				
				entityData.LastUpdatedDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
	
				OnColumnChanged(NewsColumn.LastUpdatedDateTime, entityData.LastUpdatedDateTime);
				OnPropertyChanged("LastUpdatedDateTime");
			}
		}
		
		#endregion
		
		#pragma warning disable 1591
		
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			// Table name used by shared entity code; it must match the database table.
			get { return "News"; }
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// The order here matches the property order and the NewsColumn cases below; a new
				// column needs the array size raised.
				string[] columns = new String[10];
				columns[0] = "NewsID";
				columns[1] = "TypeID";
				columns[2] = "Tags";
				columns[3] = "Title";
				columns[4] = "Contents";
				columns[5] = "Hits";
				columns[6] = "CommendTimes";
				columns[7] = "IsDeleted";
				columns[8] = "CreateDateTime";
				columns[9] = "LastUpdatedDateTime";
				return columns;
			}
		}
		
		#pragma warning restore 1591
		
		#endregion
		
		#region CancelAddNew Event
		/// <summary>
		/// Occurs when an AddNew gets Cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// A delegate that refers to methods that take no arguments and returns no value that are called when an AddNew gets Cancelled.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// SuppressEntityEvents silences this event as well as the column events.
			if (!SuppressEntityEvents)
			{
				// Copied to a local so a handler removed on another thread between the check and
				// the call cannot cause a null call.
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		// Wrapping IEditableObject
		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The snapshot is a field-by-field copy, so CancelEdit can swap it back without
				// being affected by later edits.
				this.backupData = this.entityData.Clone() as NewsEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores values only; EntityState changes made by setters during the edit are
				// not rolled back.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row that a binding added and then cancelled is taken out of its collection
				// again.
				if (bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove((News) this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{		
			if (inTxn)
			{
				this.backupData = null;		
				
				if (this.IsDirty)
				{
					// A new bound row becomes Added when it was edited, rather than Changed.
					if (bindingIsNew)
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

				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// row.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion IEditableObject Members
		
		/// <summary>
		/// Gets or sets the parent collection that contains this <see cref="News"/> instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Anything that is not a TList<News> is stored as null.
			set { parentCollection = value as TList<News>; }
		}

		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="NewsBase"/> class.
		/// </summary>
		public NewsBase()
		{
			this.entityData = new NewsEntityData();
			this.backupData = null;
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="NewsBase"/> class.
		/// </summary>
		public NewsBase(System.Guid newsNewsID, System.Int32 newsTypeID, System.String newsTags, System.String newsTitle, System.String newsContents, System.Int32? newsHits, System.Int32 newsCommendTimes, System.Boolean? newsIsDeleted, System.DateTime newsCreateDateTime, System.DateTime newsLastUpdatedDateTime)
		{
			this.entityData = new NewsEntityData();
			this.backupData = null;
			
			// Goes through the property setters, so each value that differs from the default
			// raises the column events and ends in EntityState handling the same as an edit.
			this.NewsID = newsNewsID;
			this.TypeID = newsTypeID;
			this.Tags = newsTags;
			this.Title = newsTitle;
			this.Contents = newsContents;
			this.Hits = newsHits;
			this.CommendTimes = newsCommendTimes;
			this.IsDeleted = newsIsDeleted;
			this.CreateDateTime = newsCreateDateTime;
			this.LastUpdatedDateTime = newsLastUpdatedDateTime;			
		}

		/// <summary>
		/// Factory method to create an instance of the <see cref="News"/> class.
		/// </summary>
		/// <returns>A new <see cref="News"/> instance.</returns>
		public static News CreateNews(System.Guid newsNewsID, System.Int32 newsTypeID, System.String newsTags, System.String newsTitle, System.String newsContents, System.Int32? newsHits, System.Int32 newsCommendTimes, System.Boolean? newsIsDeleted, System.DateTime newsCreateDateTime, System.DateTime newsLastUpdatedDateTime)
		{
			News newNews = new News();
			newNews.NewsID = newsNewsID;
			newNews.TypeID = newsTypeID;
			newNews.Tags = newsTags;
			newNews.Title = newsTitle;
			newNews.Contents = newsContents;
			newNews.Hits = newsHits;
			newNews.CommendTimes = newsCommendTimes;
			newNews.IsDeleted = newsIsDeleted;
			newNews.CreateDateTime = newsCreateDateTime;
			newNews.LastUpdatedDateTime = newsLastUpdatedDateTime;
			return newNews;		
		}

		#endregion Constructors
		
		#region Convenience Events Raise method

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="NewsColumn"/> that is the source of the event.</param>
		public void OnColumnChanging(NewsColumn column)
		{
			// The value is null here, so handlers cannot tell the old value from this overload.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="NewsColumn"/> that is the source of the event.</param>
		public void OnColumnChanged(NewsColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="NewsColumn"/> that is the source of the event.</param>
		/// <param name="value">The original value of the column that triggered the event.</param>
		public void OnColumnChanging(NewsColumn column, object value)
		{
			// When the manager does not track changed entities, the first change to a tracked,
			// non-added entity drops it from tracking.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{	
				NewsEventHandler handler = ColumnChanging;
				if(handler != null) 
				{
					handler(this, new NewsEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="NewsColumn"/> that is the source of the event.</param>
		/// <param name="value">The original value of the column that triggered the event.</param>
		public void OnColumnChanged(NewsColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				NewsEventHandler handler = ColumnChanged;
				if(handler != null) 
				{
					handler(this, new NewsEventArgs(column, value));
				}
				// Collection notification happens only when events are not suppressed.
				OnEntityChanged();
			}
		}

		private void OnEntityChanged()
		{
			// Held back during an edit transaction so a bound collection is notified once edits
			// end.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as News);
			}
		}
		
		///<summary>
		/// Reverts any changes made to this <see cref="News"/> instance to it's original value.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit first undoes any open edit, then all values are reset to the accepted
			// snapshot, when AcceptChanges has set one.
			if (this._originalData == null)
				return;
			this.entityData = null;
			this.entityData = this._originalData.Clone() as NewsEntityData;
		}

		/// <summary>
		/// Accepts the changes made to this <see cref="News"/> object.
		/// </summary>
		public override void AcceptChanges()
		{
			// Base state handling runs first; then the current values become the new baseline for
			// IsPropertyChanged and HasDataChanged.
			base.AcceptChanges();
			
			this._originalData = null;
			this._originalData = this.entityData.Clone() as NewsEntityData;
		}
		#endregion Convenience Events Raise method
		
		#region Delta methods
		///<summary>
		/// Determines wheter the specific property value of this instance has changed.
		///</summary>
		///<param name="column">
		///The <see cref="NewsColumn"/> enumerated value of the property to check.
		///</param>
		///<returns>
		///<c>True</c> if the property specific property value of this instance has changed.
		///</returns>
		public bool IsPropertyChanged(NewsColumn column)
		{
			switch (column)
			{
				case NewsColumn.NewsID:
					// These comparisons need _originalData to exist, which only AcceptChanges
					// provides.
					return entityData.NewsID != _originalData.NewsID;
				case NewsColumn.TypeID:
					return entityData.TypeID != _originalData.TypeID;
				case NewsColumn.Tags:
					// String comparison here is by value, so an equal but separate string does not
					// count as a change.
					return entityData.Tags != _originalData.Tags;
				case NewsColumn.Title:
					return entityData.Title != _originalData.Title;
				case NewsColumn.Contents:
					return entityData.Contents != _originalData.Contents;
				case NewsColumn.Hits:
					return entityData.Hits != _originalData.Hits;
				case NewsColumn.CommendTimes:
					return entityData.CommendTimes != _originalData.CommendTimes;
				case NewsColumn.IsDeleted:
					return entityData.IsDeleted != _originalData.IsDeleted;
				case NewsColumn.CreateDateTime:
					return entityData.CreateDateTime != _originalData.CreateDateTime;
				case NewsColumn.LastUpdatedDateTime:
					return entityData.LastUpdatedDateTime != _originalData.LastUpdatedDateTime;
				default:
					// Unknown columns report no change.
					return false;
			}
		}

		///<summary>
		/// Determines whether this <see cref="News"/> instance has been changed.
		///</summary>
		///<returns>
		///True if the instance (or any of it's children), has changed; otherwise false.
		///</returns>
		public bool HasDataChanged()
		{
			bool result = false;
			// Once result is true, the remaining comparisons are skipped by the short-circuit.
			result = result || entityData.NewsID != _originalData.NewsID;
			result = result || entityData.TypeID != _originalData.TypeID;
			result = result || entityData.Tags != _originalData.Tags;
			result = result || entityData.Title != _originalData.Title;
			result = result || entityData.Contents != _originalData.Contents;
			result = result || entityData.Hits != _originalData.Hits;
			result = result || entityData.CommendTimes != _originalData.CommendTimes;
			result = result || entityData.IsDeleted != _originalData.IsDeleted;
			result = result || entityData.CreateDateTime != _originalData.CreateDateTime;
			result = result || entityData.LastUpdatedDateTime != _originalData.LastUpdatedDateTime;
			return result;
		}
		#endregion
		
		#region Copy methods

		/// <summary>
		/// Creates a new <see cref="News"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="News"/> instance that is a copy of this instance.</returns>
		public virtual News Copy()
		{
			News copy = new News();
			copy.NewsID = this.NewsID;
			// OriginalNewsID is copied directly because it has no change events.
			copy.OriginalNewsID = this.OriginalNewsID;
			copy.TypeID = this.TypeID;
			copy.Tags = this.Tags;
			copy.Title = this.Title;
			copy.Contents = this.Contents;
			copy.Hits = this.Hits;
			copy.CommendTimes = this.CommendTimes;
			copy.IsDeleted = this.IsDeleted;
			copy.CreateDateTime = this.CreateDateTime;
			copy.LastUpdatedDateTime = this.LastUpdatedDateTime;			
			// Makes the copy's current values its baseline, so it starts unchanged relative to
			// itself.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Called by the .Clone() method.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Creates a new object that is a copy of the specified instance.
		/// </summary>
		/// <param name="x">The instance to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// Non-cloneable input raises NotSupportedException; null also fails the check and
			// throws.
			if(x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new <see cref="News"/> instance that is a copy of the current instance without any 
		/// event subscribers.
		/// </summary>
		/// <returns>A new <see cref="News"/> instance that is a copy of this instance.</returns>
		public virtual News DeepCopy()
		{
			// The comment above says the copy has no event subscribers; the events themselves are
			// marked NonSerialized.
			return EntityHelper.Clone<News>(this as News);
		}
		
		#endregion

		#region Misc methods
		
		/// <summary>
		/// Indicates whether the current entity is equal to another entity of its same type.
		/// </summary>
		/// <param name="toObject">An entity to compare with this instance.</param>
		/// <returns>
		/// true if the current entity is equal to the other parameter; otherwise, false.
		/// </returns>
		public virtual bool Equals(NewsBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}

			// Calls the static overload below; both null and non-null cases are handled there.
			return Equals(this, toObject);
		}
		

		///<summary>
		/// Determines wheter the two specified Object instances have the same value.
		///</summary>
		///<param name="Object1">The first object to evaluate.</param>
		///<param name="Object2">The second object to evaluate.</param>
		///<returns>True if the value of Object1 equals the value of Object2; otherwise, false.</returns>
		public static bool Equals(NewsBase Object1, NewsBase Object2)
		{
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// Exactly one null gives false; both null was handled just above.
			if (Object1 == null ^ Object2 == null)
			{
				return false;
			}
			
			// Every column is checked even after a mismatch; the result only moves from true to
			// false.
			bool result = true;
			
			if (Object1.NewsID != Object2.NewsID)
			{
				result = false;
			}
			
			if (Object1.TypeID != Object2.TypeID)
			{
				result = false;
			}
			
			// Both-null and both-set-equal count as equal; only one null counts as different.
			if (Object1.Tags != null && Object2.Tags != null)
			{
				if (Object1.Tags != Object2.Tags)
				{
					result = false;
				}
			}
			else if (Object1.Tags == null ^ Object2.Tags == null)
			{
				result = false;
			}
			
			if (Object1.Title != null && Object2.Title != null)
			{
				if (Object1.Title != Object2.Title)
				{
					result = false;
				}
			}
			else if (Object1.Title == null ^ Object2.Title == null)
			{
				result = false;
			}
			
			if (Object1.Contents != null && Object2.Contents != null)
			{
				if (Object1.Contents != Object2.Contents)
				{
					result = false;
				}
			}
			else if (Object1.Contents == null ^ Object2.Contents == null)
			{
				result = false;
			}
			
			if (Object1.Hits != null && Object2.Hits != null)
			{
				if (Object1.Hits != Object2.Hits)
				{
					result = false;
				}
			}
			else if (Object1.Hits == null ^ Object2.Hits == null)
			{
				result = false;
			}
			
			if (Object1.CommendTimes != Object2.CommendTimes)
			{
				result = false;
			}
			
			if (Object1.IsDeleted != null && Object2.IsDeleted != null)
			{
				if (Object1.IsDeleted != Object2.IsDeleted)
				{
					result = false;
				}
			}
			else if (Object1.IsDeleted == null ^ Object2.IsDeleted == null)
			{
				result = false;
			}
			
			if (Object1.CreateDateTime != Object2.CreateDateTime)
			{
				result = false;
			}
			
			if (Object1.LastUpdatedDateTime != Object2.LastUpdatedDateTime)
			{
				result = false;
			}
			
			return result;
		}

		#endregion Misc methods
		
		#region IComponent Members

		private System.ComponentModel.ISite _site;
		///<summary>
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[SoapIgnore]
		public System.ComponentModel.ISite Site { 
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
		
		#region Disposed Event
		/// <summary>
		/// Adds or removes event handlers for the <see cref="Disposed" /> event.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;
		#endregion
		
		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		public void Dispose() 
		{
			// The collection link is dropped before Disposed is raised, so handlers see no parent.
			this.parentCollection = null;
			Dispose(true);
			// The class has no finalizer shown; this keeps the usual dispose pattern for
			// subclasses.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing)
			{
				// Disposed is raised only on the managed path.
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEntityId<NewsKey> Members
		NewsKey _entityId = null;
		
		/// <summary>
		/// Gets or sets the <see cref="NewsKey"/> for this <see cref="News"/>
		/// </summary>
		[XmlIgnore]
		public NewsKey EntityId
		{
			get 
			{
				// Created lazily and bound to this entity, so setting the key's NewsID updates
				// this row.
				if (_entityId == null)
					_entityId = new NewsKey(this);

				return _entityId;
			}
			set
			{
				// An assigned key is tied back to this entity; null clears the key and the next
				// get creates a new one.
				if (value != null)
					value.Entity = this;

				_entityId = value;
			}
		}
		#endregion

		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the <see cref="EntityTrackingKey"/> used for tracking <see cref="News"/> instances in <see cref="DataRepository.EntityManager"/>.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
				{
					// Built once from the NewsID current at first read and cached; a later NewsID
					// change does not change the key. For example, a NewsID Guid g gives "News|"
					// followed by g's text.
					entityTrackingKey = "News|" + NewsID.ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so an explicit key cannot be cleared back to the derived one.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion
		
		#region ToString Methods
		
		/// <summary>
		///	ToString provides a string representation of an entity.
		/// </summary>
		/// <remarks>
		///	ToString provides a string representation of an entity, using the format like the following:
		///  NewsID: [value] - TypeID: [value] - Tags: [value] - Title: [value] - Contents: [value] - Hits: [value] - CommendTimes: [value] - IsDeleted: [value] - CreateDateTime: [value] - LastUpdatedDateTime: [value] 
		/// </remarks>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
			// Argument 11 is the type name and 10 the newline; nulls print as empty text.
			// Invariant culture keeps dates and numbers the same on any server.
			return string.Format(ci, "{11}{10}- NewsID: {0}{10}- TypeID: {1}{10}- Tags: {2}{10}- Title: {3}{10}- Contents: {4}{10}- Hits: {5}{10}- CommendTimes: {6}{10}- IsDeleted: {7}{10}- CreateDateTime: {8}{10}- LastUpdatedDateTime: {9}{10}", NewsID, TypeID, (Tags == null) ? string.Empty : Tags.ToString(), (Title == null) ? string.Empty : Title.ToString(), (Contents == null) ? string.Empty : Contents.ToString(), (Hits.HasValue) ? Hits.ToString() : string.Empty, CommendTimes, (IsDeleted.HasValue) ? IsDeleted.ToString() : string.Empty, CreateDateTime, LastUpdatedDateTime, System.Environment.NewLine, GetType());
		}
		#endregion
		
		#region Source Part

		/// <summary>
		/// Registers the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Validation rules from the generator
			ValidationRules.AddRule(Zennelix.Entities.Validation.CommonRules.StringMaxLength, new Zennelix.Entities.Validation.CommonRules.MaxLengthRuleArgs("Tags", 60));
			// Limits match the column sizes declared on the Tags (60) and Title (255) properties.
			ValidationRules.AddRule(Zennelix.Entities.Validation.CommonRules.StringMaxLength, new Zennelix.Entities.Validation.CommonRules.MaxLengthRuleArgs("Title", 255));
		}
		
		#endregion			
		
		#region NewsEntityData class

		/// <summary>
		/// Defines a News business entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class NewsEntityData : System.ICloneable
		{
			#region Variable Declarations
			public System.Guid NewsID;
			public System.Guid OriginalNewsID;
			public System.Int32 TypeID;
			public System.String Tags;
			public System.String Title;
			public System.String Contents;
			/// <summary>
			/// Null means no database value; the other value types start at their defaults, and the
			/// dates at DateTime.MinValue.
			/// </summary>
			public System.Int32? Hits = null;
			public System.Int32 CommendTimes;
			public System.Boolean? IsDeleted = null;
			public System.DateTime CreateDateTime = DateTime.MinValue;
			public System.DateTime LastUpdatedDateTime = DateTime.MinValue;
			#endregion
			
			#region ICloneable Members
			
			/// <summary>
			/// Called by the .Clone() method.
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				// Shallow copy: strings are shared, which is fine because strings cannot be
				// changed in place.
				NewsEntityData _tmp = new NewsEntityData();
					
				_tmp.NewsID = this.NewsID;
				_tmp.OriginalNewsID = this.OriginalNewsID;
				_tmp.TypeID = this.TypeID;
				_tmp.Tags = this.Tags;
				_tmp.Title = this.Title;
				_tmp.Contents = this.Contents;
				_tmp.Hits = this.Hits;
				_tmp.CommendTimes = this.CommendTimes;
				_tmp.IsDeleted = this.IsDeleted;
				_tmp.CreateDateTime = this.CreateDateTime;
				_tmp.LastUpdatedDateTime = this.LastUpdatedDateTime;
				return _tmp;
			}
			
			#endregion
		}
		#endregion NewsEntityData class
	}
} // end namespace
