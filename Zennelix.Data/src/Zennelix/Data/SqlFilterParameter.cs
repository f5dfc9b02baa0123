using System;
using System.Data;
using Zennelix.Entities;

namespace Zennelix.Data
{
	/// <summary>	
	/// Represents a sql statement with parameter
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class SqlFilterParameter
	{
		private Enum column;
		private string parameterValue;
		private int parameterIndex;

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlFilterParameter"/> class.
		/// </summary>
		/// <param name="column">A enuemrated type <see cref="Enum"/> indictating the column in the database.</param>
		/// <param name="value">The value.</param>
		/// <param name="index">The value for the parameter index in the database.</param>
		public SqlFilterParameter(Enum column, string value, int index)
		{
			this.column = column;
			this.parameterValue = value;
			this.parameterIndex = index;
		}

		/// <summary>
		/// Gets or sets the column of the sql parameter.
		/// </summary>
		/// <value>The column to get or set.</value>
		public Enum Column
		{
			get {return this.column;}
			set {this.column = value;}
		}

		/// <summary>
		/// Gets or sets the value of the sql parameter.
		/// </summary>
		/// <value>The value to get or set.</value>
		public string Value
		{
			get {return this.parameterValue;}
			set {this.parameterValue = value;}
		}

		/// <summary>
		/// Gets the index of the sql parameter.
		/// </summary>
		/// <value>The index of the sql parameter.</value>
		public int Index
		{
			get {return this.parameterIndex;}
		}	

		/// <summary>
		/// Gets the name of the sql parameter.
		/// </summary>
		/// <value>The name of the sql parameter.</value>
		public string Name
		{
			// Example: an index of 3 gives the name "@Param3".
			get {return String.Format("@Param{0}", this.Index);}
		}

		/// <summary>
		/// Gets the type of the sql parameter.
		/// </summary>
		/// <value>The type of the sql parameter.</value>
		public DbType DbType
		{
			get 
			{
				// DbType.String is the fallback when there is no column or the column enum has no
				// ColumnEnumAttribute.
				DbType type = DbType.String;
				if (this.column != null)
				{
					ColumnEnumAttribute attribute = EntityHelper.GetAttribute<ColumnEnumAttribute>(column);
					if(attribute != null)
						type = attribute.DbType;
				}
				return type;
			}
		}

		/// <summary>
		/// Gets the system type of the sql parameter.
		/// </summary>
		/// <value>The type of the statement.</value>
		public Type SystemType
		{
			get 
			{
				// Falls back to string under the same conditions as DbType, so GetValue then
				// returns the text unconverted in type.
				Type type = typeof(string);
				if (this.column != null)
				{
					ColumnEnumAttribute attribute = EntityHelper.GetAttribute<ColumnEnumAttribute>(column);
					if (attribute != null)
						type = attribute.SystemType;
				}
				return type;
			}
		}

		/// <summary>
		/// Get the value.
		/// </summary>
		/// <returns>The value converted to the parameter's system type.</returns>
		public object GetValue()
		{
			// Conversion goes to SystemType, so text that does not parse as the column's type
			// fails here, when the value is read.
			return EntityUtil.ChangeType(this.Value, this.SystemType);
		}
	}
}
