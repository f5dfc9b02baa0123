using System;
using Xunit;
using Zennelix.Data;
using Zennelix.Entities;

namespace Zennelix.Tests
{
	/// <summary>
	/// The data layer as the jobs use it: DataRepository configured from app.config's netTiersService
	/// section (SqlNetTiersProvider, text commands from Procedures.xml), on a fresh database.
	/// </summary>
	[Collection("Database")]
	public class DataTests : IClassFixture<TestDatabase>
	{
		/// <summary>
		/// Register, sign in and the home page: insert a member (UserSystem.Register), read it back by
		/// id, find it by name as GetUserByUserName and SignIn do (Find lower-cases the values, the
		/// stored name and hash keep their case), and page the members newest first.
		/// </summary>
		[Fact]
		public void UserRoundTrip()
		{
			string name = "Alice" + Guid.NewGuid().ToString("N").Substring(0, 8);
			User user = new User();
			user.UserName = name;
			user.Password = "E10ADC3949BA59ABBE56E057F20F883E";
			user.Email = name + "@example.com";
			user.CreateDatetime = DateTime.Now.AddYears(1);
			user.LastLoginDateTime = DateTime.Now;
			user.SecurityCode = Guid.NewGuid().ToString("N");
			Assert.True(DataRepository.UserProvider.Insert(user));
			Assert.True(user.UserID > 0);

			User read = DataRepository.UserProvider.GetByUserID(user.UserID);
			Assert.Equal(name, read.UserName);
			Assert.Equal(user.Email, read.Email);

			TList<User> byName = DataRepository.UserProvider.Find("UserName=" + name);
			Assert.Equal(user.UserID, Assert.Single(byName).UserID);
			TList<User> signIn = DataRepository.UserProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", name, user.Password));
			Assert.Equal(user.UserID, Assert.Single(signIn).UserID);
			Assert.Empty(DataRepository.UserProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", name, "wrong")));

			int count;
			TList<User> newest = DataRepository.UserProvider.GetPaged("Enabled=0", "CreateDatetime desc", 0, 1, out count);
			Assert.Equal(user.UserID, Assert.Single(newest).UserID);
		}

		/// <summary>
		/// A call (ServiceSystem.CallService) takes its number from the identity Insert hands back;
		/// CallBills reads it by that number; ProcessCallHistory pages the open calls (Status=1) newest
		/// first.
		/// </summary>
		[Fact]
		public void CallHistoryIdentityAndOpenCalls()
		{
			CallHistory older = NewCall(1, DateTime.Now.AddMinutes(-10));
			CallHistory done = NewCall(2, DateTime.Now.AddMinutes(-5));
			CallHistory newer = NewCall(1, DateTime.Now);
			Assert.True(older.PKID > 0);
			Assert.True(done.PKID > older.PKID && newer.PKID > done.PKID);
			Assert.Equal("call " + done.PKID.ToString(), DataRepository.CallHistoryProvider.GetByPKID(done.PKID).Remark);

			int count;
			TList<CallHistory> open = DataRepository.CallHistoryProvider.GetPaged("Status=1", "CreateTime desc", 0, int.MaxValue, out count);
			Assert.Equal(new[] { newer.PKID, older.PKID }, new[] { open[0].PKID, open[1].PKID });
			Assert.Equal(2, open.Count);
			TList<CallHistory> secondPage = DataRepository.CallHistoryProvider.GetPaged("Status=1", "CreateTime desc", 1, 1, out count);
			Assert.Equal(older.PKID, Assert.Single(secondPage).PKID);
		}

		/// <summary>
		/// The Find branches the webmaster sign-in (AdminSystem.SignIn) goes through: AND, OR, values
		/// lower-cased against mixed-case data, and a where clause with a semicolon, which returns
		/// nothing even where it would match.
		/// </summary>
		[Fact]
		public void FindBranches()
		{
			string name = "WebMaster" + Guid.NewGuid().ToString("N").Substring(0, 8);
			SystemAdmin admin = new SystemAdmin();
			admin.UserName = name;
			admin.Password = "21232F297A57A5A743894A0E4A801FC3";
			admin.Enabled = true;
			admin.CreateDateTime = DateTime.Now;
			Assert.True(DataRepository.SystemAdminProvider.Insert(admin));

			Assert.Equal(admin.AdminID, Assert.Single(DataRepository.SystemAdminProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", name, admin.Password))).AdminID);
			Assert.Empty(DataRepository.SystemAdminProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", name, "nothing")));
			Assert.Equal(admin.AdminID, Assert.Single(DataRepository.SystemAdminProvider.Find(string.Format("UserName='{0}' OR Password='{1}'", name, "nothing"))).AdminID);

			Assert.Empty(DataRepository.SystemAdminProvider.Find(string.Format("UserName='{0}' OR Password='no;thing'", name)));
		}

		private static CallHistory NewCall(byte status, DateTime createTime)
		{
			CallHistory history = new CallHistory();
			history.UserID = 1;
			history.ServiceID = 1;
			history.Price = 1.5m;
			history.StartTime = createTime;
			history.Status = status;
			history.CreateTime = createTime;
			Assert.True(DataRepository.CallHistoryProvider.Insert(history));
			history.Remark = "call " + history.PKID.ToString();
			Assert.True(DataRepository.CallHistoryProvider.Update(history));
			return history;
		}
	}
}
