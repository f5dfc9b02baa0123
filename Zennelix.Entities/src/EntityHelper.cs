using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace Zennelix.Entities
{
	/// <summary>
	/// Helpers shared by the entities and the providers.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// Returns a deep copy of a serializable object, made by serializing and deserializing it.
		/// </summary>
		/// <typeparam name="T">The type of the object.</typeparam>
		/// <param name="item">The object to copy.</param>
		public static T Clone<T>(T item)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// Returns the attribute of type <typeparamref name="T"/> on an enum field, or null.
		/// </summary>
		/// <typeparam name="T">The attribute type.</typeparam>
		/// <param name="e">The enum value.</param>
		public static T GetAttribute<T>(Enum e) where T : class
		{
			FieldInfo field = e.GetType().GetField(e.ToString());
			if (field == null)
			{
				return null;
			}
			object[] attributes = field.GetCustomAttributes(typeof(T), false);
			return attributes.Length > 0 ? attributes[0] as T : null;
		}
	}
}
