/*
 * Exercises the local project file through FileProjectSource and its FileProjectStore: compressed
 * save and load, the .lck lock shared between sessions, failing saves and refused content, and the
 * sources kept in connections.dat. A store's SessionID decides who holds a lock: loading takes it,
 * only the holder may save, and Unlock by the holder removes the lock file. Source gives each test
 * a source whose load handler accepts the loaded model.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ProjectLib;
using ProjectSettings;
using ProjectSources;
using SettingsLib;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The local project file (FileProjectStore through FileProjectSource), its .lck lock and the sources
	// kept in connections.dat.
	public class SourcesTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test; the client ID lives in static settings, so it
		/// is set only while still empty.
		/// </summary>
		public SourcesTests()
		{
			// The store's session is this client's ID, which the program keeps in settings.dat.
			if (ProjectManagerSettings.Settings.ClientID == Guid.Empty)
				ProjectManagerSettings.Settings.ClientID = Guid.NewGuid();
		}

		static FileProjectSource Source(string file)
		{
			FileProjectSource source = new FileProjectSource();
			source.FileName = file;
			source.FilePath = Path.GetDirectoryName(file);
			// The handler sets the ref flag to true, accepting every loaded model.
			source.ProjectStore.ProjectManagerLoaded += delegate(IProjectStore store, ProjectManager manager, ref bool success) { success = true; };
			return source;
		}

		[Fact]
		public void ProjectFileIsSavedCompressedAndLoadedBack()
		{
			string file = TempFile("plan.pmd");
			ProjectManager manager = new ProjectManager();
			manager.Name = "Plan";
			manager.AddProject("Build the shed");
			FileProjectSource source = Source(file);
			source.ProjectStore.SaveProject(manager);

			// On disk the file is the compressed BinaryFormatter data (GZip).
			byte[] data = File.ReadAllBytes(file);
			Assert.Equal(0x1f, data[0]);
			// 0x1f 0x8b are the two header bytes that start every GZip stream.
			Assert.Equal(0x8b, data[1]);

			ProjectManager loaded = Source(file).ProjectStore.LoadProject();
			Assert.Equal(manager.Id, loaded.Id);
			Assert.Equal("Plan", loaded.Name);
			// The loaded model records the path it came from.
			Assert.Equal(file, loaded.FileName);
			Assert.Contains(loaded.GetProjectList(), p => p.ProjectName == "Build the shed");
		}

		[Fact]
		public void LoadTakesTheLockAndAnotherSessionIsRefused()
		{
			string file = TempFile("locked.pmd");
			FileProjectSource mine = Source(file);
			mine.ProjectStore.SaveProject(new ProjectManager());
			ProjectManager manager = mine.ProjectStore.LoadProject();
			Assert.True(File.Exists(file + ".lck"));
			Assert.True(mine.ProjectStore.HasLock());
			// The holder of the lock may save.
			mine.ProjectStore.SaveProject(manager);

			// Another client opening the same file sees the lock, does not hold it, may not save.
			FileProjectSource other = Source(file);
			// A different session ID stands for another client on the same file.
			other.ProjectStore.SessionID = Guid.NewGuid();
			Assert.NotNull(other.ProjectStore.LoadProject());
			Assert.True(other.ProjectStore.Locked);
			Assert.False(other.ProjectStore.HasLock());
			// The lock records the holder's session ID as its token.
			Assert.Equal(mine.ProjectStore.SessionID, other.ProjectStore.LockInfo.LockToken);
			Exception refused = Assert.Throws<Exception>(() => other.ProjectStore.SaveProject(manager));
			Assert.Equal("Do not have lock on file.", refused.Message);
			// A session that does not hold the lock cannot release it.
			Assert.False(other.ProjectStore.Unlock(false));

			// Closing releases it.
			Assert.True(mine.ProjectStore.Unlock(false));
			Assert.False(File.Exists(file + ".lck"));
		}

		[Fact]
		public void NewProjectLeavesNoLockFile()
		{
			// A new project has no file yet: no lock is written.
			FileProjectSource source = new FileProjectSource();
			source.ProjectStore.ProjectManagerLoaded += delegate(IProjectStore store, ProjectManager manager, ref bool success) { success = true; };
			Assert.NotNull(source.ProjectStore.NewProject("New Project"));
			// With no file name, a lock would be ".lck" in the working directory; none may be
			// there.
			Assert.False(File.Exists(".lck"));
			Assert.False(source.ProjectStore.Locked);
		}

		[Fact]
		public void SourcesSurviveConnectionsFile()
		{
			string file = TempFile("connections.dat");
			ProjectConnectionSettings settings = new ProjectConnectionSettings();
			FileProjectSource source = new FileProjectSource();
			source.SourceName = "Shared";
			source.FilePath = Path.GetDirectoryName(file);
			source.FileName = Path.Combine(source.FilePath, "plan.pmd");
			settings.Sources.Add(source);
			settings.LastSource = source;
			PMFileInformation favorite = new PMFileInformation();
			favorite.FileName = source.FileName;
			favorite.Source = source;
			settings.Favorites.Add(favorite);
			ProjectSettingsManager man = new ProjectSettingsManager();
			Assert.True(man.Save(settings, file));

			ProjectConnectionSettings loaded = (ProjectConnectionSettings)man.Load(file);
			FileProjectSource back = (FileProjectSource)loaded.Sources[0];
			// References are kept through save and load: the last source and the favorite's source
			// are the same object as the listed source.
			Assert.Same(back, loaded.LastSource);
			Assert.Same(back, loaded.Favorites[0].Source);
			Assert.Equal(source.Id, back.Id);
			Assert.Equal("Shared", back.SourceName);
			Assert.Equal(source.FileName, back.SelectedProjectFile);
			Assert.NotNull(back.ProjectStore);
			// The loaded source's store points back to that source.
			Assert.Same(back, back.ProjectStore.Source);
		}

		// Tools › Configure Sources: a project server source added through the dialog (as the window opens
		// it on its connection settings) is in the list as its own dialog set it, and is kept in
		// connections.dat.
		[Fact]
		public void ConfigureSourcesAddsAProjectServerSourceThatConnectionsFileKeeps()
		{
			ProjectConnectionSettings settings = new ProjectConnectionSettings();
			// The dialog edits the settings' own list, so a source it adds appears in
			// settings.Sources.
			FormProjectSourceConfigure form = new FormProjectSourceConfigure { Sources = settings.Sources };
			Answer<FormProjectSourceConfigure>(f =>
			{
				// Registered inside the outer answer, before the menu click that opens the server
				// dialog.
				Answer<FormRemoteProjectSourceConfigure>(r =>
				{
					Control<TextBox>(r, "textBoxName").Text = "Office";
					Control<TextBox>(r, "textBoxAddress").Text = "127.0.0.1";
					Control<NumericUpDown>(r, "numericUpDownPort").Value = 9123;
					Control<Button>(r, "buttonOK").PerformClick();
				});
				foreach (ToolStripItem item in ((ToolStripDropDownItem)Control<ToolStrip>(f, "toolStripMain").Items["buttonAddSource"]).DropDownItems)
					if ((Type)item.Tag == typeof(RemoteProjectSource)) item.PerformClick();
				Control<Button>(f, "buttonOK").PerformClick();
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			// The one new source the dialog reports is the object placed in the settings' list.
			Assert.Same(settings.Sources[0], Assert.Single(form.NewSources));

			string file = TempFile("connections.dat");
			Assert.True(new ProjectSettingsManager().Save(settings, file));
			RemoteProjectSource kept = (RemoteProjectSource)Assert.Single(((ProjectConnectionSettings)new ProjectSettingsManager().Load(file)).Sources);
			Assert.Equal("Office", kept.SourceName);
			Assert.Equal("127.0.0.1", kept.Address);
			Assert.Equal(9123, kept.Port);
		}

		[Fact]
		public void TheFirstSaveOfANewFileLocksIt()
		{
			string file = TempFile("new.pmd");
			FileProjectSource mine = Source(file);
			ProjectManager manager = mine.ProjectStore.NewProject("New Project");
			// The first Save asks for the name in the framework's file dialog.
			Answer<Form>(f =>
			{
				foreach (Control c in f.Controls)
					if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
				f.BeginInvoke((MethodInvoker)delegate { f.AcceptButton.PerformClick(); });
			}, "DialogForm");
			mine.ProjectStore.SaveProject(manager);
			Assert.True(mine.ProjectStore.HasLock());

			// A second program opening it gets no lock, and this one's next save goes through.
			FileProjectSource other = Source(file);
			other.ProjectStore.SessionID = Guid.NewGuid();
			Assert.NotNull(other.ProjectStore.LoadProject());
			Assert.False(other.ProjectStore.HasLock());
			// The other program's load does not take the lock away from its holder.
			mine.ProjectStore.SaveProject(manager);
			Assert.True(mine.ProjectStore.Unlock(false));
		}

		/// <summary>
		/// The serializable attribute is not inherited, so this subclass cannot be serialized and
		/// makes the save throw.
		/// </summary>
		class UnsavedAttachment : LinkAttachment { }

		[Fact]
		public void ASaveThatFailsKeepsTheSavedProjectFile()
		{
			string file = TempFile("kept.pmd");
			ProjectManager manager = new ProjectManager();
			manager.Name = "Kept";
			Source(file).ProjectStore.SaveProject(manager);
			manager.AddAttachment(new UnsavedAttachment());
			Assert.ThrowsAny<SerializationException>(() => Source(file).ProjectStore.SaveProject(manager));
			// The failed save leaves the earlier file readable, with its name "Kept".
			Assert.Equal("Kept", Source(file).ProjectStore.LoadProject().Name);
		}

		[Fact]
		public void AProjectFileHoldingAnOutsideTypeIsRefused()
		{
			string file = TempFile("outside.pmd");
			using (FileStream fs = File.Create(file))
				new BinaryFormatter().Serialize(fs, new FileInfo(file));
			Assert.ThrowsAny<SerializationException>(() => Source(file).ProjectStore.LoadProject());
		}

		[Fact]
		public void AFileThatIsNoAssemblyIsSkippedWhenStoresAndSourcesAreFound()
		{
			string dir = TempDir();
			// A .dll file that is not an assembly, placed where the factory looks for stores.
			File.WriteAllText(Path.Combine(dir, "native.dll"), "not an assembly");
			File.Copy(typeof(FileProjectStore).Assembly.Location, Path.Combine(dir, "ProjectSources.dll"));
			ProjectStoreFactory factory = new ProjectStoreFactory();
			factory.Load(dir);
			// The store type is still found from the copied assembly, after the unreadable file is
			// passed over.
			Assert.NotNull(factory.GetProjectStore(typeof(FileProjectStore).FullName));
			string current = Directory.GetCurrentDirectory();
			// The helper takes its types from the current directory, so it is switched to the test
			// folder and restored in finally for the tests that follow.
			Directory.SetCurrentDirectory(dir);
			// Compared by full name, since the type found may come from the copied file instead of
			// the assembly already loaded.
			try { Assert.Contains(new ProjectSourceHelper().SourceTypes.Keys, t => t.FullName == typeof(FileProjectSource).FullName); }
			finally { Directory.SetCurrentDirectory(current); }
		}
	}
}
