using System;
using System.IO;
using System.Windows.Forms;
using ProjectLib;

namespace Tests
{
	// What several test classes share: a fresh model with the default user logged in, a folder of
	// their own, and answering the dialogs the program opens (ShowDialog runs its own loop, which goes idle).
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

		public static T Control<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		// Answers the next dialog of type T that shows.
		public static void Answer<T>(Action<T> answer) where T : Form
		{
			EventHandler idle = null;
			idle = delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					T form = open as T;
					if (null != form && form.Visible)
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
			EventHandler idle = null;
			idle = delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.GetType().Name == "MessageBoxForm" && open.Visible)
					{
						Application.Idle -= idle;
						open.DialogResult = result;
						return;
					}
				}
			};
			Application.Idle += idle;
		}
	}
}
