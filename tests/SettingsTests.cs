/*
 * Round-trips the settings classes through ProjectSettingsManager into temporary files and checks
 * what comes back, including defaults added on a miss, zero column widths and the cases where Save
 * or Load fails. Load returns null for a missing, unreadable or refused file, while a failing Save
 * leaves the earlier file in place.
 */
using System;
using System.Drawing;
using System.IO;
using ProjectSettings;
using SettingsLib;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The program keeps settings.dat, summaries.dat and taskview.dat through ProjectSettingsManager.
	public class SettingsTests
	{
		[Fact]
		public void ProgramSettingsSurviveSaveAndLoad()
		{
			string file = TempFile("settings.dat");
			ProjectManagerSettings settings = new ProjectManagerSettings();
			Guid client = Guid.NewGuid();
			settings.ClientID = client;
			settings.SetString("Language", "de");
			settings.SetInteger("MinutesForSave", 7);
			settings.MainFormSize = new Size(800, 600);
			settings.GetTaskListViewColumnSizes("MainTaskList");
			ProjectSettingsManager man = new ProjectSettingsManager();
			// Save reports success with true; MissingOrUnreadableFileLoadsAsNull shows it returns
			// false for null settings.
			Assert.True(man.Save(settings, file));

			ProjectManagerSettings loaded = (ProjectManagerSettings)man.Load(file);
			Assert.Equal(client, loaded.ClientID);
			Assert.Equal("de", loaded.GetString("Language", "en"));
			Assert.Equal(7, loaded.GetInteger("MinutesForSave", 5));
			Assert.Equal(new Size(800, 600), loaded.MainFormSize);
			// The print document is never stored and comes back from OnDeserialized.
			Assert.NotNull(ProjectManagerSettings.Document);
		}

		[Fact]
		public void SummaryAndTaskViewSettingsSurviveSaveAndLoad()
		{
			string file = TempFile("summaries.dat");
			ProjectSummarySettings summaries = new ProjectSummarySettings();
			ProjectSummaryDefinition page = new ProjectSummaryDefinition();
			page.Id = Guid.NewGuid();
			page.Name = "Costs";
			page.Index1 = "visual-1";
			summaries.Summaries.Add(page.Id, page);
			ProjectSettingsManager man = new ProjectSettingsManager();
			man.Save(summaries, file);
			ProjectSummarySettings loaded = (ProjectSummarySettings)man.Load(file);
			// Two entries: the added page and a "Main Page" under Guid.Empty that is present after
			// loading.
			Assert.Equal(2, loaded.Summaries.Count);
			Assert.Equal("Main Page", loaded.Summaries[Guid.Empty].Name);
			Assert.Equal("visual-1", loaded.Summaries[page.Id].Index1);

			string viewFile = TempFile("taskview.dat");
			ProjectTaskViewSettings views = new ProjectTaskViewSettings();
			ProjectTaskViewSetting one = new ProjectTaskViewSetting();
			one.SplitterDistance = 123;
			views.UiSettings.Add("MainTaskList", one);
			man.Save(views, viewFile);
			Assert.Equal(123, ((ProjectTaskViewSettings)man.Load(viewFile)).UiSettings["MainTaskList"].SplitterDistance);
		}

		[Fact]
		public void MissingOrUnreadableFileLoadsAsNull()
		{
			ProjectSettingsManager man = new ProjectSettingsManager();
			string missing = TempFile("none.dat");
			Assert.Null(man.Load(missing));
			File.WriteAllText(missing, "not a settings file");
			// Text that is not a settings file loads as null instead of throwing.
			Assert.Null(man.Load(missing));
			// Saving null returns false.
			Assert.False(man.Save(null, missing));
		}

		[Fact]
		public void GetStoresTheDefaultOnAMiss()
		{
			// pmconf.dat and connections.dat are BasicSettings: a miss adds the default, a later
			// Get with another default keeps the first one.
			BasicSettings basic = new BasicSettings();
			Assert.Equal(15, basic.GetInteger("Trial", 15));
			// The first miss stored 15, so a second call with default 30 still gets 15; only
			// SetInteger replaces it, giving 3.
			Assert.Equal(15, basic.GetInteger("Trial", 30));
			basic.SetInteger("Trial", 3);
			Assert.Equal(3, basic.GetInteger("Trial", 30));
			Assert.Equal("", basic.GetString("FFA1B0", ""));
		}

		[Fact]
		public void ColumnSizesAreCreatedOnceAndRestoredAfterLoad()
		{
			ProjectManagerSettings settings = new ProjectManagerSettings();
			ProjectGridColumnSizes sizes = settings.GetProjectGridColumnSizes("Projects");
			// A second Get for the same key returns the stored instance, not a new one.
			Assert.Same(sizes, settings.GetProjectGridColumnSizes("Projects"));
			sizes.ColumnWidthTags = 0;
			sizes.ColumnWidthName = 0;
			string file = TempFile("settings.dat");
			ProjectSettingsManager man = new ProjectSettingsManager();
			man.Save(settings, file);
			ProjectGridColumnSizes loaded = ((ProjectManagerSettings)man.Load(file)).GetProjectGridColumnSizes("Projects");
			// A zero width counts as absent and gets its default back, except Name and Start.
			Assert.Equal(90, loaded.ColumnWidthTags);
			// Tags saved as 0 comes back as 90, while Name stays 0.
			Assert.Equal(0, loaded.ColumnWidthName);
		}

		/// <summary>
		/// Not marked serializable, so settings holding one cannot be saved.
		/// </summary>
		class Unsaved { }

		[Fact]
		public void ASaveThatFailsKeepsTheSavedFile()
		{
			string file = TempFile("settings.dat");
			ProjectSettingsManager man = new ProjectSettingsManager();
			ProjectManagerSettings settings = new ProjectManagerSettings();
			settings.SetString("Language", "de");
			man.Save(settings, file);
			settings.SetObject("Unsaved", new Unsaved());
			// The failing Save throws instead of returning false, and the earlier file must keep
			// its "de".
			Assert.ThrowsAny<Exception>(() => man.Save(settings, file));
			Assert.Equal("de", ((ProjectManagerSettings)man.Load(file)).GetString("Language", "en"));
		}

		[Fact]
		public void AFileHoldingAnOutsideTypeIsRefused()
		{
			string file = TempFile("settings.dat");
			ProjectSettingsManager man = new ProjectSettingsManager();
			ProjectManagerSettings settings = new ProjectManagerSettings();
			settings.SetObject("File", new FileInfo(file));
			man.Save(settings, file);
			// The save of a FileInfo goes through, but loading the file gives null.
			Assert.Null(man.Load(file));
		}
	}
}
