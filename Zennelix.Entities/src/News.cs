/*
 * Concrete News entity whose data and behavior come from NewsBase.
 */
using System;

using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	///		News Entity.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class News : NewsBase
	{
		public News()
		{}
	}
}
