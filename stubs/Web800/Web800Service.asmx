<%@ WebService Language="C#" Class="Web800Service" %>
// Stand-in for the Web800 agent web service (SOAP 1.1, namespace http://tempuri.org/) that the proxy
// Zennelix.Business.Web800Service.Web800Service calls. It keeps in memory the 800 numbers it hands out (each with
// its user's phone) and the callbacks it places. A callback rings the 800 user's phones; the first answers and talks
// with the caller for TalkSeconds, at most the time limit given (timeOut = seconds * 1000 + 10); the platform cost
// is RateFen per started minute. AgentQuery800CallBack reports a callback as a CSV record: sequence number, 800
// number, caller, answering phone, mode, start time, talk seconds, status (1 in progress, 2 talked and billed,
// 3 failed), cause code (Q.850), cost in fen.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(Name = "Web800ServiceSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
public class Web800Service : WebService
{
	/// <summary>How long a callback talks (seconds), when its time limit allows it.</summary>
	private const int TalkSeconds = 6;

	/// <summary>The platform's price per started minute, in fen.</summary>
	private const int RateFen = 10;

	/// <summary>A callback placed for an 800 number.</summary>
	private class CallBack
	{
		public string SequenceNumber;
		public string UserPhone;
		public string Caller;
		public string Callee;
		public int Mode;
		public DateTime StartTime;
		public int Seconds;
	}

	private static readonly Dictionary<string, string> numbers = new Dictionary<string, string>();
	private static readonly Dictionary<string, CallBack> callBacks = new Dictionary<string, CallBack>();
	private static long lastNumber = 8008000000;
	private static long lastSequence = 0;

	private static bool IsAgent(string agentUser, string agentPass)
	{
		return agentUser == ConfigurationManager.AppSettings["AgentUser"] && agentPass == ConfigurationManager.AppSettings["AgentPass"];
	}

	private static bool IsPhone(string phone)
	{
		if (string.IsNullOrEmpty(phone))
			return false;
		foreach (char c in phone)
			if (!char.IsDigit(c))
				return false;
		return true;
	}

	/// <summary>Opens a new 800 number for the phone; "-1" for a wrong agent or phone.</summary>
	[WebMethod]
	public string AgentCreate800User(string agentUser, string agentPass, string pstnPhone)
	{
		if (!IsAgent(agentUser, agentPass) || !IsPhone(pstnPhone))
			return "-1";
		lock (numbers)
		{
			string number = (++lastNumber).ToString();
			numbers[number] = pstnPhone;
			return number;
		}
	}

	/// <summary>Calls the caller back and puts him through to the first of the phones that answers.</summary>
	[WebMethod]
	public string AgentCreate800TPhoneCallBack(string agentUser, string agentPass, string userPhone, string userPstnPhone, string pstn800Phones, int mode, int timeOut)
	{
		return Place(agentUser, agentPass, userPhone, userPstnPhone, pstn800Phones, mode, timeOut / 1000);
	}

	/// <summary>Places a callback: its sequence number; "-1" wrong agent, number or phone; "-3" the number's last callback still runs.</summary>
	private static string Place(string agentUser, string agentPass, string userPhone, string userPstnPhone, string phones, int mode, int limit)
	{
		string[] callees = (phones ?? string.Empty).Split(',');
		lock (numbers)
		{
			if (!IsAgent(agentUser, agentPass) || !numbers.ContainsKey(userPhone ?? string.Empty) || !IsPhone(userPstnPhone) || !IsPhone(callees[0]))
				return "-1";
			foreach (CallBack running in callBacks.Values)
				if (running.UserPhone == userPhone && running.StartTime.AddSeconds(running.Seconds) > DateTime.Now)
					return "-3";
			CallBack call = new CallBack();
			call.SequenceNumber = (++lastSequence).ToString();
			call.UserPhone = userPhone;
			call.Caller = userPstnPhone;
			call.Callee = callees[0];
			call.Mode = mode;
			call.StartTime = DateTime.Now;
			call.Seconds = Math.Min(TalkSeconds, limit);
			callBacks[call.SequenceNumber] = call;
			return call.SequenceNumber;
		}
	}

	/// <summary>The record of one callback; "" none; "-1" wrong agent or number.</summary>
	[WebMethod]
	public string AgentQuery800CallBack(string agentUser, string agentPass, string userPhone, string sequenceNumber)
	{
		lock (numbers)
		{
			if (!IsAgent(agentUser, agentPass) || !numbers.ContainsKey(userPhone ?? string.Empty))
				return "-1";
			CallBack call;
			if (!callBacks.TryGetValue(sequenceNumber ?? string.Empty, out call) || call.UserPhone != userPhone)
				return string.Empty;
			return Record(call);
		}
	}

	private static string Record(CallBack call)
	{
		int seconds = call.Seconds;
		int status = 2;
		if (seconds <= 0)
			status = 3;
		else if (call.StartTime.AddSeconds(seconds) > DateTime.Now)
		{
			status = 1;
			seconds = (int)(DateTime.Now - call.StartTime).TotalSeconds;
		}
		int cost = status == 2 ? (seconds + 59) / 60 * RateFen : 0;
		return string.Join(",", new string[] { call.SequenceNumber, call.UserPhone, call.Caller, call.Callee, call.Mode.ToString(),
			call.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), seconds.ToString(), status.ToString(), status == 3 ? "31" : "16", cost.ToString() });
	}
}
