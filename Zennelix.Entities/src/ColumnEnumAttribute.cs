using System;
using System.Data;

namespace Zennelix.Entities
{
	/// <summary>
	/// Describes the table column behind a field of a *Column enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ColumnEnumAttribute : Attribute
	{
		private string name;
		private Type systemType;
		private DbType dbType;
		private bool isPrimaryKey;

		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnEnumAttribute"/> class.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="systemType">The CLR type of the column.</param>
		/// <param name="dbType">The database type of the column.</param>
		/// <param name="isPrimaryKey">Whether the column is (part of) the primary key.</param>
		/// <param name="isIdentity">Whether the column is an identity column.</param>
		/// <param name="allowDbNull">Whether the column accepts NULL.</param>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
		{
			this.name = name;
			this.systemType = systemType;
			this.dbType = dbType;
			this.isPrimaryKey = isPrimaryKey;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnEnumAttribute"/> class for a column
		/// with a length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull)
		{
		}

		/// <summary>
		/// Gets the column name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// Gets the CLR type of the column.
		/// </summary>
		public Type SystemType
		{
			get { return this.systemType; }
		}

		/// <summary>
		/// Gets the database type of the column.
		/// </summary>
		public DbType DbType
		{
			get { return this.dbType; }
		}

		/// <summary>
		/// Gets whether the column is (part of) the primary key.
		/// </summary>
		public bool IsPrimaryKey
		{
			get { return this.isPrimaryKey; }
		}
	}
}
