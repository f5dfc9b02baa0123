using System;
using System.Common;
using System.Data;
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
	/// The business rules the sign-in, registration and call jobs rest on that the site tests cannot reach,
	/// through Zennelix.Business on a fresh database. UserSystem.CreateUser mails an activation link, which needs an
	/// HttpContext, after it stores the member; the other members are inserted here as CreateUser stores them.
	/// </summary>
	[Collection("Database")]
	public class BusinessTests : IClassFixture<TestDatabase>
	{
		private static void AddUser(string name, bool activated)
		{
			User user = new User();
			user.UserName = name;
			user.Password = Security.Encrypt(Security.Method.MD5, "secret");
			user.Email = "member@example.com";
			user.CreateDatetime = DateTime.Now;
			user.LastLoginDateTime = DateTime.Now;
			user.SecurityCode = Guid.NewGuid().ToString("N");
			user.Authentication = activated;
			user.Enabled = true;
			Assert.True(DataRepository.UserProvider.Insert(user));
		}

		/// <summary>
		/// Sign-in refuses a member who has not activated the account (the site tests cannot make one:
		/// registration needs the check code). The other sign-in branches run in the site tests.
		/// </summary>
		[Fact]
		public void SignInRefusesAnAccountNotActivated()
		{
			AddUser("Bob", false);

			ResultData result = UserSystem.SignIn("Bob", "secret");
			Assert.False(result.IsSuccess);
			Assert.Equal("账户未激活", result.Message);
		}

		/// <summary>
		/// register.aspx's name check (UserSystem.Exists) finds a stored name with a quote; the site tests check
		/// a taken and a free plain name.
		/// </summary>
		[Fact]
		public void UserExistsWithAQuote()
		{
			AddUser("O'Brien", true);

			Assert.True(UserSystem.Exists("O'Brien"));
		}

		/// <summary>
		/// register.aspx (UserSystem.CreateUser; the site tests cannot pass its check code): a new member takes the
		/// default member type and its share of the calls to the member's services.
		/// </summary>
		[Fact]
		public void CreateUserTakesTheDefaultTypesShare()
		{
			UserSystem.CreateUser("Carol", "secret", "q", "a", false, "carol@example.com");

			User user = UserSystem.GetUserByUserName("Carol");
			UserType type = UserSystem.GetDefaultUserType();
			Assert.Equal(type.UserTypeID, user.UserType);
			Assert.Equal(0.8f, user.Proportion);
		}

		/// <summary>
		/// The rating counts of view.aspx (GetServiceEvalutation) and of the service lists (GetServices): more than
		/// 255 ratings of one score, and ratings of 3 and 1 without a 5, each count under its own score, in one row.
		/// </summary>
		[Fact]
		public void RatingCounts()
		{
			Service service = new Service();
			service.Title = "rated";
			service.ServiceImage = string.Empty;
			service.PhoneNumber = "01088888888";
			service.CreateTime = DateTime.Now;
			Assert.True(DataRepository.ServiceProvider.Insert(service));
			for (int i = 0; i < 256; i++)
				ServiceSystem.Evaluate(service.ServiceID + 1, null, 5, "r");
			foreach (byte score in new byte[] { 3, 1, 1 })
				ServiceSystem.Evaluate(service.ServiceID, null, score, "r");

			int good, middle, bad;
			ServiceSystem.GetServiceEvalutation(service.ServiceID + 1, out good, out middle, out bad);
			Assert.Equal(256, good);
			ServiceSystem.GetServiceEvalutation(service.ServiceID, out good, out middle, out bad);
			Assert.Equal(new[] { 0, 1, 2 }, new[] { good, middle, bad });
			DataTable services = ServiceSystem.GetServices("[Service].ServiceID=" + service.ServiceID);
			Assert.Equal(1, services.Rows.Count);
			Assert.Equal(new object[] { 0, 1, 2 }, new[] { services.Rows[0]["Score5"], services.Rows[0]["Score3"], services.Rows[0]["Score1"] });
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
