using System;
using System.Xml.Serialization;

using Zennelix;
using Zennelix.Entities;


namespace Zennelix.Entities
{	
	/// <summary>
	/// Concrete user record. All behaviour comes from IUserBase.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class IUser : IUserBase
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="IUser"/> class.
		/// </summary>
		public IUser() : base() {}

		#endregion Constructors

		#region Private Methods

		#endregion Private Methods

		#region Static Helper Functions

		#endregion Static Helper Functions
	}
}
