using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The member area's jobs over HTTP, as the seeded member system (home page quick sign-in): profile, password,
	/// statement, publishing and managing services, bidding slots and bids. Services and slots are
	/// made through the site with unique names; the services are deleted again, the password is put back.
	/// </summary>
	[Collection("Site")]
	public class MemberPagesTests
	{
		private readonly SiteFixture site;

		public MemberPagesTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>basic.aspx saves the profile, and with a ReturnUrl goes back there.</summary>
		[Fact]
		public void EditProfile()
		{
			CookieContainer member = site.MemberSignIn();
			string address = SiteFixture.Unique("mp");
			string body = site.Submit("member/info/basic.aspx?ReturnUrl=%7e%2fmember%2fservice%2frelease.aspx", member, null, "tbAddress=" + address, "rblGender=0", "btnSave=保存");
			Assert.Contains("alertAndRedirect('资料更新成功!','../service/release.aspx'", body);
			string page = site.Get("member/info/basic.aspx", member);
			Assert.Contains("value=\"" + address + "\"", page);
			Assert.Matches("value=\"0\" checked", page);
		}

		/// <summary>changepass.aspx refuses a wrong old password; the right one sets a new password that signs in.</summary>
		[Fact]
		public void ChangePassword()
		{
			CookieContainer member = site.MemberSignIn();
			Assert.Equal("旧密码填写不正确!", SiteFixture.Alert(site.Submit("member/changepass.aspx", member, null, "tbPassword=wrong", "tbNewPass=mp-pass1", "tbConfrimPassword=mp-pass1", "btnSave=")));
			Assert.Equal("登陆成功", site.MemberSignIn("system"));
			try
			{
				Assert.Equal("密码修改成功!", SiteFixture.Alert(site.Submit("member/changepass.aspx", member, null, "tbPassword=system", "tbNewPass=mp-pass1", "tbConfrimPassword=mp-pass1", "btnSave=")));
				Assert.Equal("用户名或密码错误", site.MemberSignIn("system"));
				Assert.Equal("登陆成功", site.MemberSignIn("mp-pass1"));
			}
			finally
			{
				site.Submit("member/changepass.aspx", member, null, "tbPassword=mp-pass1", "tbNewPass=system", "tbConfrimPassword=system", "btnSave=");
			}
			Assert.Equal("登陆成功", site.MemberSignIn("system"));
		}

		/// <summary>
		/// release.aspx refuses a price below 0.5 and publishes a right service, which list.aspx shows; a second big
		/// class, once chosen, offers its own sub-category, under which a service is published.
		/// </summary>
		[Fact]
		public void ReleaseService()
		{
			CookieContainer member = site.MemberSignIn();
			string title = SiteFixture.Unique("mp");
			Assert.Equal("服务费不能低于0.5元/分钟", SiteFixture.Alert(Release(member, title, "0.3")));
			Assert.Equal("服务费格式不正确!", SiteFixture.Alert(Release(member, title, "1,5x")));
			Assert.Equal("服务发布成功", SiteFixture.Alert(Release(member, title, "1.5")));
			Assert.Contains("<td>" + title + "</td>", FindPage("member/service/list.aspx", member, title));
			Delete(member, title);

			// A second big class, with a sub-category, chosen on the page.
			CookieContainer admin = site.WebmasterSignIn();
			site.AddCategory(admin, SiteFixture.Unique("mp"), "0");
			string child = SiteFixture.Unique("mp"), big = site.AddCategory(admin, SiteFixture.Unique("mp"), "0");
			site.AddCategory(admin, child, big);
			string page = site.Get("member/service/release.aspx", member);
			page = site.Submit("member/service/release.aspx", member, page, "dplBigClass=" + big, "__EVENTTARGET=" + SiteFixture.Name(page, "dplBigClass"));
			Assert.Equal("服务发布成功", SiteFixture.Alert(Release(member, title, "1.5", page)));
			Assert.Matches("<option selected=\"selected\" value=\"\\d+\">" + child + "<", site.Get("member/service/release.aspx?ServiceID=" + ServiceId(member, title), member));
			Delete(member, title);
		}

		/// <summary>list.aspx starts and stops an own service (State 2/1) and deletes it.</summary>
		[Fact]
		public void ManageOwnServices()
		{
			CookieContainer member = site.MemberSignIn();
			string title = SiteFixture.Unique("mp");
			Assert.Equal("服务发布成功", SiteFixture.Alert(Release(member, title, "1")));
			Assert.Equal("2", State(Command(member, title, "btnChangeState"), title));
			Assert.Equal("1", State(Command(member, title, "btnChangeState"), title));
			Delete(member, title);
			Assert.DoesNotContain("<td>" + title + "</td>", FindPage("member/service/list.aspx", member, title));
		}

		/// <summary>consume.aspx lists the member's bills (a bid's prepayment) and filters them by date.</summary>
		[Fact]
		public void Statement()
		{
			CookieContainer member = site.MemberSignIn();
			string title = SiteFixture.Unique("mp");
			Bid(member, title, "12");
			try
			{
				string orderId = Regex.Match(site.Get("member/info/consume.aspx", member), "<td>竞价排名预付款</td>\\s*<td>(\\d+)</td>").Groups[1].Value;
				Assert.NotEqual("", orderId);
				string today = DateTime.Now.ToString("yyyy-MM-dd"), tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
				Assert.Contains("<td>" + orderId + "</td>", site.Submit("member/info/consume.aspx", member, null, "tbStartTime=" + today, "tbEndTime=" + tomorrow, "Button1="));
				Assert.DoesNotContain("<td>" + orderId + "</td>", site.Submit("member/info/consume.aspx", member, null, "tbStartTime=" + tomorrow, "tbEndTime=", "Button1="));
			}
			finally
			{
				Delete(member, title);
			}
		}

		/// <summary>
		/// wyjj.aspx refuses a request without a slot and takes a bid, which ranklist.aspx and rank.aspx show, from the
		/// member's balance; a new bid of the service for the same slot gives the first one back.
		/// </summary>
		[Fact]
		public void BidForASlot()
		{
			CookieContainer member = site.MemberSignIn();
			Assert.StartsWith("非法访问", site.Get("member/service/wyjj.aspx", member));
			string title = SiteFixture.Unique("mp"), slot = title + "slot";
			try
			{
				decimal before = site.Balance();
				string id = Bid(member, title, "15");
				Assert.Equal(before - 15, site.Balance());
				Assert.Matches("(?s)<td>" + title + "</td>\\s*<td>" + slot + "</td>.*?本次出价:￥15.00.*?<td>竞价中</td>", Row(site.Get("member/service/ranklist.aspx", member), title));
				Assert.Contains("出价次数:1次<br /> 最高出价:￥15.00", Row(FindPage("member/service/rank.aspx", member, slot), slot));
				PlaceBid(member, id, title, "20");
				Assert.Equal(before - 20, site.Balance());
			}
			finally
			{
				Delete(member, title);
			}
		}

		#region Jobs

		/// <summary>Publishes a service on release.aspx (or on the given release.aspx page, in its chosen categories).</summary>
		private string Release(CookieContainer member, string title, string price, string page = null)
		{
			if (page == null && site.Get("member/service/release.aspx", member).Contains("您的资料填写不完整"))
				site.CompleteProfile(member);
			return site.Submit("member/service/release.aspx", member, page, "tbTitle=" + title, "tbDescription=mp", "tbPhoneNumber=01088888888", "tbPrice=" + price, "tbSave=发布");
		}

		/// <summary>Clicks the row's link button on list.aspx; returns the page after.</summary>
		private string Command(CookieContainer member, string title, string button)
		{
			string page = FindPage("member/service/list.aspx", member, title);
			string target = Regex.Match(Row(page, title), "__doPostBack\\((?:&#39;|')([^'&]*" + button + ")").Groups[1].Value;
			string body = site.Submit("member/service/list.aspx", member, page, "__EVENTTARGET=" + target);
			Assert.Equal("操作成功!", SiteFixture.Alert(body));
			return body;
		}

		private void Delete(CookieContainer member, string title)
		{
			Command(member, title, "btnDelete");
		}

		private string ServiceId(CookieContainer member, string title)
		{
			return Regex.Match(Row(FindPage("member/service/list.aspx", member, title), title), "ServiceID=(\\d+)").Groups[1].Value;
		}

		/// <summary>The webmaster adds a slot (addRank.aspx); returns its ID from rank.aspx.</summary>
		private string AddSlot(CookieContainer member, string name)
		{
			CookieContainer admin = site.WebmasterSignIn();
			string rank = new Random().Next(100000, 999999).ToString();
			Assert.Equal("添加成功!", SiteFixture.Alert(site.Submit("webmaster/service/addRank.aspx", admin, null, "tbCategoryName=" + name, "tbPrice=10", "tbRank=" + rank, "tbDescription=mp", "Button3=添加")));
			return Regex.Match(Row(FindPage("member/service/rank.aspx", member, name), name), "CategoryID=(\\d+)").Groups[1].Value;
		}

		/// <summary>Publishes a service and bids for a new slot (named title + "slot") with it; returns the slot's ID.</summary>
		private string Bid(CookieContainer member, string title, string price)
		{
			string id = AddSlot(member, title + "slot");
			Assert.Equal("服务发布成功", SiteFixture.Alert(Release(member, title, "1")));
			PlaceBid(member, id, title, price);
			return id;
		}

		/// <summary>Bids for a slot with the service (wyjj.aspx).</summary>
		private void PlaceBid(CookieContainer member, string slotId, string title, string price)
		{
			Assert.Contains("alertAndRedirect('您的请求已经提交!等待管理员审核','ranklist.aspx'",
				site.Submit("member/service/wyjj.aspx?CategoryID=" + slotId, member, null, "dplService=" + ServiceId(member, title), "tbPrice=" + price, "btnSure="));
		}

		private static string State(string page, string title)
		{
			return Regex.Match(Row(page, title), "<td>([0-9])</td>\\s*<td>[^<]*</td>\\s*<td>\\s*<a href").Groups[1].Value;
		}

		#endregion

		#region Browser

		/// <summary>The page of a paged list (Pager1) that shows text, or the last page.</summary>
		private string FindPage(string path, CookieContainer cookies, string text)
		{
			string page = site.Get(path, cookies);
			for (int i = 1; !page.Contains(text) && page.Contains("Pager1','" + i + "'"); i++)
				page = site.Submit(path, cookies, page, "__EVENTTARGET=ctl00$ContentPlaceHolder1$Pager1", "__EVENTARGUMENT=" + i);
			return page;
		}

		/// <summary>The table row holding text.</summary>
		private static string Row(string page, string text)
		{
			return Regex.Match(page, "<tr>(?:(?!</tr>).)*?" + Regex.Escape(text) + ".*?</tr>", RegexOptions.Singleline).Value;
		}

		#endregion
	}
}
