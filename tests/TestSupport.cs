using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ProjectControls;
using ProjectLib;
using ProjectManagerUI;
using ProjectPlugins;
using ProjectSettings;
using ProjectUserControls;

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

		// Waits up to fifteen seconds.
		public static bool WaitFor(Func<bool> done)
		{
			for (int i = 0; i < 60 && !done(); i++)
				System.Threading.Thread.Sleep(250);
			return done();
		}

		public static T Control<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		// The main window without its constructor, which reads the settings files, plug-ins and project
		// file beside the running program (here the test runner): the designer's controls, the summary tabs
		// and the overview tree, the milestone and task views as Load makes them, no report open, and the given file.
		public static ProjectMainForm MainWindow(ProjectManager manager)
		{
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			ProjectMainForm main = (ProjectMainForm)FormatterServices.GetUninitializedObject(typeof(ProjectMainForm));
			typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
			Call(main, "InitializeComponent");
			Set(main, "_manager", manager);
			Set(main, "_reportControls", new List<ReportSurfaceControl>());
			Set(main, "_summaries", new List<UserControlVisualDisplay>());
			Set(main, "_projectPlugins", new List<IProjectPlugin>());
			ProjectMainForm.TaskExportPlugins = new List<ITaskExporter>();
			// The designer leaves the summary tab control empty at SelectedIndex 0, which Mono can't paint.
			ProjectMainForm.VisualRenderers = new Dictionary<string, Type>();
			ProjectMainForm.ProjectVisualPlugins = new Dictionary<string, Type>();
			Set(main, "_summarySettings", new ProjectSummarySettings());
			Call(main, "loadProjectSummaries");
			UserControlTaskTree tree = new UserControlTaskTree();
			// Not loaded, so not disposed: its Dispose closes the views that its Load makes.
			GC.SuppressFinalize(tree);
			Set(main, "_projectTree", tree);
			ProjectMilestoneView milestones = new ProjectMilestoneView { Surface = Get<Panel>(main, "panelMilestoneView"), Subscriber = main };
			milestones.Render(null, null);
			Set(main, "_milestoneView", milestones);
			ProjectTaskView tasks = new ProjectTaskView();
			((ProjectTaskBase)tasks).Surface = Get<Panel>(main, "panelTaskListing");
			((ProjectTaskBase)tasks).Subscriber = main;
			((ProjectTaskBase)tasks).Render(null, new List<ITaskExporter>());
			Set(main, "_taskView", tasks);
			return main;
		}

		// Reach the fields and handlers of a part as the window's own code does.
		public static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		public static EventHandler Handler(object target, string method)
		{
			return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), target, method);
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
