using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
			request.Timeout = 300000;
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
					return 0;
				}
			}
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				body = reader.ReadToEnd();
				return response.StatusCode;
			}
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
