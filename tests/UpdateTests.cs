using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProjectManagerUI;
using Xunit;

namespace Tests
{
	// Help › Check for Updates: UpdateManager against the stand-in site service on a loopback port.
	public class UpdateTests
	{
		static int freePort()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			return port;
		}

		static UpdateResults check(string latest)
		{
			int port = freePort();
			string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SiteServiceStandIn.Program).Assembly.CodeBase).LocalPath), "SiteServiceStandIn.exe");
			Process site = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " " + latest) { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				site.StandardOutput.ReadLine();
				UpdateManager update = new UpdateManager();
				update.Url = "http://127.0.0.1:" + port + "/SiteService.asmx";
				return update.CheckForUpdate();
			}
			finally
			{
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
			update.Url = "http://127.0.0.1:" + freePort() + "/SiteService.asmx";
			Assert.Null(update.CheckForUpdate());
		}
	}
}
