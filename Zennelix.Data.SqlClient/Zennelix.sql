-- Zennelix database: the tables read and written by Zennelix.Data.SqlClient, then the seed rows the site needs to start.
-- T-SQL for SQL Server 2005 or later; batches are separated by GO. There are no foreign keys and no secondary indexes.

CREATE TABLE [User] (
	[UserID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[UserType] int NOT NULL,
	[UserName] varchar(255) NOT NULL,
	[ServiceNumber] varchar(20) NULL,
	[ActualName] varchar(50) NULL,
	[NickName] varchar(255) NULL,
	[Gender] bit NULL,
	[Password] varchar(255) NOT NULL,
	[PasswordSalt] varchar(20) NOT NULL,
	[SecurityQuestion] varchar(255) NULL,
	[SecurityAnswer] varchar(255) NULL,
	[SecurityCode] varchar(50) NULL,
	[SecurityCodeValid] bit NULL,
	[Email] varchar(255) NULL,
	[Mobile] varchar(255) NULL,
	[Phone] varchar(255) NULL,
	[HomePage] varchar(100) NULL,
	[Address] varchar(255) NULL,
	[PostCode] varchar(50) NULL,
	[CityCode] varchar(50) NULL,
	[Balance] money NOT NULL,
	[Proportion] real NULL,
	[AccountBank] varchar(100) NULL,
	[AccountNumber] varchar(50) NULL,
	[Mark] int NOT NULL,
	[LoginTimes] int NOT NULL,
	[LastLoginIpAddress] varchar(15) NULL,
	[LastLoginDateTime] datetime NOT NULL,
	[LoginState] tinyint NOT NULL,
	[Authentication] bit NOT NULL,
	[Enabled] bit NOT NULL,
	[LastUpdatedTime] datetime NULL,
	[CreateDatetime] datetime NULL
)
GO

CREATE TABLE [UserType] (
	[UserTypeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ParentID] int NOT NULL,
	[TypeName] varchar(50) NOT NULL,
	[Proportion] real NULL,
	[Description] varchar(max) NULL,
	[IsDefault] bit NOT NULL,
	[CreateTime] datetime NULL
)
GO

CREATE TABLE [SystemSettings] (
	[PKID] uniqueidentifier NOT NULL PRIMARY KEY,
	[Name] nvarchar(50) NOT NULL,
	[Url] varchar(100) NOT NULL,
	[SystemUserID] int NOT NULL,
	[StartUserID] bigint NULL,
	[EndUserID] bigint NULL,
	[UserMode] tinyint NOT NULL,
	[AgentUser] varchar(50) NOT NULL,
	[AgentPass] varchar(50) NULL,
	[Proportion] float NULL,
	[BasicPrice] money NOT NULL,
	[IsDefault] bit NOT NULL,
	[CreateTime] datetime NOT NULL
)
GO

CREATE TABLE [SystemAdmin] (
	[AdminID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[UserName] varchar(50) NOT NULL,
	[Password] varchar(50) NOT NULL,
	[Enabled] bit NOT NULL,
	[CreateDateTime] datetime NOT NULL
)
GO

CREATE TABLE [IUser] (
	[PKID] uniqueidentifier NOT NULL PRIMARY KEY,
	[UserID] int NULL,
	[IUserID] varchar(50) NOT NULL,
	[IUserName] varchar(50) NULL,
	[Password] varchar(50) NOT NULL,
	[Balance] money NULL,
	[SystemSettingID] uniqueidentifier NOT NULL,
	[CreateTime] datetime NULL
)
GO

CREATE TABLE [News] (
	[NewsID] uniqueidentifier NOT NULL PRIMARY KEY,
	[TypeID] int NOT NULL,
	[Tags] varchar(60) NULL,
	[Title] varchar(255) NULL,
	[Contents] nvarchar(max) NULL,
	[Hits] int NULL,
	[CommendTimes] int NOT NULL,
	[IsDeleted] bit NULL,
	[CreateDateTime] datetime NOT NULL,
	[LastUpdatedDateTime] datetime NOT NULL
)
GO

CREATE TABLE [NewsType] (
	[TypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ParentId] int NULL,
	[TypeName] nvarchar(255) NULL,
	[Property] tinyint NOT NULL,
	[Description] nvarchar(max) NULL,
	[ReadOnly] bit NULL,
	[CreateDateTime] datetime NULL
)
GO

CREATE TABLE [Service] (
	[ServiceID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[UserID] int NOT NULL,
	[CategoryID] int NOT NULL,
	[ServiceNumber] varchar(20) NULL,
	[Title] nvarchar(100) NOT NULL,
	[Description] varchar(500) NULL,
	[ServiceImage] varchar(150) NOT NULL,
	[PhoneNumber] varchar(30) NOT NULL,
	[PhoneNumber2] varchar(20) NULL,
	[Hits] int NOT NULL,
	[CommendTimes] int NOT NULL,
	[Price] money NOT NULL,
	[State] tinyint NOT NULL,
	[Enabled] bit NOT NULL,
	[CreateTime] datetime NOT NULL
)
GO

CREATE TABLE [ServiceCategory] (
	[CategoryID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ParentID] int NOT NULL,
	[CategoryCode] varchar(50) NULL,
	[CategoryName] varchar(50) NOT NULL,
	[Description] varchar(50) NULL,
	[CreateDateTime] datetime NULL
)
GO

CREATE TABLE [ServiceRankCategory] (
	[ServiceRankCategoryID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CategoryName] varchar(50) NOT NULL,
	[Price] money NOT NULL,
	[Rank] int NOT NULL,
	[State] bit NOT NULL,
	[StartTime] datetime NOT NULL,
	[EndTime] datetime NOT NULL,
	[Description] varchar(500) NOT NULL,
	[CreateDateTime] datetime NOT NULL
)
GO

CREATE TABLE [ServiceRank] (
	[ServiceRankID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ServiceRankCategoryID] int NOT NULL,
	[ServiceID] int NOT NULL,
	[Price] money NOT NULL,
	[StartTime] datetime NOT NULL,
	[EndTime] datetime NOT NULL,
	[State] bit NOT NULL,
	[CreateDateTime] datetime NULL
)
GO

CREATE TABLE [ServiceEvaluation] (
	[PKID] uniqueidentifier NOT NULL PRIMARY KEY,
	[ServiceID] int NOT NULL,
	[UserID] int NULL,
	[Score] tinyint NOT NULL,
	[Reason] nvarchar(500) NULL,
	[CreateTime] datetime NOT NULL
)
GO

CREATE TABLE [CallHistory] (
	[PKID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[UserID] int NOT NULL,
	[UserPhoneNumber] varchar(20) NOT NULL,
	[ServiceID] int NOT NULL,
	[ServicePhoneNumber] varchar(20) NOT NULL,
	[SequenceNumber] varchar(50) NULL,
	[Price] money NOT NULL,
	[Remark] nvarchar(500) NULL,
	[StartTime] datetime NOT NULL,
	[EndTime] datetime NULL,
	[Status] tinyint NOT NULL,
	[Cause] nvarchar(50) NULL,
	[CreateTime] datetime NOT NULL
)
GO

CREATE TABLE [ChargeHistory] (
	[PKID] uniqueidentifier NOT NULL PRIMARY KEY,
	[UserID] int NOT NULL,
	[ServiceID] int NOT NULL,
	[ChargeMode] tinyint NOT NULL,
	[ChargeType] tinyint NOT NULL,
	[ChargeCurrency] tinyint NOT NULL,
	[Amount] money NOT NULL,
	[Balance] money NOT NULL,
	[State] tinyint NOT NULL,
	[Message] varchar(2000) NULL,
	[Remark] nvarchar(1000) NULL,
	[ChargeDateTime] datetime NOT NULL
)
GO

CREATE TABLE [PaymentHistory] (
	[PaymentID] uniqueidentifier NOT NULL PRIMARY KEY,
	[PaymentType] tinyint NOT NULL,
	[OrderID] varchar(50) NULL,
	[PaymentTime] datetime NOT NULL,
	[PaymentCurrency] tinyint NOT NULL,
	[UserID] int NOT NULL,
	[Amount] money NOT NULL,
	[Balance] money NOT NULL,
	[Remark] varchar(1000) NULL,
	[IsPrepay] bit NOT NULL,
	[State] bit NOT NULL,
	[CreateTime] datetime NOT NULL
)
GO

-- Seed rows: a root member type, the system user that the default settings name, the default system settings
-- and a first webmaster account. Passwords are the lower-case hex MD5 of the UTF-8 password:
-- the system user's password is 'system', the webmaster's is 'admin' (user name 'admin').
DECLARE @UserTypeID int
DECLARE @SystemUserID int

INSERT INTO [UserType] ([ParentID], [TypeName], [Proportion], [Description], [IsDefault], [CreateTime])
VALUES (0, 'Member', 0.8, 'Root member type', 1, GETDATE())
SET @UserTypeID = SCOPE_IDENTITY()

INSERT INTO [User] ([UserType], [UserName], [ServiceNumber], [ActualName], [NickName], [Gender], [Password], [PasswordSalt],
	[SecurityQuestion], [SecurityAnswer], [SecurityCode], [SecurityCodeValid], [Email], [Mobile], [Phone], [HomePage], [Address],
	[PostCode], [CityCode], [Balance], [Proportion], [AccountBank], [AccountNumber], [Mark], [LoginTimes], [LastLoginIpAddress],
	[LastLoginDateTime], [LoginState], [Authentication], [Enabled], [LastUpdatedTime], [CreateDatetime])
VALUES (@UserTypeID, 'system', NULL, 'system', 'system', NULL, '54b53072540eeeb8f8e9343e71f28176', '',
	NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
	NULL, NULL, 0, 0.8, NULL, NULL, 0, 0, NULL,
	GETDATE(), 0, 1, 1, GETDATE(), GETDATE())
SET @SystemUserID = SCOPE_IDENTITY()

INSERT INTO [SystemSettings] ([PKID], [Name], [Url], [SystemUserID], [StartUserID], [EndUserID], [UserMode], [AgentUser],
	[AgentPass], [Proportion], [BasicPrice], [IsDefault], [CreateTime])
VALUES ('838E5A62-9010-41C8-B005-2FFF7A54129C', 'default', 'http://127.0.0.1:8080/telephony', @SystemUserID, 8001000000, 8001000099, 0, 'agent',
	'agent', 0.5, 0.1, 1, GETDATE())

INSERT INTO [SystemAdmin] ([UserName], [Password], [Enabled], [CreateDateTime])
VALUES ('admin', '21232f297a57a5a743894a0e4a801fc3', 1, GETDATE())
GO
