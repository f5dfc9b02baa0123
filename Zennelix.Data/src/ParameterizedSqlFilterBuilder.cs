namespace Zennelix.Data
{
	/// <summary>
	/// Base class of the parameter builders of the entities.
	/// </summary>
	/// <typeparam name="EntityColumn">The column enum of the entity.</typeparam>
	public class ParameterizedSqlFilterBuilder<EntityColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterizedSqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		public ParameterizedSqlFilterBuilder()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterizedSqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		/// <param name="ignoreCase">Whether the filter ignores case.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterizedSqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		/// <param name="ignoreCase">Whether the filter ignores case.</param>
		/// <param name="useAnd">Whether the conditions are joined with AND rather than OR.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
		}
	}
}
