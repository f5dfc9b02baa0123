using System.Collections;

namespace Zennelix.Entities
{
	/// <summary>
	/// A type-neutral IEntityKey interface
	/// </summary>
	public interface IEntityKey
	{
		/// <summary>
		/// Loads the IEntityKey object from an IDictionary object
		/// </summary>
		void Load(IDictionary values);
				
		/// <summary>
		/// Returns the IEntityKey as an IDictionary object
		/// </summary>
		/// <returns>The IEntityKey as an IDictionary object</returns>
		IDictionary ToDictionary();
	}
}
