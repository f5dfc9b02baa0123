#region Using Directives

using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.Bases
{		
	/// <summary>
	/// A delegate representing the DeepLoad support of T0 Table.
	/// </summary>
	internal delegate void DeepLoadHandle<Entity>(TransactionManager transactionManager, TList<Entity> entityList, bool goDeep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession list) where Entity : IEntity, new();
	
	/// <summary>
	/// A delegate representing the DeepLoad support of T0 Table.
	/// </summary>
	internal delegate void DeepLoadSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, bool goDeep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession list) where Entity : IEntity, new();
	
	/// <summary>
	/// A delegate representing the DeepSave support of T0 Table.
	/// </summary>
	internal delegate bool DeepSaveHandle<Entity>(TransactionManager transactionManager, TList<Entity> entityList, DeepSaveType saveType, Type[] childTypes, DeepSession list) where Entity : IEntity, new();
	
	/// <summary>
	/// A delegate representing the DeepSave support of T0 Table.
	/// </summary>
	internal delegate bool DeepSaveSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, DeepSaveType saveType, Type[] childTypes, DeepSession list) where Entity : IEntity, new();
}
