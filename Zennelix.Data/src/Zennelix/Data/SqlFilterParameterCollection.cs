using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zennelix.Entities;

namespace Zennelix.Data
{
	/// <summary>
	/// Represents a collection of SqlFilterParameter objects.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class SqlFilterParameterCollection : List<SqlFilterParameter>
	{
		private Enum currentColumn;
		private string filterExpression;
	
		/// <summary>
		/// Sets the current column.
		/// </summary>
		/// <param name="column">A <see cref="Enum"/> that specifies the column.</param>
		public void SetCurrentColumn(object column)
		{
			// The cast throws InvalidCastException if column is not an enum value.
			this.currentColumn = (Enum)column;		
		}

		/// <summary>
		/// Gets the parameter name from the current collection.
		/// </summary>
		/// <param name="value">A <see cref="String"/> that specifies the value.</param>
		/// <returns>A <see cref="String"/> representing the parameter.</returns>
		public string GetParameter(string value)
		{
			// The parameter index equals the number of parameters already held, so names run
			// @Param0, @Param1 and so on in the order they are added.
			SqlFilterParameter param = new SqlFilterParameter(this.CurrentColumn, value, this.Count);
			this.Add(param);
			return param.Name;
		}

		/// <summary>
		/// Gets the current column.
		/// </summary>
		/// <value>The current column.					</value>
		public Enum CurrentColumn
		{
			// The current column is whatever SetCurrentColumn last stored, so it must be set
			// before GetParameter for each new column.
			[DebuggerStepThrough()]
			get {return this.currentColumn;}
		}

		/// <summary>
		/// Gets or sets the filter expression.
		/// </summary>
		/// <value>The filter expression.</value>
		public String FilterExpression
		{
			[DebuggerStepThrough()]
			get {return filterExpression;}
			set {filterExpression = value;}
		}
	}
}
