using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The front site's jobs over HTTP: registration and activation (refusals only: the check code stays in force
	/// and no test can read it), password recovery, the services list, a service's page and its rating, news.
	/// Services and news are made through the member and webmaster pages, with unique names.
	/// </summary>
	[Collection("Site")]
	public class FrontPagesTests
	{
		private readonly SiteFixture site;

		public FrontPagesTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>register.aspx: a wrong check code is refused before any user is made; the name check.</summary>
		[Fact]
		public void RegisterRefusesAWrongCheckCodeAndChecksNames()
		{
			CookieContainer cookies = new CookieContainer();
			string name = SiteFixture.Unique("fp");
			site.Get("Pages/CheckCode.ashx", cookies);
			string page = site.Get("register.aspx", cookies);
			Assert.Equal("验证码不正确!", SiteFixture.Alert(site.Submit("register.aspx", cookies, page, "tbUserName=" + name, "tbPassword=secret1",
				"tbConfirmPassword=secret1", "tbSecurityAnswer=a", "tbEmail=" + name + "@example.cn", "tbCheckCode=WRONG", "Button1=注册")));

			Assert.Equal("恭喜您,用户名" + name + "还没有被注册", SiteFixture.Alert(site.Submit("register.aspx", cookies, page, "tbUserName=" + name, "Button2=检查用户名")));
			Assert.Equal("对不起,用户名system已经被注册", SiteFixture.Alert(site.Submit("register.aspx", cookies, page, "tbUserName=system", "Button2=检查用户名")));
			Assert.Equal("请填写用户名!", SiteFixture.Alert(site.Submit("register.aspx", cookies, page, "tbUserName=", "Button2=检查用户名")));
		}

		/// <summary>activation.aspx: links that are not a mailed one activate nothing.</summary>
		[Fact]
		public void ActivationRefusesABadLink()
		{
			foreach (string path in new string[] { "activation.aspx", "activation.aspx?ABCDEF", "activation.aspx?00=1",
				"activation.aspx?B1EB5262D494658FC249B1D9595803C9=d832b6e574964c7ea0e04f0975ae5b51" })
				Assert.StartsWith("非法访问", site.Get(path, null));
		}

		/// <summary>
		/// findpass.aspx: an unknown name and a wrong answer are refused; the right answer sets a new password that
		/// signs in. Works on the seeded system user (the question/answer set through the webmaster's member page) and
		/// puts its password back.
		/// </summary>
		[Fact]
		public void FindPassword()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string userId = site.SystemUserID(admin);
			string edit = site.Get("webmaster/members/edit.aspx?UserID=" + userId, admin);
			Assert.Equal("修改成功!", SiteFixture.Alert(site.Submit("webmaster/members/edit.aspx?UserID=" + userId, admin, edit, "tbQuestion=口令?", "tbAnswer=fp-answer", "Button3=保存")));

			CookieContainer cookies = new CookieContainer();
			string page = site.Get("findpass.aspx", cookies);
			Assert.Equal("对不起，用户名nobody-fp不存在", SiteFixture.Alert(site.Submit("findpass.aspx", cookies, page, "tbUserName=nobody-fp", "Button1=下一步")));
			try
			{
				Assert.Equal("问题答案不正确!", RecoverPassword("wrong", "fp-new-pass"));
				Assert.Contains("已经为您重设密码", RecoverPassword("fp-answer", "fp-new-pass"));
				Assert.Equal("登陆成功", site.MemberSignIn("fp-new-pass"));
			}
			finally
			{
				Assert.Contains("已经为您重设密码", RecoverPassword("fp-answer", "system"));
			}
			site.MemberSignIn();
		}

		/// <summary>The three steps of findpass.aspx for the system user; returns the last message.</summary>
		private string RecoverPassword(string answer, string password)
		{
			CookieContainer cookies = new CookieContainer();
			string page = site.Submit("findpass.aspx", cookies, null, "tbUserName=system", "Button1=下一步");
			Assert.Contains("口令?", page);
			page = site.Submit("findpass.aspx", cookies, page, "tbAnswer=" + answer, "Button3=下一步");
			if (SiteFixture.Alert(page) != null)
				return SiteFixture.Alert(page);
			return SiteFixture.Alert(site.Submit("findpass.aspx", cookies, page, "tbPassword=" + password, "tbConfirmPassword=" + password, "Button5=确定"));
		}

		/// <summary>
		/// service.aspx lists approved services only; searches by title and by provider; sorts by price with the
		/// button (both ways) and with the sort list (posted back through PostData); lists ten a page, page 2 by the
		/// pager's link, which keeps the query string (twelve more services of one category, deleted at the end).
		/// </summary>
		[Fact]
		public void ServiceListSearchAndSort()
		{
			Services s = MakeServices();
			CookieContainer cookies = new CookieContainer();
			string page = site.Submit("service.aspx", cookies, null, "tbKeywords=" + s.Tag, "btnSearch=");
			string[] found = Titles(page);
			Array.Sort(found, StringComparer.Ordinal);
			Assert.Equal(new string[] { s.Cheap, s.Dear }, found);
			page = site.Submit("service.aspx", cookies, page, "btnSortPrice=费率");
			Assert.Equal(new string[] { s.Cheap, s.Dear }, Titles(page));
			page = site.Submit("service.aspx", cookies, page, "btnSortPrice=↑费率");
			Assert.Equal(new string[] { s.Dear, s.Cheap }, Titles(page));
			string postData = Regex.Match(page, @"setSort\(this,&#39;([^&]*)&#39;\)").Groups[1].Value;
			page = site.Submit("service.aspx", cookies, page, "__EVENTTARGET=" + postData, "__EVENTARGUMENT=Price asc", "dplSort=Price asc");
			Assert.Equal(new string[] { s.Cheap, s.Dear }, Titles(page));

			page = site.Submit("service.aspx", cookies, page, "tbKeywords=no-such-provider-fp", "SearchType=rbUserName", "btnSearch=");
			Assert.Empty(Titles(page));
			page = site.Submit("service.aspx", cookies, page, "tbKeywords=syst", "SearchType=rbUserName", "btnSearch=");
			Assert.Contains(s.Cheap, page);

			string tag = SiteFixture.Unique("fpg");
			CookieContainer member = site.MemberSignIn();
			string release = site.Get("member/service/release.aspx", member);
			string category = Regex.Match(Select(release, "dplSmallClass"), "<option[^>]*value=\"(\\d+)\"").Groups[1].Value;
			for (int i = 0; i < 12; i++)
				Assert.Equal("服务发布成功", SiteFixture.Alert(site.Upload("member/service/release.aspx", member, release, "FileUpload1",
					"tbTitle=" + tag + " " + i, "tbDescription=fp", "tbPhoneNumber=01088888888", "tbPrice=1", "tbSave=发布")));
			try
			{
				ClickRows(member, "<td>" + tag + "[^<]*</td>(?:\\s*<td>[^<]*</td>){2}\\s*<td>0</td>", "btnChangeState");
				page = site.Get("service.aspx?category=" + category + "&Condition=" + Uri.EscapeDataString("Title like '%" + tag + "%'"), null);
				Assert.Equal(10, Titles(page).Length);
				Assert.Equal(new string[] { tag + " 1", tag + " 0" }, Titles(site.Get(PageLink(page, 2), null)));
			}
			finally
			{
				ClickRows(member, "<td>" + tag + "[^<]*</td>", "btnDelete");
			}
		}

		/// <summary>
		/// Clicks button (btnChangeState, btnDelete) in each row of member/service/list.aspx that row matches, page by page.
		/// </summary>
		private void ClickRows(CookieContainer member, string row, string button)
		{
			string path = "member/service/list.aspx", page = site.Get(path, member);
			for (int i = 1; ; i++)
			{
				Match m;
				while ((m = Regex.Match(page, row + "(?:(?!</tr>).)*?__doPostBack\\((?:&#39;|')([^'&]*" + button + ")", RegexOptions.Singleline)).Success)
					Assert.Equal("操作成功!", SiteFixture.Alert(page = site.Submit(path, member, page, "__EVENTTARGET=" + m.Groups[1].Value)));
				if (!page.Contains("Pager1','" + i + "'"))
					return;
				page = site.Submit(path, member, page, "__EVENTTARGET=ctl00$ContentPlaceHolder1$Pager1", "__EVENTARGUMENT=" + i);
			}
		}

		/// <summary>view.aspx shows a service with the image published with it; an unknown one is refused, in a reply that names its charset.</summary>
		[Fact]
		public void ServiceDetail()
		{
			Services s = MakeServices();
			string page = site.Get("view.aspx?ServiceID=" + s.CheapID, null);
			Assert.Contains(">" + s.Cheap + "<", page);
			Assert.Contains(">system<", page);
			Assert.Contains(">0.80元/分钟<", page);
			Assert.Contains("Evaluate.aspx?ServiceID=" + s.CheapID, page);
			Assert.Matches("Image1\"[^>]*FileUpload/Images/\\d{14}\\w{5}\\.gif\"", page);
			using (WebClient client = new WebClient())
			{
				Assert.StartsWith("非法访问", client.DownloadString(site.BaseUrl + "view.aspx?ServiceID=999999"));
				Assert.Equal("text/html; charset=utf-8", client.ResponseHeaders["Content-Type"]);
			}
		}

		/// <summary>evaluate.aspx: strangers go to sign in; a member's rating is counted on the service's page.</summary>
		[Fact]
		public void RateAService()
		{
			Services s = MakeServices();
			string body, location;
			site.Send("evaluate.aspx?ServiceID=" + s.DearID, null, null, out body, out location);
			Assert.StartsWith("/signin.aspx", location);
			Assert.StartsWith("非法访问", site.Get("evaluate.aspx?ServiceID=999999", null));

			int before = Rating(s.DearID, "好评");
			CookieContainer member = site.MemberSignIn();
			Assert.Equal("评价成功", SiteFixture.Alert(site.Submit("evaluate.aspx?ServiceID=" + s.DearID, member, null, "rblEvaluation=5", "tbReason=fp", "Button1=提交")));
			Assert.Equal(before + 1, Rating(s.DearID, "好评"));
		}

		private int Rating(string serviceId, string name)
		{
			return int.Parse(Regex.Match(site.Get("view.aspx?ServiceID=" + serviceId, null), name + @"\((\d+)\)").Groups[1].Value);
		}

		/// <summary>
		/// news.aspx lists news items added by the webmaster, newest first, ten a page (page 2 by the pager's link), and
		/// the hot-news box, most read first; detail.aspx shows an item, counting each view.
		/// </summary>
		[Fact]
		public void NewsListAndArticle()
		{
			string title = SiteFixture.Unique("fp news ");
			CookieContainer admin = site.WebmasterSignIn();
			string add = site.Get("webmaster/news/add.aspx", admin);
			for (int i = 0; i < 11; i++)
				site.Submit("webmaster/news/add.aspx", admin, add, "tbTitle=" + title + (i < 10 ? " " + i : ""), "tbCommendTimes=0", "tbContents=<p>fp <b>body</b></p>", "Button3=添加");

			string list = site.Get("news.aspx", null);
			string id = Regex.Match(list, @"detail\.aspx\?PKID=([0-9a-f-]+)"">" + title + "<").Groups[1].Value;
			string page = site.Get("detail.aspx?PKID=" + id, null);
			Assert.Contains(">" + title + "<", page);
			Assert.Contains("<p>fp <b>body</b></p>", page);
			Assert.Matches("lbHots\">1<", page);
			Assert.Matches("lbHots\">2<", site.Get("detail.aspx?PKID=" + id, null));
			Assert.StartsWith("非法访问", site.Get("detail.aspx?PKID=" + Guid.NewGuid(), null));

			site.Get("detail.aspx?PKID=" + Regex.Match(list, @"detail\.aspx\?PKID=([0-9a-f-]+)"">" + title + " 1<").Groups[1].Value, null);
			list = site.Get("news.aspx", null);
			Assert.Matches("(?s)热点新闻.*?>" + title + "</a></div>\\s*<div><a [^>]*>" + title + " 1</a>", list);
			Assert.DoesNotContain(">" + title + " 0<", list);
			Assert.Contains(">" + title + " 0<", site.Get(PageLink(list, 2), null));
		}

		/// <summary>The front site's information pages (agents, agreement, help, payment methods, error) answer.</summary>
		[Fact]
		public void StaticPagesAreServed()
		{
			foreach (string path in new string[] { "registerSuccess.aspx", "agent.aspx", "agent1.aspx", "agent2.aspx", "agreement.aspx",
				"help.aspx", "paymethod.aspx", "error.aspx", "test.aspx" })
				site.Get(path, null);
		}

		#region Services made once through the site

		private class Services
		{
			public string Tag, Cheap, Dear, Unapproved, CheapID, DearID;
		}

		private static Services services;
		private static readonly object servicesLock = new object();

		/// <summary>
		/// The system user publishes three services (release.aspx, after completing the profile if asked) and
		/// approves two of them itself (member/service/list.aspx); the first big class gets a sub-class if it has none.
		/// </summary>
		private Services MakeServices()
		{
			lock (servicesLock)
			{
				if (services != null)
					return services;
				Services s = new Services();
				s.Tag = SiteFixture.Unique("fp");
				s.Cheap = s.Tag + " cheap";
				s.Dear = s.Tag + " dear";
				s.Unapproved = s.Tag + " unapproved";

				CookieContainer member = site.MemberSignIn();
				string page = site.Get("member/service/release.aspx", member);
				if (page.Contains("您的资料填写不完整"))
				{
					site.CompleteProfile(member);
					page = site.Get("member/service/release.aspx", member);
				}
				if (!Regex.IsMatch(Select(page, "dplSmallClass"), "<option"))
				{
					CookieContainer admin = site.WebmasterSignIn();
					string big = Regex.Match(Select(page, "dplBigClass"), "<option[^>]*value=\"(\\d+)\"").Groups[1].Value;
					if (big == "")
						big = site.AddCategory(admin, s.Tag, "0");
					site.AddCategory(admin, s.Tag + " sub", big);
					page = site.Get("member/service/release.aspx", member);
				}
				foreach (string[] service in new string[][] { new string[] { s.Dear, "1.50" }, new string[] { s.Cheap, "0.80" }, new string[] { s.Unapproved, "2.00" } })
				{
					Assert.Equal("服务发布成功", SiteFixture.Alert(site.Upload("member/service/release.aspx", member, site.Get("member/service/release.aspx", member),
						"FileUpload1", "tbTitle=" + service[0], "tbDescription=fp", "tbPhoneNumber=01088888888", "tbPrice=" + service[1], "tbSave=发布")));
				}
				foreach (string title in new string[] { s.Dear, s.Cheap })
				{
					page = site.Get("member/service/list.aspx", member);
					Match row = Regex.Match(page, "<td>" + title + "</td>.*?ServiceID=(\\d+).*?__doPostBack\\((?:&#39;|')([^'&]*btnChangeState)", RegexOptions.Singleline);
					Assert.True(row.Success, title + " is not on the first page of member/service/list.aspx");
					Assert.Equal("操作成功!", SiteFixture.Alert(site.Submit("member/service/list.aspx", member, page, "__EVENTTARGET=" + row.Groups[2].Value)));
					if (title == s.Dear)
						s.DearID = row.Groups[1].Value;
					else
						s.CheapID = row.Groups[1].Value;
				}
				services = s;
				return s;
			}
		}

		#endregion

		#region Browser

		/// <summary>The titles of the services list, in order.</summary>
		private static string[] Titles(string page)
		{
			List<string> titles = new List<string>();
			foreach (Match m in Regex.Matches(page, @"view\.aspx\?ServiceID=\d+"">([^<]*)<"))
				titles.Add(m.Groups[1].Value);
			return titles.ToArray();
		}

		/// <summary>The path of the pager's link to page n (a link that keeps the query string).</summary>
		private static string PageLink(string page, int n)
		{
			return WebUtility.HtmlDecode(Regex.Match(page, "<a href=\"/([^\"]*)\">" + n + "</a>").Groups[1].Value);
		}

		private static string Select(string page, string id)
		{
			return Regex.Match(page, "<select [^>]*name=\"([^\"]*\\$)?" + id + "\".*?</select>", RegexOptions.Singleline).Value;
		}

		#endregion
	}
}
