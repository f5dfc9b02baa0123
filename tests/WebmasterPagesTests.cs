using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using SqlServer;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The webmaster back end's jobs over HTTP, signed in as the seeded admin/admin. Each test makes its own data
	/// (unique names) or puts the seeded rows it changes back as they were.
	/// </summary>
	[Collection("Site")]
	public class WebmasterPagesTests
	{
		private readonly SiteFixture site;

		public WebmasterPagesTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>The back end's frames: top.aspx (sign out), Left.aspx (the admin and the menu), Permission.aspx.</summary>
		[Fact]
		public void FramesShowTheAdminAndTheMenu()
		{
			CookieContainer admin = site.WebmasterSignIn();
			Assert.Matches("href=\"signout.aspx\" target=\"_top\"", site.Get("webmaster/top.aspx", admin));
			string left = site.Get("webmaster/Left.aspx", admin);
			Assert.Matches("id=\"lbUserName\">admin<", left);
			Assert.Matches("href=\"members/list.aspx\" target=\"main\"", left);
			site.Get("webmaster/members/Permission.aspx", admin);
		}

		/// <summary>main.aspx: an unknown platform user is refused; new settings are saved (then put back).</summary>
		[Fact]
		public void SystemSettings()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string page = site.Get("webmaster/main.aspx", admin);
			string url = Value(page, "tbUrl"), price = Value(page, "tbBasicPrice");
			Assert.Equal("用户名nobody-here不存在", SiteFixture.Alert(site.Submit("webmaster/main.aspx", admin, page, "tbSystemUser=nobody-here", "Button3=保存")));

			try
			{
				Assert.Equal("操作成功", SiteFixture.Alert(site.Submit("webmaster/main.aspx", admin, page, "tbUrl=http://127.0.0.1:9/changed", "tbBasicPrice=0.37", "Button3=保存")));
				page = site.Get("webmaster/main.aspx", admin);
				Assert.Equal("http://127.0.0.1:9/changed", Value(page, "tbUrl"));
				Assert.Equal("0.37", Value(page, "tbBasicPrice"));
			}
			finally
			{
				// The platform address is shared with the call test.
				Assert.Equal("操作成功", SiteFixture.Alert(site.Submit("webmaster/main.aspx", admin, null, "tbUrl=" + url, "tbBasicPrice=" + price, "Button3=保存")));
			}

			// The platform statement: bill.aspx for the platform user (the seeded system user).
			string location;
			site.Submit("webmaster/main.aspx", admin, page, out location, "__EVENTTARGET=" + SiteFixture.Name(page, "lbBill"));
			Assert.Equal("/webmaster/bill.aspx?UserID=" + site.SystemUserID(admin), location);
		}

		/// <summary>bill.aspx shows the totals of all members and of one (UserID).</summary>
		[Fact]
		public void BillShowsTotals()
		{
			CookieContainer admin = site.WebmasterSignIn();
			foreach (string path in new[] { "webmaster/bill.aspx", "webmaster/bill.aspx?UserID=" + site.SystemUserID(admin) })
			{
				string page = site.Get(path, admin);
				Assert.Matches("lbChargeCount\">￥[0-9.,]+<", page);
				Assert.Matches("lbPaymentCount\">￥[0-9.,]+<", page);
			}
		}

		/// <summary>admin/list.aspx: a taken name is refused; a new admin can sign in until it is deleted.</summary>
		[Fact]
		public void AdminsAddAndDelete()
		{
			CookieContainer admin = site.WebmasterSignIn();
			Assert.Equal("管理员admin已经存在", SiteFixture.Alert(PostBack("webmaster/admin/list.aspx", admin, "usr=admin", "pwd=x", "Button3=添加")));
			string name = SiteFixture.Unique("wm");
			string page = PostBack("webmaster/admin/list.aspx", admin, "usr=" + name, "pwd=pw-" + name, "Button3=添加");
			Assert.Equal("操作成功", SiteFixture.Alert(page));
			Assert.Contains("<td>" + name + "</td>", page);
			site.WebmasterSignIn(name, "pw-" + name);

			page = site.Submit("webmaster/admin/list.aspx", admin, page, "__EVENTTARGET=" + Links(page, name)[0]);
			Assert.Equal("操作成功", SiteFixture.Alert(page));
			Assert.DoesNotContain("<td>" + name + "</td>", page);
			Assert.Equal("用户名或密码错误", SiteFixture.Alert(PostBack("webmaster/signin.aspx", new CookieContainer(), "tbUserName=" + name, "tbPassword=pw-" + name, "Button1=登录")));
		}

		/// <summary>admin/changePass.aspx, used by an admin the test adds (and deletes): the old password must match.</summary>
		[Fact]
		public void AdminChangesOwnPassword()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string name = SiteFixture.Unique("wp");
			Assert.Equal("操作成功", SiteFixture.Alert(PostBack("webmaster/admin/list.aspx", admin, "usr=" + name, "pwd=old", "Button3=添加")));
			CookieContainer own = site.WebmasterSignIn(name, "old");
			Assert.Equal("旧密码不正确", SiteFixture.Alert(PostBack("webmaster/admin/changePass.aspx", own, "tbOldPass=wrong", "tbNewPass=new", "tbConfirm=new", "Button3=修改")));
			Assert.Equal("操作成功", SiteFixture.Alert(PostBack("webmaster/admin/changePass.aspx", own, "tbOldPass=old", "tbNewPass=new", "tbConfirm=new", "Button3=修改")));
			site.WebmasterSignIn(name, "new");

			string page = site.Get("webmaster/admin/list.aspx", admin);
			Assert.Equal("操作成功", SiteFixture.Alert(site.Submit("webmaster/admin/list.aspx", admin, page, "__EVENTTARGET=" + Links(page, name)[0])));
		}

		/// <summary>
		/// members/list.aspx on the seeded member (registration needs a check code a test cannot read): move to a
		/// type of the test's own and back, freeze (sign-in refused) and free, activate; nothing selected is refused.
		/// Delete is only tried on an id no member has.
		/// </summary>
		[Fact]
		public void MembersListActions()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string type = SiteFixture.Unique("mt");
			string page = site.Submit("webmaster/member/type.aspx", admin, PostBack("webmaster/member/type.aspx", admin, "btnAdd=添加类型"), "tbTypeName=" + type, "tbProportion=0.5", "Button3=添加");
			string list = site.Get("webmaster/members/list.aspx", admin);
			string typeId = Regex.Match(list, "<option value=\"(\\d+)\">" + type + "<").Groups[1].Value;
			string memberType = Regex.Match(list, "<option value=\"(\\d+)\">Member<").Groups[1].Value;
			string id = site.SystemUserID(admin);

			Assert.Equal("请选择要移动的用户", SiteFixture.Alert(PostBack("webmaster/members/list.aspx", admin, "dplType=" + typeId, "Button1=移动到")));
			try
			{
				page = PostBack("webmaster/members/list.aspx", admin, "dplType=" + typeId, "CheckItem=" + id, "Button1=移动到");
				Assert.Equal("操作成功", SiteFixture.Alert(page));
				Assert.Contains("<td>system</td><td>" + type + "</td>", page);

				Assert.Equal("请选择要操作的用户", SiteFixture.Alert(Act(admin, "freeze", null)));
				Assert.Equal("操作成功", SiteFixture.Alert(Act(admin, "freeze", id)));
				Assert.Equal("账户被锁定", site.MemberSignIn("system"));
			}
			finally
			{
				// The seeded member, which the other tests sign in as, goes back to its type and is freed.
				Assert.Contains("<td>system</td><td>Member</td>", PostBack("webmaster/members/list.aspx", admin, "dplType=" + memberType, "CheckItem=" + id, "Button1=移动到"));
				Assert.Equal("操作成功", SiteFixture.Alert(Act(admin, "free", id)));
			}
			Assert.Equal("登陆成功", site.MemberSignIn("system"));
			Assert.Equal("操作成功", SiteFixture.Alert(Act(admin, "active", id)));
			Assert.Equal("操作失败", SiteFixture.Alert(Act(admin, "delete", "999999")));

			page = site.Get("webmaster/member/type.aspx", admin);
			Assert.Equal("删除成功", SiteFixture.Alert(site.Submit("webmaster/member/type.aspx", admin, page, "__EVENTTARGET=" + Links(page, type)[1])));
		}

		/// <summary>members/edit.aspx and detail.aspx on the seeded member, whose values are put back (its gender is set).</summary>
		[Fact]
		public void MemberEditAndDetail()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string id = site.SystemUserID(admin);
			string body, location;
			site.Send("webmaster/members/detail.aspx?UserID=x", admin, null, out body, out location);
			Assert.Equal("/webmaster/members/list.aspx", location);

			string path = "webmaster/members/edit.aspx?UserID=" + id;
			string page = site.Get(path, admin);
			string nick = Value(page, "tbNickName"), balance = Value(page, "tbBalance");
			page = site.Submit(path, admin, page, "tbNickName=nick-changed", "tbBalance=12.5", "rblGender=1", "Button3=保存");
			Assert.Equal("修改成功!", SiteFixture.Alert(page));
			string detail = site.Get("webmaster/members/detail.aspx?UserID=" + id, admin);
			Assert.Contains("lbNickName\">nick-changed<", detail);
			Assert.Matches("lbBlance\">12.5", detail);

			page = site.Get(path, admin);
			Assert.Equal("修改成功!", SiteFixture.Alert(site.Submit(path, admin, page, "tbNickName=" + nick, "tbBalance=" + balance, "Button3=保存")));
			detail = site.Get("webmaster/members/detail.aspx?UserID=" + id, admin);
			Assert.Contains("lbNickName\">" + nick + "<", detail);
			// The edit form shows the stored gender, so saving it again keeps it (a seeded NULL stays male).
			Assert.Contains("lbGender\">男<", detail);
		}

		/// <summary>members/changepass.aspx: the seeded member signs in with the new password, then gets 'system' back.</summary>
		[Fact]
		public void MemberChangePassword()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string path = "webmaster/members/changepass.aspx?UserID=" + site.SystemUserID(admin);
			try
			{
				Assert.Equal("修改成功!", SiteFixture.Alert(PostBack(path, admin, "tbPassword=changed", "tbConfirm=changed", "Button3=修改")));
				Assert.Equal("用户名或密码错误", site.MemberSignIn("system"));
				Assert.Equal("登陆成功", site.MemberSignIn("changed"));
			}
			finally
			{
				Assert.Equal("修改成功!", SiteFixture.Alert(PostBack(path, admin, "tbPassword=system", "tbConfirm=system", "Button3=修改")));
			}
			Assert.Equal("登陆成功", site.MemberSignIn("system"));
		}

		/// <summary>member/type.aspx: add, edit and delete a member type; a save keeps the description as it stands.</summary>
		[Fact]
		public void MemberTypes()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string name = SiteFixture.Unique("ty");
			string page = PostBack("webmaster/member/type.aspx", admin, "btnAdd=添加类型");
			page = site.Submit("webmaster/member/type.aspx", admin, page, "tbTypeName=" + name, "tbProportion=0.25", "tbDescription=d", "Button3=添加");
			Assert.Equal("操作成功", SiteFixture.Alert(page));
			Assert.Contains("<td>" + name + "</td><td>0.25</td>", page);

			string location;
			site.Submit("webmaster/member/type.aspx", admin, page, out location, "__EVENTTARGET=" + Links(page, name)[0]);
			Assert.Matches("/webmaster/member/type.aspx\\?TypeId=\\d+$", location);
			string edit = location.TrimStart('/');
			page = site.Get(edit, admin);
			Assert.Equal("0.25", Value(page, "tbProportion"));
			page = site.Submit(edit, admin, page, "tbTypeName=" + name + "x", "tbProportion=0.75", "Button3=保存");
			Assert.Equal("操作成功", SiteFixture.Alert(page));
			Assert.Contains("<td>" + name + "x</td><td>0.75</td><td>d</td>", page);

			page = site.Get("webmaster/member/type.aspx", admin);
			page = site.Submit("webmaster/member/type.aspx", admin, page, "__EVENTTARGET=" + Links(page, name + "x")[1]);
			Assert.Equal("删除成功", SiteFixture.Alert(page));
			Assert.DoesNotContain("<td>" + name + "x</td>", page);
		}

		/// <summary>member/import.aspx: each line "id TAB name TAB password" becomes a telephony account of the default settings.</summary>
		[Fact]
		public void ImportTelephonyAccounts()
		{
			CookieContainer admin = site.WebmasterSignIn();
			string a = SiteFixture.Unique("9"), b = SiteFixture.Unique("9");
			PostBack("webmaster/member/import.aspx", admin, "TextBox1=" + a + "\timp-a\tpa\r\n\r\n" + b + "\timp-b\tpb\r\n", "Button3=导入");
			using (DbConnection connection = new SqlServerConnection("Data Source=" + Path.Combine(site.Folder, "zennelix.db")))
			{
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = "select IUserName, Password from IUser join SystemSettings on SystemSettings.PKID = IUser.SystemSettingID " +
					"where IsDefault = 1 and IUserID in (@a, @b) order by IUserName";
				foreach (string value in new[] { a, b })
				{
					DbParameter parameter = command.CreateParameter();
					parameter.ParameterName = value == a ? "@a" : "@b";
					parameter.Value = value;
					command.Parameters.Add(parameter);
				}
				List<string> rows = new List<string>();
				using (DbDataReader reader = command.ExecuteReader())
					while (reader.Read())
						rows.Add(reader.GetString(0) + "/" + reader.GetString(1));
				Assert.Equal(new[] { "imp-a/pa", "imp-b/pb" }, rows);
			}
		}

		// --- helpers ---

		/// <summary>The members list's client script: PostData1 posted back with an action and the checked ids.</summary>
		private string Act(CookieContainer admin, string action, string id)
		{
			string page = site.Get("webmaster/members/list.aspx", admin);
			Match script = Regex.Match(page, "__doPostBack\\('([^']*\\$PostData1)','" + action + "'\\)");
			Assert.True(script.Success, "no button posts " + action);
			List<string> fields = new List<string> { "__EVENTTARGET=" + script.Groups[1].Value, "__EVENTARGUMENT=" + action };
			if (id != null)
				fields.Add("CheckItem=" + id);
			return site.Submit("webmaster/members/list.aspx", admin, page, fields.ToArray());
		}

		/// <summary>GETs the page and posts its form back with the fields; returns the page shown.</summary>
		private string PostBack(string path, CookieContainer cookies, params string[] fields)
		{
			return site.Submit(path, cookies, null, fields);
		}

		private static string Value(string page, string id)
		{
			string input = Regex.Match(page, "<input [^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>").Value;
			return WebUtility.HtmlDecode(Regex.Match(input, "\\bvalue=\"([^\"]*)\"").Groups[1].Value);
		}

		/// <summary>The __doPostBack targets of the links in the grid row that shows the text.</summary>
		private static string[] Links(string page, string text)
		{
			string row = Regex.Match(page, "<td>" + Regex.Escape(text) + "</td>.*?</tr>", RegexOptions.Singleline).Value;
			return Regex.Matches(row, "__doPostBack\\(&#39;([^&]*)&#39;").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

	}
}
