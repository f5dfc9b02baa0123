using System;
using System.Data;
using System.Linq;

namespace Zennelix.Entities
{
    /// <summary>
    /// User 列名枚举
    /// </summary>
    [Serializable]
    public enum UserColumn
    {
        /// <summary>
        /// UserID 用户编号
        /// </summary>
        [EnumTextValue("UserID")]
        [ColumnEnum("UserID", typeof(Int32), DbType.Int32, true, true, false)]
        UserID = 1,

        /// <summary>
        /// UserType 用户类型
        /// </summary>
        [EnumTextValue("UserType")]
        [ColumnEnum("UserType", typeof(Int32), DbType.Int32, false, false, false)]
        UserType = 2,

        /// <summary>
        /// UserName 用户账户
        /// </summary>
        [EnumTextValue("UserName")]
        [ColumnEnum("UserName", typeof(String), DbType.AnsiString, false, false, false, 255)]
        UserName = 3,

        /// <summary>
        /// ServiceNumber 军号
        /// </summary>
        [EnumTextValue("ServiceNumber")]
        [ColumnEnum("ServiceNumber", typeof(String), DbType.AnsiString, false, false, true, 20)]
        ServiceNumber = 4,

        /// <summary>
        /// ActualName 真实姓名
        /// </summary>
        [EnumTextValue("ActualName")]
        [ColumnEnum("ActualName", typeof(String), DbType.AnsiString, false, false, true, 50)]
        ActualName = 5,

        /// <summary>
        /// NickName 昵称
        /// </summary>
        [EnumTextValue("NickName")]
        [ColumnEnum("NickName", typeof(String), DbType.AnsiString, false, false, true, 255)]
        NickName = 6,

        /// <summary>
        /// Gender 性别
        /// </summary>
        [EnumTextValue("Gender")]
        [ColumnEnum("Gender", typeof(Boolean), DbType.Boolean, false, false, true)]
        Gender = 7,

        /// <summary>
        /// Password 密码
        /// </summary>
        [EnumTextValue("Password")]
        [ColumnEnum("Password", typeof(String), DbType.AnsiString, false, false, false, 255)]
        Password = 8,

        /// <summary>
        /// PasswordSalt 密码盐（加密）
        /// </summary>
        [EnumTextValue("PasswordSalt")]
        [ColumnEnum("PasswordSalt", typeof(String), DbType.AnsiString, false, false, false, 20)]
        PasswordSalt = 9,

        /// <summary>
        /// SecurityQuestion 密保问题
        /// </summary>
        [EnumTextValue("SecurityQuestion")]
        [ColumnEnum("SecurityQuestion", typeof(String), DbType.AnsiString, false, false, true, 255)]
        SecurityQuestion = 10,

        /// <summary>
        /// SecurityAnswer 密码答案
        /// </summary>
        [EnumTextValue("SecurityAnswer")]
        [ColumnEnum("SecurityAnswer", typeof(String), DbType.AnsiString, false, false, true, 255)]
        SecurityAnswer = 11,

        /// <summary>
        /// SecurityCode 密保短信验证码
        /// </summary>
        [EnumTextValue("SecurityCode")]
        [ColumnEnum("SecurityCode", typeof(String), DbType.AnsiString, false, false, true, 50)]
        SecurityCode = 12,

        /// <summary>
        /// SecurityCodeValid 密保验证码是否已验证
        /// </summary>
        [EnumTextValue("SecurityCodeValid")]
        [ColumnEnum("SecurityCodeValid", typeof(Boolean), DbType.Boolean, false, false, true)]
        SecurityCodeValid = 13,

        /// <summary>
        /// Email 邮箱（公共访问）
        /// </summary>
        [EnumTextValue("Email")]
        [ColumnEnum("Email", typeof(String), DbType.AnsiString, false, false, true, 255)]
        Email = 14,

        /// <summary>
        /// Mobile 手机号（公共访问）
        /// </summary>
        [EnumTextValue("Mobile")]
        [ColumnEnum("Mobile", typeof(String), DbType.AnsiString, false, false, true, 255)]
        Mobile = 15,

        /// <summary>
        /// Phone 座机号（公共访问）
        /// </summary>
        [EnumTextValue("Phone")]
        [ColumnEnum("Phone", typeof(String), DbType.AnsiString, false, false, true, 255)]
        Phone = 16,

        /// <summary>
        /// HomePage 个人主页（公共访问）
        /// </summary>
        [EnumTextValue("HomePage")]
        [ColumnEnum("HomePage", typeof(String), DbType.AnsiString, false, false, true, 100)]
        HomePage = 17,

        /// <summary>
        /// Address 地址
        /// </summary>
        [EnumTextValue("Address")]
        [ColumnEnum("Address", typeof(String), DbType.AnsiString, false, false, true, 255)]
        Address = 18,

        /// <summary>
        /// PostCode 邮编
        /// </summary>
        [EnumTextValue("PostCode")]
        [ColumnEnum("PostCode", typeof(String), DbType.AnsiString, false, false, true, 50)]
        PostCode = 19,

        /// <summary>
        /// CityCode 城市代码
        /// </summary>
        [EnumTextValue("CityCode")]
        [ColumnEnum("CityCode", typeof(String), DbType.AnsiString, false, false, true, 50)]
        CityCode = 20,

        /// <summary>
        /// Balance 账户余额
        /// </summary>
        [EnumTextValue("Balance")]
        [ColumnEnum("Balance", typeof(Decimal), DbType.Currency, false, false, false)]
        Balance = 21,

        /// <summary>
        /// Proportion 返点（占比）
        /// </summary>
        [EnumTextValue("Proportion")]
        [ColumnEnum("Proportion", typeof(Single), DbType.Single, false, false, true)]
        Proportion = 22,

        /// <summary>
        /// AccountBank 银行账户
        /// </summary>
        [EnumTextValue("AccountBank")]
        [ColumnEnum("AccountBank", typeof(String), DbType.AnsiString, false, false, true, 100)]
        AccountBank = 23,

        /// <summary>
        /// AccountNumber 银行账号
        /// </summary>
        [EnumTextValue("AccountNumber")]
        [ColumnEnum("AccountNumber", typeof(String), DbType.AnsiString, false, false, true, 50)]
        AccountNumber = 24,

        /// <summary>
        /// Mark 标识
        /// <para>1 无名数据</para>
        /// </summary>
        [EnumTextValue("Mark")]
        [ColumnEnum("Mark", typeof(Int32), DbType.Int32, false, false, false)]
        Mark = 25,

        /// <summary>
        /// LoginTimes 登录次数
        /// </summary>
        [EnumTextValue("LoginTimes")]
        [ColumnEnum("LoginTimes", typeof(Int32), DbType.Int32, false, false, false)]
        LoginTimes = 26,

        /// <summary>
        /// LastLoginIpAddress 最后登录Ip地址
        /// </summary>
        [EnumTextValue("LastLoginIpAddress")]
        [ColumnEnum("LastLoginIpAddress", typeof(String), DbType.AnsiString, false, false, true, 15)]
        LastLoginIpAddress = 27,

        /// <summary>
        /// LastLoginDateTime 最后登录日期时间
        /// </summary>
        [EnumTextValue("LastLoginDateTime")]
        [ColumnEnum("LastLoginDateTime", typeof(DateTime), DbType.DateTime, false, false, false)]
        LastLoginDateTime = 28,

        /// <summary>
        /// LoginState 登录状态
        /// <para>0 离线</para>
        /// <para>1 上线</para>
        /// <para>2 忙碌</para>
        /// </summary>
        [EnumTextValue("LoginState")]
        [ColumnEnum("LoginState", typeof(Byte), DbType.Byte, false, false, false)]
        LoginState = 29,

        /// <summary>
        /// Authentication 是否认证
        /// </summary>
        [EnumTextValue("Authentication")]
        [ColumnEnum("Authentication", typeof(Boolean), DbType.Boolean, false, false, false)]
        Authentication = 30,

        /// <summary>
        /// Enabled 账户是否可用
        /// </summary>
        [EnumTextValue("Enabled")]
        [ColumnEnum("Enabled", typeof(Boolean), DbType.Boolean, false, false, false)]
        Enabled = 31,

        /// <summary>
        /// LastUpdatedTime 最后更新时间
        /// </summary>
        [EnumTextValue("LastUpdatedTime")]
        [ColumnEnum("LastUpdatedTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        LastUpdatedTime = 32,

        /// <summary>
        /// CreateDatetime 创建时间
        /// </summary>
        [EnumTextValue("CreateDatetime")]
        [ColumnEnum("CreateDatetime", typeof(DateTime), DbType.DateTime, false, false, true)]
        CreateDatetime = 33
    } // End UserColumn
}
