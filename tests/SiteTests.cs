using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The site's jobs over HTTP, each with a browser of its own (cookies). The check code stays in force:
	/// the member sign-in behind it is the PageBase.SignIn/UserSystem.SignIn path of the home page's quick sign-in.
	/// </summary>
	[Collection("Site")]
	public class SiteTests
	{
		private readonly SiteFixture site;

		public SiteTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>Where ~/member/default.aspx sends this browser.</summary>
		private string MemberPage(CookieContainer cookies)
		{
			string body, location;
			Assert.Equal(HttpStatusCode.Found, site.Send("member/default.aspx", cookies, null, out body, out location));
			return location;
		}

		[Fact]
		public void HomePageListsTheSeededMember()
		{
			string body;
			Assert.Equal(HttpStatusCode.OK, site.Get("Default.aspx", out body));
			// The seeded system user heads the newest-members list (a CodeFile page compiled at run time).
			Assert.Matches(new Regex(@">\s*system\b"), body);
		}

		/// <summary>
		/// The quick sign-in on the home page: the seeded member's password signs in and opens the member pages
		/// (member/default.aspx goes on to the member's info); a wrong one is told so and opens nothing: SystemModule
		/// sends the request for ~/member/ to the sign-in page, naming where it came from.
		/// </summary>
		[Fact]
		public void HomePageQuickSignIn()
		{
			string body, location;
			CookieContainer member = new CookieContainer();
			site.PostBack("Default.aspx", member, out body, out location, "tbUserName=system", "tbPassword=system", "ImageButton1=");
			Assert.Matches(new Regex(@"alertAndRedirect\('登陆成功','[^']*member/default\.aspx'"), body);
			Assert.EndsWith("/member/info/basic.aspx", MemberPage(member));

			CookieContainer stranger = new CookieContainer();
			site.PostBack("Default.aspx", stranger, out body, out location, "tbUserName=system", "tbPassword=wrong", "ImageButton1=");
			Assert.Contains("alert('用户名或密码错误'", body);
			Assert.Equal("/signin.aspx?ReturnUrl=~/member/default.aspx", Uri.UnescapeDataString(MemberPage(stranger)));
		}

		/// <summary>
		/// signin.aspx refuses a wrong check code before it looks at the (right) password: no sign-in.
		/// </summary>
		[Fact]
		public void SignInPageRefusesAWrongCheckCode()
		{
			string body, location;
			CookieContainer cookies = new CookieContainer();
			// As a browser shows the page: the image puts a four-character code into the session; five never match it.
			site.Send("Pages/CheckCode.ashx", cookies, null, out body, out location);
			site.PostBack("signin.aspx", cookies, out body, out location, "tbUserName=system", "tbPassword=system", "tbCheckCode=WRONG", "btnLogin=登录");
			Assert.Contains("alert('验证码填写不正确'", body);
			Assert.StartsWith("/signin.aspx?ReturnUrl=", MemberPage(cookies));
		}

		/// <summary>
		/// webmaster/signin.aspx: a wrong password is told so and the back end stays shut; admin/admin opens it
		/// for the session, until webmaster/signout.aspx shuts it again.
		/// </summary>
		[Fact]
		public void WebmasterSignIn()
		{
			string body, location;
			CookieContainer cookies = new CookieContainer();
			site.PostBack("webmaster/signin.aspx", cookies, out body, out location, "tbUserName=admin", "tbPassword=wrong", "Button1=登录");
			Assert.Contains("alert('用户名或密码错误'", body);
			Assert.Equal(HttpStatusCode.Found, site.Send("webmaster/default.aspx", cookies, null, out body, out location));
			Assert.EndsWith("/webmaster/signin.aspx", location);

			Assert.Equal(HttpStatusCode.Found, site.PostBack("webmaster/signin.aspx", cookies, out body, out location, "tbUserName=admin", "tbPassword=admin", "Button1=登录"));
			Assert.EndsWith("/webmaster/default.aspx", location);
			Assert.Equal(HttpStatusCode.OK, site.Send("webmaster/default.aspx", cookies, null, out body, out location));

			Assert.Contains("alertAndRedirect('注销成功','signin.aspx'", site.Get("webmaster/signout.aspx", cookies));
			Assert.Equal(HttpStatusCode.Found, site.Send("webmaster/default.aspx", cookies, null, out body, out location));
			Assert.EndsWith("/webmaster/signin.aspx", location);
		}
	}
}
