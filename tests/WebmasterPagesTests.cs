using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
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

		[Fact]
		public void FramesShowTheAdminAndTheMenu()
		{
			CookieContainer admin = SignIn("admin", "admin");
			Assert.Matches("href=\"signout.aspx\" target=\"_top\"", Get("webmaster/top.aspx", admin));
			string left = Get("webmaster/Left.aspx", admin);
			Assert.Matches("id=\"lbUserName\">admin<", left);
			Assert.Matches("href=\"members/list.aspx\" target=\"main\"", left);
			Get("webmaster/members/Permission.aspx", admin);
		}

		/// <summary>main.aspx: an unknown platform user is refused; new settings are saved (then put back).</summary>
		[Fact]
		public void SystemSettings()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string page = Get("webmaster/main.aspx", admin);
			string url = Value(page, "tbUrl"), price = Value(page, "tbBasicPrice");
			Assert.Equal("用户名nobody-here不存在", Alert(Submit("webmaster/main.aspx", admin, page, "tbSystemUser=nobody-here", "Button3=保存")));

			Assert.Equal("操作成功", Alert(Submit("webmaster/main.aspx", admin, page, "tbUrl=http://127.0.0.1:9/changed", "tbBasicPrice=0.37", "Button3=保存")));
			page = Get("webmaster/main.aspx", admin);
			Assert.Equal("http://127.0.0.1:9/changed", Value(page, "tbUrl"));
			Assert.Equal("0.37", Value(page, "tbBasicPrice"));
			Assert.Equal("操作成功", Alert(Submit("webmaster/main.aspx", admin, page, "tbUrl=" + url, "tbBasicPrice=" + price, "Button3=保存")));

			// The platform statement: bill.aspx for the platform user (the seeded system user).
			string location;
			Submit("webmaster/main.aspx", admin, page, out location, "__EVENTTARGET=" + Name(page, "lbBill"));
			Assert.Equal("/webmaster/bill.aspx?UserID=" + SystemUserID(admin), location);
		}

		[Fact]
		public void BillShowsTotals()
		{
			CookieContainer admin = SignIn("admin", "admin");
			foreach (string path in new[] { "webmaster/bill.aspx", "webmaster/bill.aspx?UserID=" + SystemUserID(admin) })
			{
				string page = Get(path, admin);
				Assert.Matches("lbChargeCount\">￥[0-9.,]+<", page);
				Assert.Matches("lbPaymentCount\">￥[0-9.,]+<", page);
			}
		}

		/// <summary>admin/list.aspx: a taken name is refused; a new admin can sign in until it is deleted.</summary>
		[Fact]
		public void AdminsAddAndDelete()
		{
			CookieContainer admin = SignIn("admin", "admin");
			Assert.Equal("管理员admin已经存在", Alert(PostBack("webmaster/admin/list.aspx", admin, "usr=admin", "pwd=x", "Button3=添加")));
			string name = Unique("wm");
			string page = PostBack("webmaster/admin/list.aspx", admin, "usr=" + name, "pwd=pw-" + name, "Button3=添加");
			Assert.Equal("操作成功", Alert(page));
			Assert.Contains("<td>" + name + "</td>", page);
			SignIn(name, "pw-" + name);

			page = Submit("webmaster/admin/list.aspx", admin, page, "__EVENTTARGET=" + Links(page, name)[0]);
			Assert.Equal("操作成功", Alert(page));
			Assert.DoesNotContain("<td>" + name + "</td>", page);
			Assert.Equal("用户名或密码错误", Alert(PostBack("webmaster/signin.aspx", new CookieContainer(), "tbUserName=" + name, "tbPassword=pw-" + name, "Button1=登录")));
		}

		/// <summary>admin/changePass.aspx, used by an admin the test adds (and deletes): the old password must match.</summary>
		[Fact]
		public void AdminChangesOwnPassword()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string name = Unique("wp");
			Assert.Equal("操作成功", Alert(PostBack("webmaster/admin/list.aspx", admin, "usr=" + name, "pwd=old", "Button3=添加")));
			CookieContainer own = SignIn(name, "old");
			Assert.Equal("旧密码不正确", Alert(PostBack("webmaster/admin/changePass.aspx", own, "tbOldPass=wrong", "tbNewPass=new", "tbConfirm=new", "Button3=修改")));
			Assert.Equal("操作成功", Alert(PostBack("webmaster/admin/changePass.aspx", own, "tbOldPass=old", "tbNewPass=new", "tbConfirm=new", "Button3=修改")));
			SignIn(name, "new");

			string page = Get("webmaster/admin/list.aspx", admin);
			Assert.Equal("操作成功", Alert(Submit("webmaster/admin/list.aspx", admin, page, "__EVENTTARGET=" + Links(page, name)[0])));
		}

		/// <summary>
		/// members/list.aspx on the seeded member (registration needs a check code a test cannot read): move to a
		/// type of the test's own and back, freeze (sign-in refused) and free, activate; nothing selected is refused.
		/// Delete is only tried on an id no member has.
		/// </summary>
		[Fact]
		public void MembersListActions()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string type = Unique("mt");
			string page = Submit("webmaster/member/type.aspx", admin, PostBack("webmaster/member/type.aspx", admin, "btnAdd=添加类型"), "tbTypeName=" + type, "tbProportion=0.5", "Button3=添加");
			string typeId = Regex.Match(Get("webmaster/members/list.aspx", admin), "<option value=\"(\\d+)\">" + type + "<").Groups[1].Value;
			string memberType = Regex.Match(Get("webmaster/members/list.aspx", admin), "<option value=\"(\\d+)\">Member<").Groups[1].Value;
			string id = SystemUserID(admin);

			Assert.Equal("请选择要移动的用户", Alert(PostBack("webmaster/members/list.aspx", admin, "dplType=" + typeId, "Button1=移动到")));
			page = PostBack("webmaster/members/list.aspx", admin, "dplType=" + typeId, "CheckItem=" + id, "Button1=移动到");
			Assert.Equal("操作成功", Alert(page));
			Assert.Contains("<td>system</td><td>" + type + "</td>", page);
			page = PostBack("webmaster/members/list.aspx", admin, "dplType=" + memberType, "CheckItem=" + id, "Button1=移动到");
			Assert.Contains("<td>system</td><td>Member</td>", page);

			Assert.Equal("请选择要操作的用户", Alert(Act(admin, "freeze", null)));
			Assert.Equal("操作成功", Alert(Act(admin, "freeze", id)));
			Assert.Equal("账户被锁定", MemberSignIn("system"));
			Assert.Equal("操作成功", Alert(Act(admin, "free", id)));
			Assert.Equal("登陆成功", MemberSignIn("system"));
			Assert.Equal("操作成功", Alert(Act(admin, "active", id)));
			Assert.Equal("操作失败", Alert(Act(admin, "delete", "999999")));

			page = Get("webmaster/member/type.aspx", admin);
			Assert.Equal("删除成功", Alert(Submit("webmaster/member/type.aspx", admin, page, "__EVENTTARGET=" + Links(page, type)[1])));
		}

		/// <summary>members/edit.aspx and detail.aspx on the seeded member, whose values are put back (its gender is set).</summary>
		[Fact]
		public void MemberEditAndDetail()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string id = SystemUserID(admin);
			string body, location;
			site.Send("webmaster/members/detail.aspx?UserID=x", admin, null, out body, out location);
			Assert.Equal("/webmaster/members/list.aspx", location);

			string path = "webmaster/members/edit.aspx?UserID=" + id;
			string page = Get(path, admin);
			string nick = Value(page, "tbNickName"), balance = Value(page, "tbBalance");
			page = Submit(path, admin, page, "tbNickName=nick-changed", "tbBalance=12.5", "rblGender=1", "Button3=保存");
			Assert.Equal("修改成功!", Alert(page));
			string detail = Get("webmaster/members/detail.aspx?UserID=" + id, admin);
			Assert.Contains("lbNickName\">nick-changed<", detail);
			Assert.Matches("lbBlance\">12.5", detail);

			page = Get(path, admin);
			Assert.Equal("修改成功!", Alert(Submit(path, admin, page, "tbNickName=" + nick, "tbBalance=" + balance, "Button3=保存")));
			detail = Get("webmaster/members/detail.aspx?UserID=" + id, admin);
			Assert.Contains("lbNickName\">" + nick + "<", detail);
			// The edit form shows the stored gender, so saving it again keeps it (a seeded NULL stays male).
			Assert.Contains("lbGender\">男<", detail);
		}

		/// <summary>members/changepass.aspx: the seeded member signs in with the new password, then gets 'system' back.</summary>
		[Fact]
		public void MemberChangePassword()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string path = "webmaster/members/changepass.aspx?UserID=" + SystemUserID(admin);
			Assert.Equal("修改成功!", Alert(PostBack(path, admin, "tbPassword=changed", "tbConfirm=changed", "Button3=修改")));
			Assert.Equal("用户名或密码错误", MemberSignIn("system"));
			Assert.Equal("登陆成功", MemberSignIn("changed"));
			Assert.Equal("修改成功!", Alert(PostBack(path, admin, "tbPassword=system", "tbConfirm=system", "Button3=修改")));
			Assert.Equal("登陆成功", MemberSignIn("system"));
		}

		/// <summary>member/type.aspx: add, edit and delete a member type.</summary>
		[Fact]
		public void MemberTypes()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string name = Unique("ty");
			string page = PostBack("webmaster/member/type.aspx", admin, "btnAdd=添加类型");
			page = Submit("webmaster/member/type.aspx", admin, page, "tbTypeName=" + name, "tbProportion=0.25", "tbDescription=d", "Button3=添加");
			Assert.Equal("操作成功", Alert(page));
			Assert.Contains("<td>" + name + "</td><td>0.25</td>", page);

			string location;
			Submit("webmaster/member/type.aspx", admin, page, out location, "__EVENTTARGET=" + Links(page, name)[0]);
			Assert.Matches("/webmaster/member/type.aspx\\?TypeId=\\d+$", location);
			string edit = location.TrimStart('/');
			page = Get(edit, admin);
			Assert.Equal("0.25", Value(page, "tbProportion"));
			page = Submit(edit, admin, page, "tbTypeName=" + name + "x", "tbProportion=0.75", "Button3=保存");
			Assert.Equal("操作成功", Alert(page));
			Assert.Contains("<td>" + name + "x</td><td>0.75</td>", page);

			page = Get("webmaster/member/type.aspx", admin);
			page = Submit("webmaster/member/type.aspx", admin, page, "__EVENTTARGET=" + Links(page, name + "x")[1]);
			Assert.Equal("删除成功", Alert(page));
			Assert.DoesNotContain("<td>" + name + "x</td>", page);
		}

		/// <summary>member/import.aspx: each line "id TAB name TAB password" becomes a telephony account of the default settings.</summary>
		[Fact]
		public void ImportTelephonyAccounts()
		{
			CookieContainer admin = SignIn("admin", "admin");
			string a = Unique("9"), b = Unique("9");
			PostBack("webmaster/member/import.aspx", admin, "TextBox1=" + a + "\timp-a\tpa\r\n" + b + "\timp-b\tpb\r\n", "Button3=导入");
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

		private CookieContainer SignIn(string user, string password)
		{
			CookieContainer cookies = new CookieContainer();
			string body, location;
			Assert.Equal(HttpStatusCode.Found, site.PostBack("webmaster/signin.aspx", cookies, out body, out location, "tbUserName=" + user, "tbPassword=" + password, "Button1=登录"));
			return cookies;
		}

		/// <summary>The home page's quick sign-in of the seeded member: the message shown.</summary>
		private string MemberSignIn(string password)
		{
			string body, location;
			site.PostBack("Default.aspx", new CookieContainer(), out body, out location, "tbUserName=system", "tbPassword=" + password, "ImageButton1=");
			return Alert(body);
		}

		private string SystemUserID(CookieContainer admin)
		{
			return Regex.Match(Get("webmaster/members/list.aspx", admin), "name=\"CheckItem\" value=\"(\\d+)\"[^<]*</td><td>system</td>").Groups[1].Value;
		}

		/// <summary>The members list's client script: PostData1 posted back with an action and the checked ids.</summary>
		private string Act(CookieContainer admin, string action, string id)
		{
			string page = Get("webmaster/members/list.aspx", admin);
			Match script = Regex.Match(page, "__doPostBack\\('([^']*\\$PostData1)','" + action + "'\\)");
			Assert.True(script.Success, "no button posts " + action);
			List<string> fields = new List<string> { "__EVENTTARGET=" + script.Groups[1].Value, "__EVENTARGUMENT=" + action };
			if (id != null)
				fields.Add("CheckItem=" + id);
			return Submit("webmaster/members/list.aspx", admin, page, fields.ToArray());
		}

		private string Get(string path, CookieContainer cookies)
		{
			string body, location;
			Assert.Equal(HttpStatusCode.OK, site.Send(path, cookies, null, out body, out location));
			return body;
		}

		private string PostBack(string path, CookieContainer cookies, params string[] fields)
		{
			return Submit(path, cookies, Get(path, cookies), fields);
		}

		private string Submit(string path, CookieContainer cookies, string page, params string[] fields)
		{
			string location;
			return Submit(path, cookies, page, out location, fields);
		}

		/// <summary>
		/// Posts the form of a page as a browser does: its hidden, text and checked inputs, selected options and text
		/// areas, with the given fields "ID=value" (ID: a control ID or a full name) in place of or beside them.
		/// </summary>
		private string Submit(string path, CookieContainer cookies, string page, out string location, params string[] fields)
		{
			List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
			foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
			{
				string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
				if (name != "" && (type == "hidden" || type == "text" || type == "password" || ((type == "checkbox" || type == "radio") && input.Value.Contains("checked"))))
					form.Add(new KeyValuePair<string, string>(name, Attribute(input.Value, "value")));
			}
			foreach (Match area in Regex.Matches(page, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
				form.Add(new KeyValuePair<string, string>(area.Groups[1].Value, WebUtility.HtmlDecode(area.Groups[2].Value)));
			foreach (Match select in Regex.Matches(page, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match option = Regex.Match(select.Groups[2].Value, "<option [^>]*selected[^>]*value=\"([^\"]*)\"|<option [^>]*value=\"([^\"]*)\"[^>]*selected");
				if (!option.Success)
					option = Regex.Match(select.Groups[2].Value, "<option [^>]*value=\"([^\"]*)\"");
				form.Add(new KeyValuePair<string, string>(select.Groups[1].Value, option.Groups[1].Value + option.Groups[2].Value));
			}
			foreach (string field in fields)
			{
				string id = field.Substring(0, field.IndexOf('='));
				string name = Name(page, id);
				form.RemoveAll(pair => pair.Key == name);
				form.Add(new KeyValuePair<string, string>(name, field.Substring(id.Length + 1)));
			}
			string body;
			site.Send(path, cookies, string.Join("&", form.Select(pair => Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value))), out body, out location);
			return body;
		}

		/// <summary>The form name of a control (ending in $ID) or of a field named ID.</summary>
		private static string Name(string page, string id)
		{
			Match match = Regex.Match(page, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
			if (match.Success)
				return match.Groups[1].Value;
			match = Regex.Match(page, "__doPostBack\\((?:'|&#39;)([^'&]*\\$" + Regex.Escape(id) + ")(?:'|&#39;)");
			if (!match.Success)
				throw new InvalidOperationException("no field " + id + ":\n" + page);
			return match.Groups[1].Value;
		}

		private static string Value(string page, string id)
		{
			return Attribute(Regex.Match(page, "<input [^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>").Value, "value");
		}

		/// <summary>The __doPostBack targets of the links in the grid row that shows the text.</summary>
		private static string[] Links(string page, string text)
		{
			string row = Regex.Match(page, "<td>" + Regex.Escape(text) + "</td>.*?</tr>", RegexOptions.Singleline).Value;
			return Regex.Matches(row, "__doPostBack\\(&#39;([^&]*)&#39;").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

		/// <summary>The message of the page's alert(...) or alertAndRedirect(...).</summary>
		private static string Alert(string page)
		{
			return Regex.Match(page, "alert(?:AndRedirect)?\\('([^']*)'").Groups[1].Value;
		}

		private static string Attribute(string element, string name)
		{
			return WebUtility.HtmlDecode(Regex.Match(element, "\\b" + name + "=\"([^\"]*)\"").Groups[1].Value);
		}

		private static string Unique(string prefix)
		{
			return prefix + DateTime.Now.Ticks.ToString().Substring(8) + new Random().Next(100, 999);
		}
	}
}
