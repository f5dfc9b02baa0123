using System;
using System.Reflection;

namespace Zennelix.Entities
{
	/// <summary>
	/// The default entity factory: makes entities by type name through reflection.
	/// </summary>
	public class EntityFactory : IEntityFactory
	{
		private Assembly currentEntityAssembly = typeof(EntityFactory).Assembly;

		/// <summary>
		/// Initializes a new instance of the <see cref="EntityFactory"/> class.
		/// </summary>
		public EntityFactory()
		{
		}

		/// <summary>
		/// Creates an entity of the type named by <paramref name="typeString"/> (a full name, looked
		/// up in <see cref="CurrentEntityAssembly"/>), or of <paramref name="defaultType"/> when
		/// that names no type.
		/// </summary>
		public IEntity CreateEntity(string typeString, Type defaultType)
		{
			return (IEntity)CreateViewEntity(typeString, defaultType);
		}

		/// <summary>
		/// Creates a view entity the way <see cref="CreateEntity"/> creates an entity.
		/// </summary>
		public object CreateViewEntity(string typeString, Type defaultType)
		{
			Type type = null;
			if (!string.IsNullOrEmpty(typeString))
			{
				type = this.currentEntityAssembly.GetType(typeString, false);
			}
			return Activator.CreateInstance(type ?? defaultType);
		}

		/// <summary>
		/// Gets or sets the assembly the entity types are looked up in.
		/// </summary>
		public Assembly CurrentEntityAssembly
		{
			get { return this.currentEntityAssembly; }
			set { this.currentEntityAssembly = value; }
		}
	}
}
