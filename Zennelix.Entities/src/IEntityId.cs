namespace Zennelix.Entities
{
	/// <summary>
	/// A type-neutral IEntity interface
	/// </summary>
	public interface IEntityId<EntityKey> : IEntity
		where EntityKey : IEntityKey, new()
	{
		/// <summary>
		/// The EntityId of an Entity.  Returns an instance of the EntityKey used for the Entity.
		/// </summary>
		EntityKey EntityId { get; set;}
	}
}
