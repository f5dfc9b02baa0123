using System;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

namespace Zennelix.Tests
{
	/// <summary>
	/// Creates a fresh database for the data tests: the file the test assembly's connection string
	/// (app.config, "netTiersConnectionString") names, built from 003's Zennelix.sql by the SQL
	/// Server stand-in's runner (mono SqlServer.exe &lt;database-file&gt; &lt;script.sql&gt;).
	/// </summary>
	public class TestDatabase
	{
		/// <summary>The full path of the database file.</summary>
		public string FileName { get; private set; }

		public TestDatabase()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString;
			// A relative path is taken from the current directory, as the stand-in opens it.
			FileName = Path.GetFullPath((string)builder["Data Source"]);
			if (File.Exists(FileName))
				File.Delete(FileName);

			string script = Path.Combine(SiteFixture.FindRoot(), "Zennelix.Data.SqlClient", "Zennelix.sql");
			string runner = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
			ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"", runner, FileName, script));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException("Zennelix.sql failed:\n" + output);
			}
		}
	}
}
