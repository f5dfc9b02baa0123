#region Using Directives
using System;
using System.Data.SqlClient;

using Zennelix.Entities;
using Zennelix.Data;

using Zennelix.Data.Internal;

#endregion

namespace Zennelix.Data.Bases
{
	#region ChildEntityTypeAttribute

	/// <summary>
	/// Child type association for deep loading.
	/// </summary>
	[Serializable]
		[CLSCompliant(true)]
		public class ChildEntityTypeAttribute : Attribute
		{
		private readonly Type entityType;
		
		/// <summary>
		/// Constructs a new ChildEntityTypeAttribute.
		/// </summary>
		/// <param name="entityType"></param>
		public ChildEntityTypeAttribute(Type entityType)
		{
			// The type is stored as given; null is accepted.
			this.entityType = entityType;
		}
		
		/// <summary>
		/// The associated child Entity type.
		/// </summary>
		public Type EntityType
		{
			get { return entityType; }
		}
		/// <summary>
		/// Helper function for determining the enum property type.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static Type GetType(Enum e)
		{
			ChildEntityTypeAttribute attr = EntityHelper.GetAttribute<ChildEntityTypeAttribute>(e);
			Type type = null;
			
			// An enum member without a ChildEntityTypeAttribute yields null, so callers must check
			// the result.
			if (attr != null)
			{
				type = attr.EntityType;
			}
			return type;
		}
	} //end class
	#endregion

	#region ChildEntityProperty
	
	/// <summary>
	/// Type association enum value based on child enum property.
	/// </summary>
	/// <typeparam name="ChildEntityTypesEnum"></typeparam>
	public class ChildEntityProperty<ChildEntityTypesEnum> : IChildEntityProperty
	{
		private ChildEntityTypesEnum name;
		/// <summary>
		/// Childs enum type value.
		/// </summary>
		public ChildEntityTypesEnum Name
		{
			get { return name; }
			set { name = value; }
		}
		
		/// <summary>
		/// Casts the outer object value to an enum.
		/// </summary>
		public System.Enum ChildEntityType
		{
			// Boxes Name and casts it with as, which gives null when the type argument is not an
			// enum type.
			get { return (object) this.Name as System.Enum; }
		}

	}	
	#endregion
}
