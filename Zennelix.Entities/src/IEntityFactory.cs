using System;
using System.Reflection;
using Microsoft.Practices.ObjectBuilder;

namespace Zennelix.Entities
{
	/// <summary>
	/// Interface for EntityFactory 
	/// </summary>
	public interface IEntityFactory
	{
		/// <summary>
		/// Creates an entity using a string. 
		/// </summary>
		/// <param name="typeString">The full qualified string representation of an entity to create an entity using Reflection. If this is set to String.Empty, the defaultType will be used.</param>
		/// <param name="defaultType">The type of the entity to create if typeString is not successful.</param>
		/// <returns>An instantiated IEntity</returns>
		IEntity CreateEntity(string typeString, Type defaultType);		

		/// <summary>
		/// Create View Entity
		/// </summary>
		/// <param name="typeString"></param>
		/// <param name="defaultType"></param>
		/// <returns></returns>
		object CreateViewEntity(string typeString, Type defaultType);

		/// <summary>
		/// Get/Set CurrrentEntityAssembly
		/// </summary>
		Assembly CurrentEntityAssembly { get; set;}
	}
}
