#region Using Directives

using System; using System.Data;   using System.Collections;  using System.Collections.Generic;
using Zennelix.Entities;
using Zennelix.Data;

#endregion Using Directives

namespace Zennelix.Data.Bases
{	
	/// <summary>
	/// This class is the Base class for any <br /> implementation.
	/// It exposes methods that allows working with CommandEventArgs.
	/// Common custom implementations can be added to this class.
	/// </summary>
	public class CommandEventArgs
	{
		#region Variable Declarations - private
		/// <summary>
		/// The parameterless constructor sets nothing, so all four fields start null.
		/// </summary>
		System.Data.Common.DbCommand command;
		IList currentEntityList;
		IEntity currentEntity;
		string methodName;
		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Constructs command event arguments.
		/// </summary>
		public CommandEventArgs()
		{
		}

		/// <summary>
		/// Constructs command event arguments.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="methodName"></param>
		/// <param name="entity"></param>
		/// <param name="list"></param>
		public CommandEventArgs(System.Data.Common.DbCommand command, string methodName, IEntity entity, IList list)
		{
			// References are kept, not copied, so a handler that changes the command acts on the
			// caller's command object.
			this.Command = command;
			this.MethodName = methodName;
			this.CurrentEntity = entity;
			this.CurrentEntityList = list;
		}
		
		/// <summary>
		/// Constructs command event arguments.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="methodName"></param>
		/// <param name="list"></param>
		public CommandEventArgs(System.Data.Common.DbCommand command, string methodName, IList list)
			: this(command, methodName, null, list)
		{
		}
		
		/// <summary>
		/// Constructs command event arguments.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="methodName"></param>
		public CommandEventArgs(System.Data.Common.DbCommand command, string methodName)
			: this(command, methodName, null, null)
		{
		}
		
		/// <summary>
		/// Constructs command event arguments.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="methodName"></param>
		/// <param name="entity"></param>
		public CommandEventArgs(System.Data.Common.DbCommand command, string methodName, IEntity entity)
			: this(command, methodName, entity, null)
		{
		}
		#endregion Constructors
		
		#region Public Member Functions
		/// <summary>
		/// Settable, so a handler can replace the command the event concerns.
		/// </summary>
		public System.Data.Common.DbCommand Command
		{
			get { return command; }
			set { command = value; }
		}
		
		/// <summary>
		/// The method name exactly as passed in, with no check against real members.
		/// </summary>
		public string MethodName
		{
			get { return methodName; }
			set { methodName = value; }
		}
		
		/// <summary>
		/// Null when built with the list-only or command-only constructor.
		/// </summary>
		public IEntity CurrentEntity
		{
			get { return currentEntity; }
			set { currentEntity = value; }
		}
		
		/// <summary>
		/// Null when built with the entity-only or command-only constructor.
		/// </summary>
		public IList CurrentEntityList
		{
			get { return currentEntityList; }
			set { currentEntityList = value; }
		}
		#endregion Public Member Functions

	} // end class

} // end namespace
