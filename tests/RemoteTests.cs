using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CompressionSink;
using PMClientLib;
using ProjectLib;
using ProjectSources;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The remote job as users run it: the stand-in project server started as its own process on a
	// loopback port with a file in its folder, two clients (RemoteProjectSource/Store + PMClient) open
	// it, one posts a change, the other's poll receives it and merges it into its open manager.
	public class RemoteTests
	{
		static RemoteProjectSource client(int port)
		{
			RemoteProjectSource source = new RemoteProjectSource();
			source.Address = "127.0.0.1";
			source.Port = port;
			PMClient pm = ((RemoteProjectStore)source.ProjectStore).Client;
			pm.Address = "127.0.0.1";
			pm.Port = port;
			pm.SleepTime = 300;
			pm.Initialize();
			source.ProjectStore.ProjectManagerLoaded += delegate(IProjectStore store, ProjectManager manager, ref bool success) { success = true; };
			return source;
		}

		// Waits up to fifteen seconds.
		static bool waitFor(Func<bool> done)
		{
			for (int i = 0; i < 60 && !done(); i++)
				Thread.Sleep(250);
			return done();
		}

		[Fact]
		public void AChangePostedByOneClientReachesTheOther()
		{
			int port = FreePort();
			string folder = TempDir();

			// A file in the server's folder, stored as the file store stores it.
			ProjectManager file = NewManager();
			file.Name = "Shared";
			file.AddProject("Alpha");
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, file);
			ms.Position = 0;
			using (FileStream fs = File.Create(Path.Combine(folder, "shared.pmd")))
				CompressionHelper.GetCompressedStreamCopy(ms, 0).CopyTo(fs);

			// CodeBase: the runner may shadow-copy the test's assemblies away from their folder.
			string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProjectServerStandIn.Program).Assembly.CodeBase).LocalPath), "ProjectServerStandIn.exe");
			Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false });
			RemoteProjectSource first = null, second = null;
			try
			{
				Assert.True(waitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
				first = client(port);
				second = client(port);
				PMSourceInformation info = null;
				Assert.True(waitFor(() => (info = first.GetProjectFiles()).Files != null && info.Files.Count == 1));
				Assert.Equal("shared.pmd", info.Files[0].FileName);
				Assert.Equal(file.Id, info.Files[0].DataID);

				first.SelectProjectFile(info.Files[0]);
				second.SelectProjectFile(info.Files[0]);
				ProjectManager mine = first.ProjectStore.LoadProject();
				ProjectManager theirs = second.ProjectStore.LoadProject();
				Assert.Equal("Shared", theirs.Name);
				Assert.Single(theirs.GetProjectList());
				bool rebuilt = false;
				theirs.ProjectDataChanged += delegate(Guid id, long version, PostType postType, EditType editType, object data)
				{
					if (postType == PostType.Manager)
						rebuilt = true;
				};

				// Held back from the client's own push, so the save is what posts it.
				ProjectManager.Instance = mine;
				mine.SuspendPostNotification();
				mine.AddProject("Beta");
				mine.ResumePostNotification();
				first.ProjectStore.SaveProject(mine);

				Assert.True(waitFor(() => theirs.GetProjectList().Count == 2 && rebuilt));
				Assert.Contains(theirs.GetProjectList(), p => p.ProjectName == "Beta");
				Assert.Same(theirs, ((RemoteProjectStore)second.ProjectStore).Client.Manager);
			}
			finally
			{
				if (first != null)
					first.ProjectStore.CloseProject();
				if (second != null)
					second.ProjectStore.CloseProject();
				server.Kill();
				server.WaitForExit();
				Directory.Delete(folder, true);
			}
		}
	}
}
