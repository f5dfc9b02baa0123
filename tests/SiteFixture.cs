using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// Starts the site as the README does (./start), on its own port, database file and run folder, waits until
	/// it answers, and stops it (SIGTERM) at the end.
	/// </summary>
	public class SiteFixture : IDisposable
	{
		private readonly Process process;
		private readonly StringBuilder output = new StringBuilder();

		/// <summary>The site's address, ending in '/'.</summary>
		public string BaseUrl { get; private set; }

		/// <summary>The run folder: nginx.conf, logs and the database file zennelix.db.</summary>
		public string Folder { get; private set; }

		public SiteFixture()
		{
			string root = FindRoot();
			int port = FreePort();
			Folder = Path.Combine(Path.GetTempPath(), "zennelix-site-" + port);
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			Directory.CreateDirectory(Folder);
			BaseUrl = "http://127.0.0.1:" + port + "/";

			ProcessStartInfo info = new ProcessStartInfo("bash", Quote(Path.Combine(root, "start")));
			info.UseShellExecute = false;
			info.WorkingDirectory = root;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.EnvironmentVariables["PORT"] = port.ToString();
			info.EnvironmentVariables["ZENNELIX_DB"] = Path.Combine(Folder, "zennelix.db");
			info.EnvironmentVariables["ZENNELIX_RUN"] = Folder;
			process = Process.Start(info);
			process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();

			// The first start may build the solution.
			DateTime until = DateTime.Now.AddMinutes(10);
			string body;
			while (Get("script/System.js", out body) != HttpStatusCode.OK)
			{
				if (process.HasExited || DateTime.Now > until)
				{
					Dispose();
					lock (output)
						throw new InvalidOperationException("The site did not start:\n" + output);
				}
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// GETs a path relative to the site root; returns the status and the body (also of an error page).
		/// </summary>
		public HttpStatusCode Get(string path, out string body)
		{
			string location;
			return Send(path, null, null, out body, out location);
		}

		/// <summary>
		/// GETs (form null) or POSTs url-encoded form fields to a path relative to the site root, with the cookies
		/// of one browser (null: none), which keep what the site sets. Redirects are not followed: location is the
		/// Location header.
		/// </summary>
		public HttpStatusCode Send(string path, CookieContainer cookies, string form, out string body, out string location)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
			request.Timeout = 300000;
			request.AllowAutoRedirect = false;
			request.CookieContainer = cookies;
			if (form != null)
			{
				byte[] data = Encoding.UTF8.GetBytes(form);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				using (Stream stream = request.GetRequestStream())
					stream.Write(data, 0, data.Length);
			}
			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch (WebException e)
			{
				response = e.Response as HttpWebResponse;
				if (response == null)
				{
					body = e.Message;
					location = null;
					return 0;
				}
			}
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				body = reader.ReadToEnd();
				location = response.Headers["Location"];
				return response.StatusCode;
			}
		}

		/// <summary>GETs a path relative to the site root, which must answer 200; returns the body.</summary>
		public string Get(string path, CookieContainer cookies)
		{
			string body, location;
			Assert.Equal(HttpStatusCode.OK, Send(path, cookies, null, out body, out location));
			return body;
		}

		/// <summary>GETs the page at path and posts its form back (see Submit).</summary>
		public HttpStatusCode PostBack(string path, CookieContainer cookies, out string body, out string location, params string[] fields)
		{
			return Send(path, cookies, Encode(Form(Get(path, cookies), fields)), out body, out location);
		}

		/// <summary>Posts a page's form back (see Form); a null page is first fetched. Returns the body.</summary>
		public string Submit(string path, CookieContainer cookies, string page, params string[] fields)
		{
			string location;
			return Submit(path, cookies, page, out location, fields);
		}

		public string Submit(string path, CookieContainer cookies, string page, out string location, params string[] fields)
		{
			string body;
			Send(path, cookies, Encode(Form(page ?? Get(path, cookies), fields)), out body, out location);
			return body;
		}

		/// <summary>As Submit, as multipart/form-data with a small GIF in the file input fileId.</summary>
		public string Upload(string path, CookieContainer cookies, string page, string fileId, params string[] fields)
		{
			return UploadAs("s.gif", path, cookies, page, fileId, fields);
		}

		/// <summary>As Upload, with the GIF sent under the file name fileName.</summary>
		public string UploadAs(string fileName, string path, CookieContainer cookies, string page, string fileId, params string[] fields)
		{
			page = page ?? Get(path, cookies);
			string boundary = Guid.NewGuid().ToString("N");
			MemoryStream data = new MemoryStream();
			Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); data.Write(b, 0, b.Length); };
			foreach (KeyValuePair<string, string> field in Form(page, fields))
				write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
			write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Name(page, fileId) + "\"; filename=\"" + fileName + "\"\r\nContent-Type: image/gif\r\n\r\n");
			byte[] gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");
			data.Write(gif, 0, gif.Length);
			write("\r\n--" + boundary + "--\r\n");

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
			request.Method = "POST";
			request.AllowAutoRedirect = false;
			request.CookieContainer = cookies;
			request.ContentType = "multipart/form-data; boundary=" + boundary;
			using (Stream stream = request.GetRequestStream())
				data.WriteTo(stream);
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// A page's form as a browser posts it: hidden, text and password inputs, checked boxes, selected options and
		/// text areas, with the given fields "ID=value" in their place. ID is a control ID (the input, select or text
		/// area whose name ends in $ID; an image button posts its click point), a full name ("__EVENTTARGET"), or a
		/// link button's ID (see Name).
		/// </summary>
		private static Dictionary<string, string> Form(string page, string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
			{
				string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
				if (name != "" && (type == "hidden" || type == "text" || type == "password"
					|| ((type == "radio" || type == "checkbox") && input.Value.Contains("checked"))))
					form[name] = Attribute(input.Value, "value");
			}
			foreach (Match select in Regex.Matches(page, "<select [^>]*>.*?</select>", RegexOptions.Singleline))
			{
				Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
				if (!option.Success)
					option = Regex.Match(select.Value, "<option [^>]*value=\"([^\"]*)\"");
				if (option.Success)
					form[Attribute(select.Value, "name")] = WebUtility.HtmlDecode(option.Groups[1].Value);
			}
			foreach (Match textarea in Regex.Matches(page, "<textarea [^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
				form[Attribute(textarea.Value, "name")] = WebUtility.HtmlDecode(textarea.Groups[1].Value);
			foreach (string field in fields)
			{
				string id = field.Substring(0, field.IndexOf('=')), value = field.Substring(id.Length + 1);
				string name = id.StartsWith("__") || id.Contains("$") ? id : Name(page, id);
				if (Regex.IsMatch(page, "<input [^>]*type=\"image\"[^>]*name=\"" + Regex.Escape(name) + "\"|<input [^>]*name=\"" + Regex.Escape(name) + "\"[^>]*type=\"image\""))
				{
					form[name + ".x"] = "1";
					form[name + ".y"] = "1";
				}
				else
					form[name] = value;
			}
			return form;
		}

		/// <summary>
		/// The form name of the input, select or text area with this control ID, or else the __doPostBack target of
		/// the link button with this ID.
		/// </summary>
		public static string Name(string page, string id)
		{
			Match match = Regex.Match(page, "<(?:input|select|textarea) [^>]*name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
			if (!match.Success)
				match = Regex.Match(page, "__doPostBack\\((?:'|&#39;)([^'&]*\\$" + Regex.Escape(id) + ")(?:'|&#39;)");
			if (!match.Success)
				throw new InvalidOperationException("no field " + id + ":\n" + page);
			return match.Groups[1].Value;
		}

		/// <summary>The message of the first alert(message, title) or alertAndRedirect(message, url, title) that PageBase emits, or null.</summary>
		public static string Alert(string body)
		{
			Match m = Regex.Match(body, "(?:alert|alertAndRedirect)\\('([^']*)','");
			return m.Success ? m.Groups[1].Value : null;
		}

		/// <summary>The home page's quick sign-in of the seeded member system with a password; returns the message shown.</summary>
		public string MemberSignIn(string password)
		{
			return MemberSignIn(password, new CookieContainer());
		}

		/// <summary>Signs the seeded member system in, in a browser of its own.</summary>
		public CookieContainer MemberSignIn()
		{
			CookieContainer cookies = new CookieContainer();
			Assert.Equal("登陆成功", MemberSignIn("system", cookies));
			return cookies;
		}

		private string MemberSignIn(string password, CookieContainer cookies)
		{
			string body, location;
			PostBack("Default.aspx", cookies, out body, out location, "tbUserName=system", "tbPassword=" + password, "ImageButton1=");
			return Alert(body);
		}

		/// <summary>Signs a webmaster in on webmaster/signin.aspx, in a browser of its own (sent on to webmaster/default.aspx).</summary>
		public CookieContainer WebmasterSignIn(string user = "admin", string password = "admin")
		{
			CookieContainer cookies = new CookieContainer();
			string body, location;
			Assert.Equal(HttpStatusCode.Found, PostBack("webmaster/signin.aspx", cookies, out body, out location, "tbUserName=" + user, "tbPassword=" + password, "Button1=登录"));
			Assert.EndsWith("/webmaster/default.aspx", location);
			return cookies;
		}

		/// <summary>Completes the signed-in member's profile on member/info/basic.aspx, as publishing a service needs.</summary>
		public void CompleteProfile(CookieContainer member)
		{
			Assert.Equal("资料更新成功!", Alert(Submit("member/info/basic.aspx", member, null, "tbActualName=System", "tbAccountBank=Bank", "tbAccountNumber=6222",
				"tbEmail=system@example.cn", "tbMobileNumber=13800000000", "tbPhone=010-88888888", "tbAddress=Beijing", "tbPostCode=100000", "btnSave=保存")));
		}

		/// <summary>The seeded member's balance as a new sign-in shows it on member/info/consume.aspx.</summary>
		public decimal Balance()
		{
			string shown = Regex.Match(Get("member/info/consume.aspx", MemberSignIn()), "lbBalance\">([^<]*)<").Groups[1].Value;
			return decimal.Parse(Regex.Replace(shown, "[^-\\d.]", ""));
		}

		/// <summary>The webmaster adds a service category under a parent ("0": a big class) on addcategory.aspx; returns a big class's ID.</summary>
		public string AddCategory(CookieContainer admin, string name, string parentId)
		{
			Assert.Equal("添加成功!", Alert(Submit("webmaster/service/addcategory.aspx", admin, null, "tbCategoryName=" + name, "dplParent=" + parentId, "Button3=添加")));
			return Regex.Match(Get("webmaster/service/addcategory.aspx", admin), "<option value=\"(\\d+)\">" + name + "<").Groups[1].Value;
		}

		/// <summary>The seeded member's UserID, as a webmaster's members/list.aspx shows it.</summary>
		public string SystemUserID(CookieContainer admin)
		{
			return Regex.Match(Get("webmaster/members/list.aspx", admin), "name=\"CheckItem\" value=\"(\\d+)\"[^<]*</td><td>system</td>").Groups[1].Value;
		}

		/// <summary>A name no other test uses: the prefix and ten hexadecimal digits.</summary>
		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		private static string Encode(Dictionary<string, string> form)
		{
			StringBuilder data = new StringBuilder();
			foreach (KeyValuePair<string, string> field in form)
				data.Append(data.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(field.Key)).Append('=').Append(Uri.EscapeDataString(field.Value));
			return data.ToString();
		}

		private static string Attribute(string element, string name)
		{
			return WebUtility.HtmlDecode(Regex.Match(element, "\\b" + name + "=\"([^\"]*)\"").Groups[1].Value);
		}

		public void Dispose()
		{
			if (!process.HasExited)
			{
				Process.Start("kill", "-TERM " + process.Id).WaitForExit();
				if (!process.WaitForExit(60000))
					process.Kill();
			}
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}

		/// <summary>The checkout's root folder (the one holding Zennelix.slnx).</summary>
		internal static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "Zennelix.slnx")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string Quote(string path)
		{
			return "\"" + path + "\"";
		}
	}

	/// <summary>
	/// The tests that share one running site.
	/// </summary>
	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<SiteFixture>
	{
	}
}
