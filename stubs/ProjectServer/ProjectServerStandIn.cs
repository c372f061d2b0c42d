// Stand-in for the project server that the remote project source talks to, which can't be had here.
// It serves IPMRemoteObject over .NET Remoting (tcp, with the CompressionSink stand-in's server sink) on
// this machine and keeps each project file in the folder it is given, serialized as the file store does.
// Usage: mono ProjectServerStandIn.exe <port> <folder>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CompressionSink;
using PMClientLib;
using ProjectLib;

namespace ProjectServerStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			formatter.TypeFilterLevel = TypeFilterLevel.Full;
			CompressionServerSinkProvider compression = new CompressionServerSinkProvider(null, null);
			compression.Next = formatter;
			IDictionary props = new Hashtable();
			props["port"] = int.Parse(args[0]);
			props["bindTo"] = "127.0.0.1";
			ChannelServices.RegisterChannel(new TcpChannel(props, null, compression), false);
			RemotingServices.Marshal(new ProjectServer(args[1]), "pmnet.rem");
			Console.WriteLine("Project server stand-in on tcp://127.0.0.1:" + args[0] + "/pmnet.rem, files in " + args[1]);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	public class ProjectServer : MarshalByRefObject, IPMRemoteObject
	{
		class ProjectFile
		{
			public string FileName;
			public ProjectManager Manager;
			public long Version;
			public Dictionary<Guid, long> Seen = new Dictionary<Guid, long>();
		}

		readonly string _folder;
		readonly Dictionary<Guid, ProjectFile> _files = new Dictionary<Guid, ProjectFile>();

		public ProjectServer(string folder)
		{
			_folder = folder;
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(folder, "*.pmd"))
			{
				try
				{
					ProjectFile pf = new ProjectFile();
					pf.FileName = Path.GetFileName(file);
					using (FileStream fs = File.OpenRead(file))
						pf.Manager = (ProjectManager)new BinaryFormatter().Deserialize(CompressionHelper.GetUncompressedStreamCopy(fs, 0));
					_files[pf.Manager.Id] = pf;
				}
				catch (Exception e)
				{
					Console.WriteLine("Skipped " + file + ": " + e.Message);
				}
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		void save(ProjectFile pf)
		{
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, pf.Manager);
			ms.Position = 0;
			Stream compressed = CompressionHelper.GetCompressedStreamCopy(ms, 0);
			using (FileStream fs = File.Create(Path.Combine(_folder, pf.FileName)))
				compressed.CopyTo(fs);
		}

		ProjectFile find(Guid dataID)
		{
			ProjectFile pf;
			_files.TryGetValue(dataID, out pf);
			return pf;
		}

		public bool Ping()
		{
			return true;
		}

		public List<PMFileInformation> GetFileList(string securityKey)
		{
			lock (_files)
			{
				List<PMFileInformation> list = new List<PMFileInformation>();
				foreach (ProjectFile pf in _files.Values)
				{
					PMFileInformation info = new PMFileInformation();
					info.FileName = pf.FileName;
					info.ProjectFileName = pf.FileName;
					info.DataID = pf.Manager.Id;
					list.Add(info);
				}
				return list;
			}
		}

		public ProjectManager GetProjectManager(PMMessage message, string securityKey)
		{
			lock (_files)
			{
				ProjectFile pf = find(message.DataID);
				if (pf == null)
					return null;
				pf.Seen[message.ClientID] = pf.Version;
				return pf.Manager;
			}
		}

		// A new file is stored under its name; a change replaces the file's data with a new version,
		// which the other subscribed clients then find through the poll.
		public void PostChanges(PMMessage message, string securityKey)
		{
			lock (_files)
			{
				ProjectFile pf = find(message.DataID);
				if (pf == null)
				{
					if (message.MessageType != MessageType.NewFile)
						return;
					pf = new ProjectFile();
					pf.FileName = Path.GetFileName(message.FileName);
					if (!pf.FileName.EndsWith(".pmd"))
						pf.FileName += ".pmd";
					_files[message.DataID] = pf;
				}
				pf.Manager = message.ChangedObject;
				pf.Version++;
				pf.Seen[message.ClientID] = pf.Version;
				save(pf);
				Console.WriteLine("Version " + pf.Version + " of " + pf.FileName + " from " + message.ClientID);
			}
		}

		public bool IsVersionChangedPoll(Guid clientID, Guid dataID, string securityKey)
		{
			lock (_files)
			{
				ProjectFile pf = find(dataID);
				long seen;
				return pf != null && pf.Seen.TryGetValue(clientID, out seen) && seen < pf.Version;
			}
		}

		public ProjectManager GetVersionChange(Guid clientID, Guid dataID, string securityKey)
		{
			lock (_files)
			{
				ProjectFile pf = find(dataID);
				if (pf == null)
					return null;
				pf.Seen[clientID] = pf.Version;
				return pf.Manager;
			}
		}

		public void Subscribe(Guid clientID, Guid dataID, string securityKey)
		{
			lock (_files)
			{
				// A client this server has not yet sent the file to (one that comes back after a
				// restart of the server) is told of the current version by the poll.
				ProjectFile pf = find(dataID);
				if (pf != null && !pf.Seen.ContainsKey(clientID))
					pf.Seen[clientID] = -1;
			}
		}

		public void Unsubscribe(Guid clientID, Guid dataID, string securityKey)
		{
			lock (_files)
			{
				ProjectFile pf = find(dataID);
				if (pf != null)
					pf.Seen.Remove(clientID);
			}
		}

		public void Login(Guid clientID, Guid dataID, User user, string securityKey)
		{
			Console.WriteLine("Login of " + (user == null ? "nobody" : user.ToString()) + " from " + clientID);
		}
	}
}
