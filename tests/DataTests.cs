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
