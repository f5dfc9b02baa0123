/*
 * Concrete ServiceCategory entity adding only a parameterless constructor; everything else comes
 * from ServiceCategoryBase.
 */
using System;

using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	///		ServiceCategory Entity.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class ServiceCategory : ServiceCategoryBase
	{
		public ServiceCategory()
		{}
	}
}
