#region Using Directives
using System;
using System.Data.SqlClient;
using System.Collections; 
using System.Collections.Generic;

using Zennelix.Entities;
using Zennelix.Data;

using Zennelix.Data.Internal;
#endregion Using Directives

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the Base class for any <br /> implementation.
	/// It exposes methods that allows working with DeepLoad events.
	/// Common custom implementations can be added to this class.
	///</summary>
	public class DeepSessionEventArgs
	{
		#region Variable Declarations - private
		/// <summary>
		/// Every field starts as null or false, and the parameterless constructor leaves them that
		/// way for the caller to set.
		/// </summary>
		DeepSession deepSession;
		IList currentEntityList;
		IEntity currentEntity;
		bool cancel = false;
		bool skip = false;
		string currentTypePropertyKey;
		Enum deepTypeValue;
		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Constructs deep session event arguments.
		/// </summary>
		public DeepSessionEventArgs()
		{
		}
		
		/// <summary>
		/// Constructs deep session event arguments.
		/// </summary>
		/// <param name="deepSession"></param>
		/// <param name="currentTypePropertyKey"></param>
		/// <param name="deepTypeValue"></param>
		/// <param name="entity"></param>
		/// <param name="list"></param>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IEntity entity, IList list)
		{
			// Values are stored as given, without null checks. The shorter overloads pass null for
			// either the entity or the list.
			this.DeepSession = deepSession;
			this.CurrentTypePropertyKey = currentTypePropertyKey;
			this.CurrentEntity = entity;
			this.CurrentEntityList = list;
			this.DeepTypeValue = deepTypeValue;
		}
		
		/// <summary>
		/// Constructs deep session event arguments.
		/// </summary>
		/// <param name="deepSession"></param>
		/// <param name="currentTypePropertyKey"></param>
		/// <param name="deepTypeValue"></param>
		/// <param name="list"></param>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IList list)
			: this(deepSession, currentTypePropertyKey, deepTypeValue, null, list)
		{
		}
		
		/// <summary>
		/// Constructs deep session event arguments.
		/// </summary>
		/// <param name="deepSession"></param>
		/// <param name="currentTypePropertyKey"></param>
		/// <param name="deepTypeValue"></param>
		/// <param name="entity"></param>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IEntity entity)
			: this(deepSession, currentTypePropertyKey, deepTypeValue, entity, null)
		{
		}
		#endregion Constructors
		
		#region Public Member Functions
		/// <summary>
		/// The current source Deep Session.
		/// </summary>
		public DeepSession DeepSession
		{
			get { return deepSession; }
			set { deepSession = value; }
		}

		/// <summary>
		/// The current Entity being processed.
		/// </summary>
		public IEntity CurrentEntity
		{
			get { return currentEntity; }
			set { currentEntity = value; }
		}
		
		/// <summary>
		/// The current collection of Entity's the deepLoad event is dealing with.
		/// </summary>
		public IList CurrentEntityList
		{
			get { return currentEntityList; }
			set { currentEntityList = value; }
		}
		
		/// <summary>
		/// Shows what type of object we are currently dealing with
		/// </summary>
		public string CurrentTypePropertyKey
		{
			get { return currentTypePropertyKey; }
			set { currentTypePropertyKey = value; }
		}
		
		/// <summary>
		/// Shows what property value is being used as a filter check.
		/// </summary>
		public Enum DeepTypeValue
		{
			// Typed as Enum, so any enum value can be stored; nothing checks it against a
			// particular enum type.
			get { return deepTypeValue; }
			set { deepTypeValue = value; }
		}
		
		/// <summary>
		/// Inorder to cancel a global DeepSession deepLoad you must set this property to True and return it to the calling method.
		/// This effectively short circuits the current DeepSession, cancelling it and therefore all other property/related 
		/// child objects that might have been loaded.
		/// </summary>
		/// <example>
		/// DeepSessionEventArgs.Cancel = true;
		/// </example>
		public bool Cancel
		{
			// Cancel ends the whole deep session, while Skip passes over only the current object.
			// Both start false and are read back by whoever raised the event.
			get { return cancel; }
			set { cancel = value; }
		}
		
		/// <summary>
		/// Skip the current object and return to the calling method.
		/// </summary>
		public bool Skip
		{
			get { return skip; }
			set { skip = value; }
		}
		#endregion Public Member Functions
		
	} // end class

} // end namespace
