#region Using directives

using System;
using System.ComponentModel;
#endregion

namespace Zennelix.Entities
{
	#region Converter Base class for entity specific type converters
	
	/// <summary>
	/// Base class for all GenericTypeConverter converters
	/// </summary>
	public class GenericTypeConverter : TypeConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericTypeConverter"/> class.
		/// </summary>
		public GenericTypeConverter()
		{
		}
		
		/// <summary>
		/// Returns whether this converter can convert the object to the specified type, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>		
		/// <param name="destinationType">A <see cref="Type"/> that represents the type you want to convert to.</param>
		/// <returns>
		/// <c>true</c> if this converter can perform the conversion; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>Only needed to create instance descriptor for object</remarks>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// InstanceDescriptor is the only extra target. Every other type falls back to
			// TypeConverter.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		} 
		
		/// <summary>
		/// ConvertTo
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="culture">A <see cref="System.Globalization.CultureInfo"/>.</param>
		/// <param name="val">Object to convert.</param>
		/// <param name="destinationType">A <see cref="Type"/> that represents the type you want to convert to.</param>
		/// <returns>
		/// An <see cref="System.ComponentModel.Design.Serialization.InstanceDescriptor"/> that represents the converted value.
		/// </returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object val, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// A null val throws here. A type without a public parameterless constructor yields
				// a null ctor.
				Type t = val.GetType();
				System.Reflection.ConstructorInfo ctor = t.GetConstructor(Type.EmptyTypes);
				// isComplete is false, so the descriptor only recreates the object through its
				// parameterless constructor, and property values have to be set separately.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
			}
			return base.ConvertTo(context, culture, val, destinationType);
		}
	}
	#endregion
}
