using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using ProjectLib;
using ProjectSources;
using Xunit;

namespace Tests
{
	// Two clients of the remote source and the stand-in project server, over loopback in this process.
	public class RemoteSourceTests
	{
		static RemoteProjectSource Client(int port)
		{
			RemoteProjectSource source = new RemoteProjectSource();
			source.Address = "127.0.0.1";
			source.Port = port;
			RemoteProjectStore store = (RemoteProjectStore)source.ProjectStore;
			store.Client.Address = source.Address;
			store.Client.Port = port;
			store.Client.Initialize();
			store.ProjectManagerLoaded += delegate(IProjectStore s, ProjectManager manager, ref bool success) { success = true; };
			return source;
		}

		// Waits up to ten seconds for the server or the poll to deliver.
		static T WaitFor<T>(Func<T> get, Func<T, bool> done)
		{
			T value = get();
			for (int i = 0; i < 40 && !done(value); i++)
			{
				Thread.Sleep(250);
				value = get();
			}
			return value;
		}

		[Fact]
		public void ChangesSavedByOneClientReachTheOther()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string folder = Path.Combine(Path.GetTempPath(), "pmserver-" + Guid.NewGuid().ToString("N"));
			Thread server = new Thread(() => ProjectServerStandIn.Program.Main(new string[] { port.ToString(), folder }));
			server.IsBackground = true;
			server.Start();
			Thread.Sleep(1000);

			// The first client puts a new file on the server.
			RemoteProjectSource first = Client(port);
			RemoteProjectStore firstStore = (RemoteProjectStore)first.ProjectStore;
			ProjectManager created = new ProjectManager();
			created.Name = "Shared";
			created.AddProject("Alpha");
			firstStore.Client.ClientID = firstStore.SessionID;
			firstStore.Client.StartChangeThread();
			firstStore.Client.SendNewProjectFile(created, "shared.pmd");

			// Both open it from the server's list.
			RemoteProjectSource second = Client(port);
			PMFileInformation file = WaitFor(() => second.GetProjectFiles().Files, files => files.Count == 1).Single();
			Assert.Equal("shared.pmd", file.FileName);
			first.SelectProjectFile(file);
			second.SelectProjectFile(file);
			ProjectManager mine = first.ProjectStore.LoadProject();
			ProjectManager theirs = second.ProjectStore.LoadProject();
			Assert.Equal("Shared", theirs.Name);
			Assert.Single(theirs.GetProjectList());

			// The first saves a change; the second receives it through its poll.
			mine.AddProject("Beta");
			first.ProjectStore.SaveProject(mine);
			ProjectManager received = WaitFor(() => ((RemoteProjectStore)second.ProjectStore).Client.Manager, m => m.GetProjectList().Count == 2);
			Assert.Contains(received.GetProjectList(), p => p.ProjectName == "Beta");
			Assert.True(File.Exists(Path.Combine(folder, "shared.pmd")));

			first.ProjectStore.CloseProject();
			second.ProjectStore.CloseProject();
		}
	}
}
