namespace Zennelix.Data
{
	/// <summary>
	/// Base class of the filter builders of the entities.
	/// </summary>
	/// <typeparam name="EntityColumn">The column enum of the entity.</typeparam>
	public class SqlFilterBuilder<EntityColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		public SqlFilterBuilder()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		/// <param name="ignoreCase">Whether the filter ignores case.</param>
		public SqlFilterBuilder(bool ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlFilterBuilder{EntityColumn}"/> class.
		/// </summary>
		/// <param name="ignoreCase">Whether the filter ignores case.</param>
		/// <param name="useAnd">Whether the conditions are joined with AND rather than OR.</param>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
		}
	}
}
