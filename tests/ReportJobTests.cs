using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectControls;
using ProjectLib;
using ProjectManagerUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// Job 30 as the main window runs it: a report tab closed by its Close button, and Print of a cost
	// report where the browser cannot print (Mono).
	public class ReportJobTests
	{
		[Fact]
		public void TheCloseButtonOfAReportTabRemovesTheTabAndSelectsTheFirstPage()
		{
			ProjectMainForm main = MainWindow(NewManager());
			TabControl tabs = Get<TabControl>(main, "tabControl1");
			// As the window opens a report in a tab.
			ReportRenderTabPage page = new ReportRenderTabPage();
			page.CloseTab += Handler(main, "page_CloseTab");
			Get<List<ReportSurfaceControl>>(main, "_reportControls").Add(page.ReportSurfaceControl);
			tabs.TabPages.Add(page);
			tabs.SelectedTab = page;
			using (Form host = new Form())
			{
				host.Controls.Add(tabs);
				host.Show();
				Application.DoEvents();
				// The user's click leaves the focus on the button inside the page being removed.
				page.ReportSurfaceControl.ButtonClose.Focus();
				Application.DoEvents();
				page.ReportSurfaceControl.ButtonClose.PerformClick();
				Assert.Equal(2, tabs.TabPages.Count);
				Assert.Equal(0, tabs.SelectedIndex);
			}
		}

		[Fact]
		public void PrintingACostReportWithoutABrowserEngineOnlyShowsAMessage()
		{
			ProjectManager manager = NewManager();
			manager.AddProject("Alpha").AddMilestone("M1", DateTime.Today).AddTask("T1", manager.DefaultUser).Cost = 5;
			IProjectReport report = (IProjectReport)Activator.CreateInstance(typeof(ProjectBasicReports.TaskReportOptionsForm).Assembly.GetType("ProjectBasicReports.ProjectActualTaskCostReport"));
			ReportRenderForm window = new ReportRenderForm();
			window.ReportSurfaceControl.Report = report;
			// all projects, then the message
			Answer<FormProjectSelect>(f =>
			{
				Control<ListBox>(f, "listBoxProjects").SetSelected(0, true);
				f.DialogResult = DialogResult.OK;
			});
			bool told = false;
			Answer<Form>(f => { told = true; f.DialogResult = DialogResult.OK; }, "MessageBoxForm");
			try
			{
				Assert.True(report.Report(manager, window.ReportSurfaceControl, null));
				window.Show();
				Assert.True(report.PrintEnabled);
				Assert.False(report.Print(manager));
				Assert.True(told);
			}
			finally
			{
				window.Close();
			}
		}
	}
}
