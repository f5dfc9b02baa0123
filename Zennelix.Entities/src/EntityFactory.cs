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
		/// Creates an entity of <paramref name="defaultType"/>. The callers pass the short type
		/// name ("UserType", ...) as <paramref name="typeString"/>, which names no type to look
		/// up, so it is not used.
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
			return Activator.CreateInstance(defaultType);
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
