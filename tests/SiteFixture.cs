using System;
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

		/// <summary>
		/// Posts a page's form back as a browser does: GETs the page, then posts its hidden fields (__VIEWSTATE,
		/// __EVENTVALIDATION, ...) and the given fields "ID=value", each input found by its control ID (an image
		/// button posts its click point).
		/// </summary>
		public HttpStatusCode PostBack(string path, CookieContainer cookies, out string body, out string location, params string[] fields)
		{
			string page;
			Send(path, cookies, null, out page, out location);
			StringBuilder form = new StringBuilder();
			foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
			{
				if (Attribute(input.Value, "type") == "hidden")
					Add(form, Attribute(input.Value, "name"), Attribute(input.Value, "value"));
			}
			foreach (string field in fields)
			{
				string id = field.Substring(0, field.IndexOf('='));
				Match input = Regex.Match(page, "<input [^>]*name=\"([^\"]*\\$)?" + id + "\"[^>]*>");
				if (!input.Success)
					throw new InvalidOperationException(path + " has no input " + id + ":\n" + page);
				string name = Attribute(input.Value, "name");
				if (Attribute(input.Value, "type") == "image")
				{
					Add(form, name + ".x", "1");
					Add(form, name + ".y", "1");
				}
				else
					Add(form, name, field.Substring(id.Length + 1));
			}
			return Send(path, cookies, form.ToString(), out body, out location);
		}

		private static string Attribute(string element, string name)
		{
			return WebUtility.HtmlDecode(Regex.Match(element, "\\b" + name + "=\"([^\"]*)\"").Groups[1].Value);
		}

		private static void Add(StringBuilder form, string name, string value)
		{
			form.Append(form.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value));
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

		private static string FindRoot()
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
