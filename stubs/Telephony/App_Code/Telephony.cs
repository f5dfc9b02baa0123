// Stand-in for the telephony platform's HTTP interface that CallSystem calls (GET /interface/adduser, recharge,
// outbound). It keeps the accounts and their balances in memory and answers
// <message><name/><requestID/><result>SUCCEED or the error text</result></message>. After an outbound call it
// places the call (the callee answers and the talk lasts TalkSeconds, at most the talk time asked for)
// and sends the call result and the billing record (CDR) back to the calling site's Pages/CallResult.ashx and
// Pages/CallBills.ashx, on the host and port the request came in on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security;
using System.Threading;
using System.Web;

public class Telephony : IHttpHandler
{
	/// <summary>How long a placed call talks (seconds), when the caller's talk time allows it.</summary>
	private const int TalkSeconds = 6;

	/// <summary>An account on the platform.</summary>
	private class Account
	{
		public string Password;
		public decimal Balance;
	}

	private static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();

	public bool IsReusable
	{
		get { return true; }
	}

	public void ProcessRequest(HttpContext context)
	{
		HttpRequest request = context.Request;
		string command = request.Path.Substring(request.Path.LastIndexOf('/') + 1).ToLowerInvariant();
		string requestID = request["requestID"];
		string result;
		lock (accounts)
		{
			string account = request["account"];
			Account model;
			accounts.TryGetValue(account ?? string.Empty, out model);
			decimal balance;
			switch (command)
			{
				case "adduser":
					if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(request["password"]) || !TryParseAmount(request["balance"], out balance))
						result = "参数错误";
					else if (model != null)
						result = "帐号已存在";
					else
					{
						accounts[account] = new Account { Password = request["password"], Balance = balance };
						result = "SUCCEED";
					}
					break;
				case "recharge":
					if (model == null)
						result = "帐号不存在";
					else if (model.Password != request["password"])
						result = "密码错误";
					else if (!TryParseAmount(request["balance"], out balance))
						result = "参数错误";
					else
					{
						model.Balance = balance;
						result = "SUCCEED";
					}
					break;
				case "outbound":
					decimal talkTime;
					if (string.IsNullOrEmpty(requestID) || string.IsNullOrEmpty(account) || string.IsNullOrEmpty(request["callee"]) || string.IsNullOrEmpty(request["transfer"])
						|| !decimal.TryParse(request["talktime"], NumberStyles.Number, CultureInfo.InvariantCulture, out talkTime))
						result = "参数错误";
					else if (talkTime <= 0)
						result = "余额不足";
					else
					{
						result = "SUCCEED";
						PlaceCall(request, (int)Math.Min(TalkSeconds, talkTime * 60));
					}
					break;
				default:
					result = "未知的接口";
					break;
			}
		}
		context.Response.ContentType = "text/xml";
		context.Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><message><name>" + command + "</name><requestID>" + SecurityElement.Escape(requestID)
			+ "</requestID><result>" + result + "</result></message>");
	}

	/// <summary>
	/// Reads a balance as CallSystem sends it (two decimals).
	/// </summary>
	private static bool TryParseAmount(string text, out decimal amount)
	{
		return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
	}

	/// <summary>
	/// Places the call once the outbound request is answered: the callee answers and the call result goes to the
	/// site that asked; the caller is put through, and when the talk ends its CDR goes to the site.
	/// </summary>
	private static void PlaceCall(HttpRequest request, int seconds)
	{
		string site = request.Url.GetLeftPart(UriPartial.Authority) + "/Pages/";
		string call = "requestID=" + Uri.EscapeDataString(request["requestID"]) + "&type=" + Uri.EscapeDataString(request["type"] ?? string.Empty);
		string cdr = call + "&account=" + Uri.EscapeDataString(request["account"]) + "&callee=" + Uri.EscapeDataString(request["callee"])
			+ "&transfer=" + Uri.EscapeDataString(request["transfer"]);
		ThreadPool.QueueUserWorkItem(delegate
		{
			Thread.Sleep(500);
			DateTime start = DateTime.Now;
			Send(site + "CallResult.ashx?" + call + "&result=SUCCEED");
			Thread.Sleep(seconds * 1000);
			Send(site + "CallBills.ashx?" + cdr + "&calleeStartTime=" + Time(start) + "&transferStartTime=" + Time(start)
				+ "&callEndTime=" + Time(start.AddSeconds(seconds)) + "&dtmf=");
		});
	}

	private static string Time(DateTime time)
	{
		return Uri.EscapeDataString(time.ToString("yyyy-MM-dd HH:mm:ss"));
	}

	private static void Send(string url)
	{
		try
		{
			using (WebClient client = new WebClient())
				client.DownloadString(url);
		}
		catch (WebException)
		{
		}
	}
}
