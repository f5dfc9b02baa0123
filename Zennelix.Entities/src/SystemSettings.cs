using System;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	/// <summary>
	///This class is the Entity class for the SystemSettings entity.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class SystemSettings : SystemSettingsBase
	{
		/// <summary>
		/// Adds nothing to SystemSettingsBase, so its behaviour is entirely inherited.
		/// </summary>
		public SystemSettings() : base()
		{
		}
		
	} // End Class
} // End namespace
