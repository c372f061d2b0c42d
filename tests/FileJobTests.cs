using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;
using ProjectManagerUI;
using ProjectSettings;
using ProjectSources;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// Session and project-file jobs as the main window runs them: log in to a file with users, the
	// file's properties, and noticing that another client saved the open file (reload balloon).
	public class FileJobTests
	{
		public FileJobTests()
		{
			if (ProjectManagerSettings.Settings == null)
				ProjectManagerSettings.Settings = new ProjectManagerSettings();
			if (ProjectManagerSettings.Settings.ClientID == Guid.Empty)
				ProjectManagerSettings.Settings.ClientID = Guid.NewGuid();
		}

		static FileProjectSource Source(string file, Guid session)
		{
			FileProjectSource source = new FileProjectSource();
			source.FileName = file;
			source.FilePath = Path.GetDirectoryName(file);
			source.ProjectStore.SessionID = session;
			source.ProjectStore.ProjectManagerLoaded += delegate(IProjectStore store, ProjectManager manager, ref bool success) { success = true; };
			return source;
		}

		[Fact]
		public void TheStoreTellsOnceThatAnotherClientSavedTheFile()
		{
			string file = TempFile("shared.pmd");
			FileProjectSource mine = Source(file, Guid.NewGuid());
			ProjectManager manager = new ProjectManager();
			manager.AddProject("Alpha");
			mine.ProjectStore.SaveProject(manager);
			mine.ProjectStore.LoadProject();
			// Its own save is no news; Locked Mode then hands the file to another client.
			mine.ProjectStore.SaveProject(manager);
			Assert.False(mine.ProjectStore.Updated());
			Assert.True(mine.ProjectStore.Unlock(false));

			Thread.Sleep(1100);
			FileProjectSource other = Source(file, Guid.NewGuid());
			ProjectManager theirs = other.ProjectStore.LoadProject();
			Assert.True(other.ProjectStore.HasLock());
			theirs.AddProject("Beta");
			other.ProjectStore.SaveProject(theirs);

			Assert.True(mine.ProjectStore.Updated());
			Assert.False(mine.ProjectStore.Updated());
			// A reload reads the other client's version.
			ProjectManager reloaded = mine.ProjectStore.LoadProject();
			Assert.Equal(theirs.SerializationVersion, reloaded.SerializationVersion);
			Assert.Contains(reloaded.GetProjectList(), p => p.ProjectName == "Beta");
			Assert.False(mine.ProjectStore.HasLock());
			Assert.True(other.ProjectStore.Unlock(false));
		}

		[Fact]
		public void FilePropertiesAreChangesToSave()
		{
			ProjectManager manager = NewManager();
			manager.Dirty = false;

			FormProjectData form = new FormProjectData { Manager = manager, Mode = EditModeType.Edit };
			Answer<FormProjectData>(f =>
			{
				Control<TextBox>(f, "textBoxName").Text = "Bridge";
				Control<CheckBox>(f, "checkBoxSecurityEnabled").Checked = true;
				Control<Button>(f, "buttonOK").PerformClick();
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());

			Assert.Equal("Bridge", manager.Name);
			Assert.True(manager.SecurityEnabled);
			Assert.False(manager.RequiresLogin);
			// The main window's Save and its exit prompt follow Dirty.
			Assert.True(manager.Dirty);
		}

		[Fact]
		public void AUserOfASavedFileLogsInThroughFormLogin()
		{
			string file = TempFile("secure.pmd");
			ProjectManager manager = NewManager();
			manager.AddUser(new User { UserName = "alice", Password = "pw1" });
			manager.SecurityEnabled = true;
			FileProjectSource source = Source(file, Guid.NewGuid());
			source.ProjectStore.SaveProject(manager);

			ProjectManager loaded = source.ProjectStore.LoadProject();
			Assert.True(loaded.SecurityEnabled);
			ProjectManager.Instance = loaded;
			FormLogin login = new FormLogin { Manager = loaded, LoginPath = file };
			Answer<FormLogin>(f =>
			{
				// A wrong password keeps the form open for another try.
				Control<TextBox>(f, "textBoxUserName").Text = "alice";
				Control<TextBox>(f, "textBoxPassword").Text = "wrong";
				AnswerMessageBox(DialogResult.OK);
				Control<Button>(f, "buttonOK").PerformClick();
				Assert.True(f.Visible);
				Control<TextBox>(f, "textBoxPassword").Text = "pw1";
				Control<Button>(f, "buttonOK").PerformClick();
			});
			Assert.Equal(DialogResult.OK, login.ShowDialog());
			Assert.Equal("alice", login.User.UserName);
			Assert.Same(login.User, loaded.LoggedInUser);
			source.ProjectStore.Unlock(false);
		}

		// File › New › Project File with unsaved changes: Cancel on the save prompt keeps the open file,
		// its changes and its lock.
		[Fact]
		public void FileNewKeepsTheOpenWorkWhenTheSavePromptIsCancelled()
		{
			FileProjectSource source = Source(TempFile("work.pmd"), Guid.NewGuid());
			source.ProjectStore.SaveProject(NewManager());
			ProjectManager manager = source.ProjectStore.LoadProject();
			manager.AddProject("Unsaved");
			ProjectMainForm main = MainWindow(manager);
			ProjectMainForm._source = source;

			AnswerMessageBox(DialogResult.Cancel);
			Get<ToolStripMenuItem>(main, "fileToolStripMenuItem").PerformClick();

			Assert.Same(manager, Get<ProjectManager>(main, "_manager"));
			Assert.Same(source, ProjectMainForm._source);
			Assert.True(manager.Dirty);
			Assert.True(source.ProjectStore.HasLock());
			source.ProjectStore.Unlock(false);
		}
	}
}
