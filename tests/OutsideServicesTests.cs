using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The jobs that go through the outside services' stand-ins, as the seeded member system: a top-up through the
	/// payment gateway (member/info/charge.aspx, Pages/ChargeResult.ashx) and a call through the telephony platform
	/// (call.aspx, Pages/CallResult.ashx, Pages/CallBills.ashx). The gateway stand-in never pays; a paid return is
	/// the test's own post, signed with the merchant key the gateway stand-in holds.
	/// </summary>
	[Collection("Site")]
	public class OutsideServicesTests
	{
		private const string MerchantKey = "YOUR_MD5_KEY";
		private static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");
		private readonly SiteFixture site;

		public OutsideServicesTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>
		/// A top-up goes to the gateway and comes back unpaid: the return page says so in gb2312, nothing is credited.
		/// A paid return with a wrong signature is refused; the rightly signed one credits the amount and opens the
		/// member's account on the telephony platform.
		/// </summary>
		[Fact]
		public void TopUp()
		{
			CookieContainer member = site.MemberSignIn();
			decimal before = site.Balance();

			Dictionary<string, string> order = Order(member, "12.50");
			string gate = Post(site.BaseUrl + "paygate/PayGate.ashx", order);
			Dictionary<string, string> back = new Dictionary<string, string>();
			foreach (Match field in Regex.Matches(gate, "<input type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\""))
				back[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
			string page = Post(WebUtility.HtmlDecode(Regex.Match(gate, "action=\"([^\"]*)\"").Groups[1].Value), back);
			Assert.Contains("url=" + site.BaseUrl + "member/info/consume.aspx", page);
			Assert.Contains("<title>支付失败</title>", page);
			Assert.Equal(before, site.Balance());

			order = Order(member, "12.50");
			Pay(order, "WRONG_KEY");
			Assert.Equal(before, site.Balance());
			Pay(order, MerchantKey);
			Assert.Equal(before + 12.50m, site.Balance());

			// A second member's paid top-up of 1000 (sent as 1000.00) opens a telephony account of his own.
			string name = SiteFixture.Unique("os"), body, location;
			Sql("INSERT INTO [User] ([UserType], [UserName], [Password], [PasswordSalt], [Balance], [Mark], [LoginTimes], [LastLoginDateTime], [LoginState], "
				+ "[Authentication], [Enabled]) VALUES (1, '" + name + "', '54b53072540eeeb8f8e9343e71f28176', '', 0, 0, 0, GETDATE(), 0, 1, 1)");
			CookieContainer second = new CookieContainer();
			site.PostBack("Default.aspx", second, out body, out location, "tbUserName=" + name, "tbPassword=system", "ImageButton1=");
			order = Order(second, "1000");
			Assert.Equal("1000.00", order["v_amount"]);
			Pay(order, MerchantKey);
			Assert.Equal(2, Convert.ToInt32(Sql("SELECT count(DISTINCT [ServiceNumber]) FROM [User] WHERE [ServiceNumber] <> '' AND [UserName] IN ('system', '" + name + "')")));
		}

		/// <summary>Runs a statement on the site's database; returns the first value it selects.</summary>
		private object Sql(string text)
		{
			using (SqlServer.SqlServerConnection connection = new SqlServer.SqlServerConnection("Data Source=" + Path.Combine(site.Folder, "zennelix.db")))
			{
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = text;
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// call.aspx (also for a price and a balance below 1) places a call of a member's service through the platform,
		/// which refuses one without the caller's phone; history.aspx lists the open call and then the platform's call
		/// result; the CDR of the call bills the caller (price x minutes), pays the owner his share and ends the call in
		/// the history (1 minute). (The only test that places a call: no other call's CDR can come in between.)
		/// </summary>
		[Fact]
		public void CallIsBilled()
		{
			CookieContainer member = site.MemberSignIn();
			string title = SiteFixture.Unique("os");
			site.CompleteProfile(member);
			Assert.Equal("服务发布成功", SiteFixture.Alert(site.Submit("member/service/release.aspx", member, null, "tbTitle=" + title, "tbDescription=os",
				"tbPhoneNumber=01066668888", "tbPrice=0.50", "tbSave=发布")));
			string id = Regex.Match(site.Get("member/service/list.aspx", member), "<td>" + title + "</td>.*?ServiceID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
			CookieContainer admin = site.WebmasterSignIn();
			Assert.Equal("修改成功!", SiteFixture.Alert(site.Submit("webmaster/members/edit.aspx?UserID=" + site.SystemUserID(admin), admin, null, "tbBalance=0.90", "Button3=保存")));
			decimal before = site.Balance();

			Assert.Equal("参数错误", SiteFixture.Alert(site.Submit("call.aspx?ServiceID=" + id, member, null, "tbPhoneNumber=", "btnCall=呼叫")));
			Assert.Equal("正在连接,请稍候...", SiteFixture.Alert(site.Submit("call.aspx?ServiceID=" + id, member, null, "tbPhoneNumber=13900000000", "btnCall=呼叫")));
			// member/service/history.aspx lists the call while it is open (no end time yet).
			Assert.Matches("<td>" + title + "</td>\\s*<td>system</td>\\s*<td>13900000000</td>", site.Get("member/service/history.aspx", member));

			// The platform sends the CDR when the talk ends (some seconds later): poll the statement for this call's bill
			// and the owner's income, in the same browser (a sign-in saves the member it read, and would undo the bill).
			string paid = "<td>付款</td>\\s*<td>￥0.05</td>\\s*<td>[^<]*</td>\\s*<td>呼叫0.1分钟付款</td>", statement = null;
			string earned = "<td>充值</td>\\s*<td>￥0.04</td>\\s*<td>[^<]*</td>\\s*<td>呼叫服务收入</td>";
			for (DateTime until = DateTime.Now.AddSeconds(60); DateTime.Now < until && !Regex.IsMatch(statement ?? "", earned); Thread.Sleep(1000))
				statement = site.Get("member/info/consume.aspx", member);
			Assert.Matches(paid, statement);
			Assert.Matches(earned, statement);
			Assert.Equal(before - 0.05m + 0.04m, site.Balance());
			Assert.Matches("(?s)<td>" + title + "</td>\\s*<td>system</td>\\s*<td>13900000000</td>(?:(?!</tr>).)*<td>1</td>\\s*<td>呼叫成功</td>", site.Get("member/service/history.aspx", member));
		}

		/// <summary>Submits member/info/charge.aspx; returns the fields the page posts to the gateway (the stand-in's address).</summary>
		private Dictionary<string, string> Order(CookieContainer member, string amount)
		{
			Match script = Regex.Match(site.Submit("member/info/charge.aspx", member, null, "tbAmount=" + amount, "btnSave=充值"), "var url = '([^']*)';\\s*var data = '([^']*)'");
			Dictionary<string, string> order = new Dictionary<string, string>();
			foreach (string pair in script.Groups[2].Value.Split('&'))
				order[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
			Assert.Equal(site.BaseUrl + "paygate/PayGate.ashx", script.Groups[1].Value);
			return order;
		}

		/// <summary>Posts the gateway's paid return of the order to its v_url, signed with the key.</summary>
		private void Pay(Dictionary<string, string> order, string key)
		{
			Dictionary<string, string> paid = new Dictionary<string, string>();
			paid["v_oid"] = order["v_oid"];
			paid["v_pstatus"] = "20";
			paid["v_pstring"] = "支付完成";
			paid["v_amount"] = order["v_amount"];
			paid["v_moneytype"] = order["v_moneytype"];
			StringBuilder md5 = new StringBuilder();
			using (MD5 hash = MD5.Create())
				foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(paid["v_oid"] + "20" + paid["v_amount"] + paid["v_moneytype"] + key)))
					md5.Append(b.ToString("X2"));
			paid["v_md5str"] = md5.ToString();
			Post(order["v_url"], paid);
		}

		/// <summary>Posts fields to an address as the gateway's pages do (gb2312); returns the reply.</summary>
		private static string Post(string url, Dictionary<string, string> fields)
		{
			StringBuilder form = new StringBuilder();
			foreach (KeyValuePair<string, string> field in fields)
			{
				form.Append(form.Length == 0 ? "" : "&").Append(field.Key).Append('=');
				foreach (byte b in Gb2312.GetBytes(field.Value))
					form.Append(b < 128 && char.IsLetterOrDigit((char)b) ? ((char)b).ToString() : "%" + b.ToString("X2"));
			}
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				return Gb2312.GetString(client.UploadData(url, Encoding.ASCII.GetBytes(form.ToString())));
			}
		}
	}
}
