#region Using directives
using System;
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// This type represents a record in the 'SystemAdmin' table. Inherits from <see cref="SystemAdminBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SystemAdmin : SystemAdminBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemAdmin"/> class.
		/// </summary>
		public SystemAdmin() : base()
		{}
	}
} // end namespace
