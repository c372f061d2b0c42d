/*
 * Starts a local site service as a separate process on a free loopback port, telling it which
 * latest version to report, then points an UpdateManager at it and checks the result for newer,
 * equal and older site versions. A second test aims the manager at a port where nothing listens.
 */
using System;
using System.Diagnostics;
using System.IO;
using ProjectManagerUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// Help › Check for Updates: UpdateManager against the stand-in site service on a loopback port.
	public class UpdateTests
	{
		static UpdateResults check(string latest)
		{
			int port = FreePort();
			string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SiteServiceStandIn.Program).Assembly.CodeBase).LocalPath), "SiteServiceStandIn.exe");
			// The service runs under mono with the port and version as arguments; its output is
			// redirected so the test can wait on it.
			Process site = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " " + latest) { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				// Blocks until the service prints its first line, so the check is only made after
				// that.
				site.StandardOutput.ReadLine();
				UpdateManager update = new UpdateManager();
				update.Url = "http://127.0.0.1:" + port + "/SiteService.asmx";
				return update.CheckForUpdate();
			}
			finally
			{
				// Kill in finally ends the process even if the check throws, and WaitForExit lets
				// it finish exiting before the next check starts another.
				site.Kill();
				site.WaitForExit();
			}
		}

		[Fact]
		public void TheSiteVersionIsComparedWithTheProgramsVersion()
		{
			// The program is version 1.0.0.0; "1.10" must rank above "1.9".
			Assert.Equal(ResultType.OlderVersion, check("1.10.0.0").Result);
			Assert.Equal(ResultType.CurrentVersion, check("1.0.0.0").Result);
			UpdateResults older = check("0.9.0.0");
			Assert.Equal(ResultType.NewerVersion, older.Result);
			Assert.Equal("0.9.0.0", older.CurrentVersion);
			Assert.Equal("1.0.0.0", older.FileVersion);
		}

		[Fact]
		public void NoServiceGivesNoResult()
		{
			UpdateManager update = new UpdateManager();
			// FreePort has just released this port, so no service answers here; the expected
			// result is null.
			update.Url = "http://127.0.0.1:" + FreePort() + "/SiteService.asmx";
			Assert.Null(update.CheckForUpdate());
		}
	}
}
