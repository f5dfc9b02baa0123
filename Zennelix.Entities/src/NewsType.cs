#region Using Directives

using System;
using System.Data.SqlClient;
using Zennelix.Entities;

#endregion Using Directives

namespace Zennelix.Entities
{		
	/// <summary>
	/// This class represent the <see cref="NewsType"/> object.
	/// It inherits the NewsTypeBase class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class NewsType : NewsTypeBase
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NewsType"/> class.
		/// </summary>
		public NewsType() : base() { }
		#endregion Constructors
	}
}
