using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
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

		// The server as its own process, serving the folder's files, once it listens.
		static Process startServer(int port, string folder)
		{
			// CodeBase: the runner may shadow-copy the test's assemblies away from their folder.
			string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProjectServerStandIn.Program).Assembly.CodeBase).LocalPath), "ProjectServerStandIn.exe");
			Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false });
			if (!WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }))
				server.Kill();
			return server;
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

			Process server = startServer(port, folder);
			RemoteProjectSource first = null, second = null;
			try
			{
				first = client(port);
				second = client(port);
				PMSourceInformation info = null;
				Assert.True(WaitFor(() => (info = first.GetProjectFiles()).Files != null && info.Files.Count == 1));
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

				Assert.True(WaitFor(() => theirs.GetProjectList().Count == 2 && rebuilt));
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

		// New File... in File › Open's file list, on a server's node: the file named in its dialog (with
		// .pmd added) is made on the server and handed back to be opened from that source.
		[Fact]
		public void NewFileMakesTheFileOnTheServerAndHandsItBackToOpen()
		{
			string folder = TempDir();
			int port = FreePort();
			Process server = startServer(port, folder);
			RemoteProjectSource source = null;
			try
			{
				source = client(port);
				PMSourceInformation info = null;
				Assert.True(WaitFor(() => (info = source.GetProjectFiles()).Files != null));
				FormSelectRemoteFile select = new FormSelectRemoteFile();
				select.Sources.Add(info);
				Answer<FormSelectRemoteFile>(f =>
				{
					TreeView files = Control<TreeView>(f, "treeViewFiles");
					files.SelectedNode = files.Nodes[1];
					Answer<FormNewRemoteProjectFile>(n =>
					{
						Control<TextBox>(n, "textBoxFileName").Text = "plan";
						Control<TextBox>(n, "textBoxProjectName").Text = "Plan";
						Control<Button>(n, "buttonOK").PerformClick();
					});
					Control<Button>(f, "buttonNew").PerformClick();
				});
				Assert.Equal(DialogResult.OK, select.ShowDialog());

				Assert.Equal("plan.pmd", select.Selected.FileName);
				Assert.Same(source, select.Selected.Source);
				Assert.True(File.Exists(Path.Combine(folder, "plan.pmd")));
			}
			finally
			{
				if (source != null)
					source.ProjectStore.CloseProject();
				server.Kill();
				server.WaitForExit();
				Directory.Delete(folder, true);
			}
		}

		// The client's change thread: a new file followed at once by a save still makes the file, and a
		// change the server can't store (its folder is gone) is tried again after a pause, so it stops.
		[Fact]
		public void TheChangeThreadKeepsANewFileAndPausesAfterAFailedPost()
		{
			string folder = TempDir();
			int port = FreePort();
			Process server = startServer(port, folder);
			try
			{
				PMClient pm = ((RemoteProjectStore)client(port).ProjectStore).Client;
				pm.SendNewProjectFile(NewManager(), "plan.pmd");
				pm.SendChangeMessage();
				pm.StartChangeThread();
				Assert.True(WaitFor(() => File.Exists(Path.Combine(folder, "plan.pmd"))));

				Directory.Delete(folder, true);
				pm.SendChangeMessage();
				Thread stop = new Thread(pm.StopChangeThread);
				stop.Start();
				Assert.True(stop.Join(5000));
			}
			finally
			{
				server.Kill();
				server.WaitForExit();
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		// Closing with the server gone: Stop starts no reconnect, and a reconnect under way when the
		// client stops doesn't report the connection restored.
		[Fact]
		public void AStoppedClientStaysStopped()
		{
			PMClient pm = ((RemoteProjectStore)client(FreePort()).ProjectStore).Client;
			pm.ClientID = Guid.NewGuid();
			bool lost = false, restored = false;
			pm.ConnectionLost += delegate { lost = true; };
			pm.ConnectionRestored += delegate { restored = true; };
			pm.Stop();
			Assert.False(lost);
			pm.GetFileList();
			Assert.True(lost);
			pm.Stop();
			Assert.False(restored);
		}
	}
}
