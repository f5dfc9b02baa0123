using System;
using System.Common;
using Xunit;
using Zennelix.Business;
using Zennelix.Data;
using Zennelix.Entities;

namespace Zennelix.Tests
{
	/// <summary>
	/// The tests that share the database file of app.config run one after another.
	/// </summary>
	[CollectionDefinition("Database")]
	public class DatabaseCollection
	{
	}

	/// <summary>
	/// The business rules the sign-in, registration and call jobs rest on, through Zennelix.Business
	/// on a fresh database. UserSystem.CreateUser and Charge need an HttpContext (activation link,
	/// gateway script), so members are inserted here as CreateUser stores them.
	/// </summary>
	[Collection("Database")]
	public class BusinessTests : IClassFixture<TestDatabase>
	{
		private static User AddUser(string name, string password, bool activated, bool enabled)
		{
			User user = new User();
			user.UserName = name;
			user.Password = Security.Encrypt(Security.Method.MD5, password);
			user.Email = "member@example.com";
			user.CreateDatetime = DateTime.Now;
			user.LastLoginDateTime = DateTime.Now;
			user.SecurityCode = Guid.NewGuid().ToString("N");
			user.Authentication = activated;
			user.Enabled = enabled;
			Assert.True(DataRepository.UserProvider.Insert(user));
			return user;
		}

		/// <summary>
		/// signin.aspx: the right password of an active member signs in; a wrong password, a member
		/// who has not activated the account and a locked member are refused, each with its message.
		/// </summary>
		[Fact]
		public void UserSignIn()
		{
			User active = AddUser("Alice", "secret", true, true);
			AddUser("Bob", "secret", false, true);
			AddUser("Carol", "secret", true, false);

			ResultData result = UserSystem.SignIn("Alice", "secret");
			Assert.True(result.IsSuccess);
			Assert.Equal(active.UserID, ((User)result.ReturnValue).UserID);

			result = UserSystem.SignIn("Alice", "Secret");
			Assert.False(result.IsSuccess);
			Assert.Equal("用户名或密码错误", result.Message);

			result = UserSystem.SignIn("Bob", "secret");
			Assert.False(result.IsSuccess);
			Assert.Equal("账户未激活", result.Message);

			result = UserSystem.SignIn("Carol", "secret");
			Assert.False(result.IsSuccess);
			Assert.Equal("账户被锁定", result.Message);
		}

		/// <summary>
		/// webmaster/signin.aspx: the seeded webmaster (admin/admin) signs in; a wrong password does not.
		/// </summary>
		[Fact]
		public void AdminSignIn()
		{
			ResultData result = AdminSystem.SignIn("admin", "admin");
			Assert.True(result.IsSuccess);
			Assert.Equal("admin", ((SystemAdmin)result.ReturnValue).UserName);

			Assert.False(AdminSystem.SignIn("admin", "wrong").IsSuccess);
		}

		/// <summary>
		/// register.aspx refuses a taken name: a stored name is found, also one with a quote; a new
		/// one is not.
		/// </summary>
		[Fact]
		public void UserExists()
		{
			AddUser("O'Brien", "secret", true, true);

			Assert.True(UserSystem.Exists("O'Brien"));
			Assert.False(UserSystem.Exists("Nobody"));
		}

		/// <summary>
		/// Numbers sent to Web800: an 11-digit mobile gets a leading 0; dashes and spaces go.
		/// </summary>
		[Fact]
		public void FormatPhoneNumber()
		{
			Assert.Equal("013812345678", Web800.FormatPhoneNumber("13812345678"));
			Assert.Equal("01012345678", Web800.FormatPhoneNumber("010-1234 5678"));
		}
	}
}
