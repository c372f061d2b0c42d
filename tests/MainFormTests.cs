using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;
using ProjectManagerUI;
using ProjectSettings;
using ProjectSources;
using SettingsLib;
using TSGlobalize;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The main window (010): the program started over a project file, and the rules of its static
	// operations that the menus, the tree and the views call.
	public class MainFormTests
	{
		const string MainTitle = "Project Manager .NET";

		// The program folder (build/app) lies beside the tests' folder (build/tests).
		static string ProgramFolder()
		{
			string tests = Path.GetDirectoryName(new Uri(typeof(MainFormTests).Assembly.CodeBase).LocalPath);
			return Path.GetFullPath(Path.Combine(tests, "..", "app"));
		}

		// The program started as a user starts it, on a saved file, in a copy of the program folder (so the
		// settings it writes stay out of the build, and prepare may add files to it), once its window is up
		// and the file loaded.
		static Process StartProgram(out string app, out string file, Action<string> prepare = null)
		{
			string dir = TempDir();
			app = Path.Combine(dir, "app");
			Directory.CreateDirectory(app);
			foreach (string f in Directory.GetFiles(ProgramFolder()))
			{
				string name = Path.GetFileName(f);
				if (name.EndsWith(".dat") && name != "pmconf.dat") continue;
				File.Copy(f, Path.Combine(app, name));
			}
			if (null != prepare) prepare(app);

			file = Path.Combine(dir, "plan.pmd");
			ProjectManager manager = new ProjectManager();
			Project project = manager.AddProject("Alpha");
			Milestone milestone = project.AddMilestone("M1", DateTime.Now.Date.AddDays(7));
			milestone.AddTask("T1", manager.DefaultUser);
			FileProjectSource source = new FileProjectSource();
			source.FileName = file;
			source.FilePath = dir;
			source.ProjectStore.SaveProject(manager);

			ProcessStartInfo start = new ProcessStartInfo("mono", "ProjectManagerUI.exe \"" + file + "\"");
			start.WorkingDirectory = app;
			start.UseShellExecute = false;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			Process program = Process.Start(start);
			// The window is up and the file loaded (the store locks it on load).
			DateTime until = DateTime.Now.AddSeconds(120);
			while (DateTime.Now < until && !program.HasExited && !(X11.Find(MainTitle) && File.Exists(file + ".lck")))
				Thread.Sleep(250);
			Thread.Sleep(2000);
			return program;
		}

		[Fact]
		public void ProgramOpensAFileSavedByTheFileStoreAndClosesCleanly()
		{
			string app, file;
			Process program = StartProgram(out app, out file);
			try
			{
				Assert.False(program.HasExited, "the program ended at start");
				Assert.True(File.Exists(file + ".lck"), "the file given on the command line was not loaded");

				// Closing the window (as the window manager does) runs FormClosing/FormClosed.
				Assert.True(X11.Close(MainTitle));
				Assert.True(program.WaitForExit(60000), "the window did not close");
				Assert.Equal(0, program.ExitCode);
			}
			finally
			{
				if (!program.HasExited) program.Kill();
			}

			// On close the lock is released and the open file is kept as the last source.
			Assert.False(File.Exists(file + ".lck"));
			ProjectConnectionSettings connections = (ProjectConnectionSettings)new ProjectSettingsManager().Load(Path.Combine(app, "connections.dat"));
			FileProjectSource last = connections.LastSource as FileProjectSource;
			Assert.NotNull(last);
			Assert.Equal(file, last.FileName);
			Assert.True(File.Exists(Path.Combine(app, "settings.dat")));
		}

		static ProjectManager Plan(out Project project, out Milestone milestone, out Task task)
		{
			ProjectManager manager = new ProjectManager();
			project = manager.AddProject("Alpha");
			milestone = project.AddMilestone("M1", DateTime.Now.Date.AddDays(7));
			task = milestone.AddTask("T1", manager.DefaultUser);
			return manager;
		}

		[Fact]
		public void ClonesAreCopiesNamedCopyAddedBesideTheOriginal()
		{
			Project project; Milestone milestone; Task task;
			ProjectManager manager = Plan(out project, out milestone, out task);

			Project projectCopy = ProjectMainForm.CloneProject(manager, project);
			Assert.Equal("Alpha - Copy", projectCopy.ProjectName);
			Assert.NotEqual(project.Id, projectCopy.Id);
			Assert.Equal(2, manager.GetProjectList().Count);

			Milestone milestoneCopy = ProjectMainForm.CloneMilestone(project, milestone);
			Assert.Equal("M1 - Copy", milestoneCopy.Name);
			Assert.True(project.Milestones.ContainsKey(milestoneCopy.Id));
			Assert.Equal(1, milestoneCopy.TaskList.Count);

			List<EditType> reported = new List<EditType>();
			Task taskCopy = ProjectMainForm.CloneTask(milestone, milestone.TaskList, task, delegate(Task t, EditType type) { reported.Add(type); });
			Assert.Equal("T1 - Copy", taskCopy.TaskName);
			Assert.True(milestone.TaskList.ContainsKey(taskCopy.Id));
			Assert.Equal(new List<EditType> { EditType.Modify }, reported);

			// With a task as lister the copy becomes its subtask.
			Task subCopy = ProjectMainForm.CloneTask(task, task.SubTasks, taskCopy, null);
			Assert.Contains(subCopy, task.SubTasks);
			Assert.True(subCopy.IsSubTask());
		}

		[Fact]
		public void RatingClockAndAssignmentOperationsChangeTheTask()
		{
			Project project; Milestone milestone; Task task;
			ProjectManager manager = Plan(out project, out milestone, out task);
			manager.MakeDefaultLoggedIn();
			int rating = task.Rating;

			ProjectMainForm.IncreaseRating(manager, task);
			Assert.Equal(rating + 1, task.Rating);
			ProjectMainForm.DecreaseRating(manager, task);
			ProjectMainForm.DecreaseRating(manager, task);
			Assert.Equal(rating - 1, task.Rating);

			Assert.False(task.IsClockedIn());
			ProjectMainForm.ClockInOut(manager, task);
			Assert.True(task.IsClockedIn());
			ProjectMainForm.ClockInOut(manager, task);
			Assert.False(task.IsClockedIn());

			task.AssignedUser = manager.DefaultUser;
			ProjectMainForm.ClearAssignments(manager, task, EditModeType.Edit);
			Assert.Null(task.AssignedUser);

			// Without a manager or a task the operations do nothing.
			ProjectMainForm.IncreaseRating(null, task);
			ProjectMainForm.ClockInOut(manager, null);
			Assert.Null(ProjectMainForm.AddProject(null, new List<IAttachment>()));
			Assert.Equal(rating - 1, task.Rating);
		}

		[Fact]
		public void AFormLeftOffTheScreenIsMovedBackOntoIt()
		{
			using (Form form = new Form())
			{
				form.StartPosition = FormStartPosition.Manual;
				form.Location = new Point(-5000, 40);
				ProjectMainForm.EnsureFormVisible(form);
				Rectangle area = Screen.FromControl(form).WorkingArea;
				Assert.Equal(new Point(area.X, area.Y), form.Location);

				// Only the left edge is checked: a form inside the area keeps its place.
				form.Location = new Point(area.X + 10, area.Y + 20);
				ProjectMainForm.EnsureFormVisible(form);
				Assert.Equal(new Point(area.X + 10, area.Y + 20), form.Location);
			}
		}

		[Fact]
		public void AFormsTextsComeFromTheDictionaryInTheLanguageOfTheSettings()
		{
			// As Program.Main starts: the culture of the settings' language, dictionary.xml beside the program.
			string language = Localizer.Instance.Name;
			Localizer.Instance.Name = new CultureInfo("de").Name;
			Localizer.Instance.LoadDictionary(Path.Combine(ProgramFolder(), "dictionary.xml"));
			try
			{
				using (FormRole form = new FormRole())
					Assert.Equal("Abbrechen", Control<Button>(form, "buttonCancel").Text);
			}
			finally
			{
				Localizer.Instance.Name = language;
			}
		}

		[Fact]
		public void ToolsSettingsWritesTheChosenLanguageToTheSettingsFile()
		{
			string app, file;
			Process program = StartProgram(out app, out file);
			try
			{
				// Tools › Settings... is the menu's last item; in the dialog the language box follows the
				// tabs, "de" comes before "en", and Enter is OK.
				Assert.True(X11.Keys(MainTitle, "Alt_L+t", "Up", "Return"));
				Assert.True(WaitFor(() => X11.Find("Settings")), "Tools › Settings did not open");
				Assert.True(X11.Keys(MainTitle, "Tab", "Up", "Return"));
				Assert.True(WaitFor(() => !X11.Find("Settings")), "the settings were not taken");
				Assert.True(X11.Close(MainTitle));
				Assert.True(program.WaitForExit(60000), "the window did not close");
			}
			finally
			{
				if (!program.HasExited) program.Kill();
			}
			ProjectManagerSettings settings = (ProjectManagerSettings)new ProjectSettingsManager().Load(Path.Combine(app, "settings.dat"));
			Assert.Equal("de", settings.GetString("Language", "en"));
		}

		// A DLL beside the program that is no assembly (a native library) is passed over by the plug-in scan.
		[Fact]
		public void ANativeLibraryBesideTheProgramIsPassedOverAtStart()
		{
			string app, file;
			Process program = StartProgram(out app, out file, dir => File.WriteAllText(Path.Combine(dir, "native.dll"), "not an assembly"));
			try
			{
				Assert.False(program.HasExited, "the program ended at start");
				Assert.True(X11.Close(MainTitle));
				Assert.True(program.WaitForExit(60000), "the window did not close");
			}
			finally
			{
				if (!program.HasExited) program.Kill();
			}
		}

		// An auto-exporter found beside the program (this assembly) whose export fails, as with an export
		// folder that can't be reached.
		public class FailingAutoExporter : IAutoExporter
		{
			public string Id { get { return "failing"; } }
			public string Name { get { return "Failing"; } }
			public bool Enabled { get; set; }
			public bool LoggedInUserOnly { get; set; }
			public string DefaultPath { set { } }
			public bool HasConfiguration { get { return false; } }
			public void Configure(ProjectManager manager) { }
			public void AutoExport(ProjectManager manager) { throw new IOException("The export folder can't be reached."); }
		}

		// The close goes on past a failing auto-exporter: the window closes and the open file is kept as the
		// last source.
		[Fact]
		public void AFailingAutoExporterLeavesTheCloseToFinish()
		{
			string app, file;
			Process program = StartProgram(out app, out file, dir => File.Copy(typeof(FailingAutoExporter).Assembly.Location, Path.Combine(dir, "Tests.dll")));
			try
			{
				Assert.True(X11.Close(MainTitle));
				Assert.True(program.WaitForExit(60000), "the window did not close");
			}
			finally
			{
				if (!program.HasExited) program.Kill();
			}
			ProjectConnectionSettings connections = (ProjectConnectionSettings)new ProjectSettingsManager().Load(Path.Combine(app, "connections.dat"));
			Assert.Equal(file, (connections.LastSource as FileProjectSource)?.FileName);
		}

		// Minimized with Minimize Hides off, the window keeps the state it had before, which the tray's
		// double-click restores.
		[Fact]
		public void MinimizingKeepsTheStateThatTheTrayRestores()
		{
			ProjectMainForm main = MainWindow(NewManager());
			ProjectManagerSettings.Settings.SetBoolean("HideWhenMinimized", false);
			foreach (FormWindowState state in new[] { FormWindowState.Maximized, FormWindowState.Minimized })
			{
				main.WindowState = state;
				Call(main, "ProjectMainForm_Resize", main, EventArgs.Empty);
			}
			Assert.Equal(FormWindowState.Maximized, Get<FormWindowState>(main, "_currentState"));
		}

		// The tests drive the program's window through the X server the tests run on (xvfb-run),
		// by its title, as a window manager would.
		static class X11
		{
			[DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
			[DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
			[DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
			[DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
			[DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
			[DllImport("libX11")] static extern int XFree(IntPtr data);
			[DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
			[DllImport("libX11")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
			[DllImport("libX11")] static extern int XFlush(IntPtr display);
			[DllImport("libX11")] static extern IntPtr XSetErrorHandler(ErrorHandler handler);
			[DllImport("libX11")] static extern IntPtr XStringToKeysym(string name);
			[DllImport("libX11")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
			[DllImport("libX11")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XKeyEvent e);

			// A window may go away while the tree is walked; Xlib's default handler would end the
			// process on that BadWindow error, so errors are ignored.
			delegate int ErrorHandler(IntPtr display, IntPtr error);
			static readonly ErrorHandler ignore = delegate(IntPtr display, IntPtr error) { return 0; };

			[StructLayout(LayoutKind.Sequential)]
			struct XClientMessageEvent
			{
				public int type;
				public IntPtr serial;
				public int send_event;
				public IntPtr display;
				public IntPtr window;
				public IntPtr message_type;
				public int format;
				public IntPtr l0, l1, l2, l3, l4;
			}

			[StructLayout(LayoutKind.Sequential)]
			struct XKeyEvent
			{
				public int type;
				public IntPtr serial;
				public int send_event;
				public IntPtr display;
				public IntPtr window, root, subwindow, time;
				public int x, y, x_root, y_root;
				public uint state, keycode;
				public int same_screen;
			}

			static IntPtr find(IntPtr display, IntPtr window, string title)
			{
				IntPtr name;
				if (XFetchName(display, window, out name) != 0 && name != IntPtr.Zero)
				{
					string text = Marshal.PtrToStringAnsi(name);
					XFree(name);
					if (text == title) return window;
				}
				IntPtr root, parent, children;
				int count;
				if (XQueryTree(display, window, out root, out parent, out children, out count) == 0) return IntPtr.Zero;
				try
				{
					for (int i = 0; i < count; i++)
					{
						IntPtr found = find(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), title);
						if (found != IntPtr.Zero) return found;
					}
				}
				finally
				{
					if (children != IntPtr.Zero) XFree(children);
				}
				return IntPtr.Zero;
			}

			static IntPtr open()
			{
				XSetErrorHandler(ignore);
				return XOpenDisplay(IntPtr.Zero);
			}

			public static bool Find(string title)
			{
				IntPtr display = open();
				if (display == IntPtr.Zero) return false;
				try { return find(display, XDefaultRootWindow(display), title) != IntPtr.Zero; }
				finally { XCloseDisplay(display); }
			}

			// Types each key (with "Alt_L+t", t while Alt is down) into the window, as the keyboard does.
			public static bool Keys(string title, params string[] keys)
			{
				IntPtr display = open();
				if (display == IntPtr.Zero) return false;
				try
				{
					IntPtr window = find(display, XDefaultRootWindow(display), title);
					if (window == IntPtr.Zero) return false;
					foreach (string key in keys)
					{
						string[] parts = key.Split('+');
						uint state = 0;
						for (int i = 0; i < parts.Length; i++)
						{
							send(display, window, 2, parts[i], state); // KeyPress
							if (parts[i] == "Alt_L") state |= 8; // Mod1Mask
						}
						for (int i = parts.Length - 1; i >= 0; i--)
							send(display, window, 3, parts[i], state); // KeyRelease
						XFlush(display);
						Thread.Sleep(500);
					}
					return true;
				}
				finally { XCloseDisplay(display); }
			}

			static void send(IntPtr display, IntPtr window, int type, string key, uint state)
			{
				XKeyEvent e = new XKeyEvent();
				e.type = type;
				e.display = display;
				e.window = window;
				e.root = XDefaultRootWindow(display);
				e.state = state;
				e.keycode = XKeysymToKeycode(display, XStringToKeysym(key));
				e.same_screen = 1;
				// KeyPressMask or KeyReleaseMask
				XSendEvent(display, window, true, (IntPtr)(type == 2 ? 1 : 2), ref e);
			}

			// Sends WM_DELETE_WINDOW, the close request of the window's close box.
			public static bool Close(string title)
			{
				IntPtr display = open();
				if (display == IntPtr.Zero) return false;
				try
				{
					IntPtr window = find(display, XDefaultRootWindow(display), title);
					if (window == IntPtr.Zero) return false;
					XClientMessageEvent e = new XClientMessageEvent();
					e.type = 33; // ClientMessage
					e.window = window;
					e.format = 32;
					e.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
					e.l0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
					XSendEvent(display, window, false, IntPtr.Zero, ref e);
					XFlush(display);
					return true;
				}
				finally { XCloseDisplay(display); }
			}
		}
	}
}
