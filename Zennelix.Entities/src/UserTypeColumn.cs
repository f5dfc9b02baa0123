using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Zennelix.Entities
{
    /// <summary>
    /// UserType 列名枚举
    /// </summary>
    [Serializable]
    public enum UserTypeColumn
    {
        /// <summary>
        /// UserTypeID 用户类型ID
        /// </summary>
        [EnumTextValue("UserTypeID")]
        [ColumnEnum("UserTypeID", typeof(Int32), DbType.Int32, true, true, false)]
        UserTypeID = 1,

        /// <summary>
        /// ParentID 父ID
        /// </summary>
        [EnumTextValue("ParentID")]
        [ColumnEnum("ParentID", typeof(Int32), DbType.Int32, false, false, false)]
        ParentID = 2,

        /// <summary>
        /// TypeName 类型名称
        /// </summary>
        [EnumTextValue("TypeName")]
        [ColumnEnum("TypeName", typeof(String), DbType.AnsiString, false, false, false, 50)]
        TypeName = 3,

        /// <summary>
        /// Proportion 返点比例
        /// </summary>
        [EnumTextValue("Proportion")]
        [ColumnEnum("Proportion", typeof(Single), DbType.Single, false, false, true)]
        Proportion = 4,

        /// <summary>
        /// Description 描述
        /// </summary>
        [EnumTextValue("Description")]
        [ColumnEnum("Description", typeof(String), DbType.AnsiString, false, false, true)]
        Description = 5,

        /// <summary>
        /// IsDefault 是否默认
        /// </summary>
        [EnumTextValue("IsDefault")]
        [ColumnEnum("IsDefault", typeof(Boolean), DbType.Boolean, false, false, false)]
        IsDefault = 6,

        /// <summary>
        /// CreateTime 创建时间
        /// </summary>
        [EnumTextValue("CreateTime")]
        [ColumnEnum("CreateTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        CreateTime = 7
    } // End UserTypeColumn
}
