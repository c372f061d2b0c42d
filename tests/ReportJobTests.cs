using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ProjectControls;
using ProjectLib;
using ProjectManagerUI;
using Xunit;

namespace Tests
{
	// Job 30 as the main window runs it: a report tab closed by its Close button, and Print of a cost
	// report where the browser cannot print (Mono).
	public class ReportJobTests
	{
		[Fact]
		public void TheCloseButtonOfAReportTabRemovesTheTabAndSelectsTheFirstPage()
		{
			// Only the two fields page_CloseTab uses are set; the window itself is not built.
			ProjectMainForm main = (ProjectMainForm)FormatterServices.GetUninitializedObject(typeof(ProjectMainForm));
			GC.SuppressFinalize(main);
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			for (int i = 0; i < 3; i++) tabs.TabPages.Add(new TabPage("page " + i));
			ReportRenderTabPage page = new ReportRenderTabPage();
			typeof(ProjectMainForm).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, tabs);
			typeof(ProjectMainForm).GetField("_reportControls", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new List<ReportSurfaceControl> { page.ReportSurfaceControl });
			page.CloseTab += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "page_CloseTab");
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
				Assert.Equal(3, tabs.TabPages.Count);
				Assert.Equal(0, tabs.SelectedIndex);
			}
		}

		[Fact]
		public void PrintingACostReportWithoutABrowserEngineOnlyShowsAMessage()
		{
			ProjectManager manager = new ProjectManager();
			ProjectManager.Instance = manager;
			manager.MakeDefaultLoggedIn();
			manager.AddProject("Alpha").AddMilestone("M1", DateTime.Today).AddTask("T1", manager.DefaultUser).Cost = 5;
			IProjectReport report = (IProjectReport)Activator.CreateInstance(typeof(ProjectBasicReports.TaskReportOptionsForm).Assembly.GetType("ProjectBasicReports.ProjectActualTaskCostReport"));
			ReportRenderForm window = new ReportRenderForm();
			window.ReportSurfaceControl.Report = report;
			List<string> answered = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			// answers the dialogs from inside their own message loops: all projects, then the message
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToArray())
				{
					answered.Add(f.GetType().Name);
					if (f is FormProjectSelect)
					{
						ListBox projects = (ListBox)f.Controls.Find("listBoxProjects", true)[0];
						projects.SetSelected(0, true);
					}
					f.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			try
			{
				Assert.True(report.Report(manager, window.ReportSurfaceControl, null));
				window.Show();
				Assert.True(report.PrintEnabled);
				Assert.False(report.Print(manager));
				Assert.Equal(new[] { "FormProjectSelect", "MessageBoxForm" }, answered.Distinct());
			}
			finally
			{
				timer.Stop();
				window.Close();
			}
		}
	}
}
