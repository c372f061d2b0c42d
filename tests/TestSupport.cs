using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ProjectLib;

namespace Tests
{
	// What several test classes share: a fresh model with the default user logged in, a file read back,
	// a folder and a port of their own, and answering the dialogs the program opens (ShowDialog runs its
	// own loop, which goes idle).
	static class TestSupport
	{
		public static ProjectManager NewManager()
		{
			ProjectManager.Instance = null;
			ProjectManager manager = new ProjectManager();
			ProjectManager.Instance = manager;
			manager.MakeDefaultLoggedIn();
			return manager;
		}

		// What FileProjectStore does: the whole manager through BinaryFormatter, then ReSyncLists.
		public static ProjectManager SaveAndLoad(ProjectManager manager)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				formatter.Serialize(ms, manager);
				ms.Position = 0;
				ProjectManager loaded = (ProjectManager)formatter.Deserialize(ms);
				loaded.ReSyncLists();
				return loaded;
			}
		}

		public static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pmtests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		public static string TempFile(string name)
		{
			return Path.Combine(TempDir(), name);
		}

		public static int FreePort()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			return port;
		}

		public static T Control<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		// Answers the next dialog of type T that shows (of the named type, for the framework's own dialogs).
		public static void Answer<T>(Action<T> answer, string typeName = null) where T : Form
		{
			EventHandler idle = null;
			idle = delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					T form = open as T;
					if (null != form && form.Visible && (null == typeName || form.GetType().Name == typeName))
					{
						Application.Idle -= idle;
						answer(form);
						return;
					}
				}
			};
			Application.Idle += idle;
		}

		// Answers the next message box (under Mono a MessageBoxForm) with the given result.
		public static void AnswerMessageBox(DialogResult result)
		{
			Answer<Form>(box => box.DialogResult = result, "MessageBoxForm");
		}
	}
}
