#region Using directives
using System;
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// This type represents a record in the 'User' table. Inherits from <see cref="UserBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class User : UserBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="User"/> class.
		/// </summary>
		public User() : base()
		{}
	}
} // end namespace
