using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ProjectAbstractVisuals;
using ProjectLib;
using ProjectManagerUI;
using ProjectPlugins;
using ProjectSettings;
using ProjectSummaries;
using ProjectUserControls;
using ProjectVisuals;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The viewing jobs as the main window runs them: the overview page's panes, Find Tasks and the task
	// picker of the task dialog.
	public class ViewJobTests
	{
		// What the plug-in scan finds: every visual and renderer of 004, 016 and 018, by full type name.
		static Dictionary<string, Type> Scan(Type iface, params Assembly[] assemblies)
		{
			Dictionary<string, Type> found = new Dictionary<string, Type>();
			foreach (Assembly assembly in assemblies)
				foreach (Type type in assembly.GetTypes())
					if (!type.IsAbstract && type.GetInterface(iface.Name) != null) found.Add(type.ToString(), type);
			return found;
		}

		static List<string> Offered(Control display)
		{
			List<string> ids = new List<string>();
			foreach (object item in ((ComboBox)display.Controls.Find("comboBoxSelection", true)[0]).Items)
				ids.Add(((IProjectVisual)item).Id);
			return ids;
		}

		[Fact]
		public void TheOverviewPanesOfferTheRollUpVisualsAndKeepTheOneChosen()
		{
			ProjectManager manager = NewManager();
			manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today).AddTask("T1", manager.DefaultUser);
			Dictionary<string, Type> visuals = Scan(typeof(IProjectVisual), typeof(ProjectActivityBase).Assembly,
				typeof(TaskDueSoonVisual).Assembly, typeof(ProjectCompletionVisual).Assembly);
			Dictionary<string, Type> renderers = Scan(typeof(IVisualRenderer), typeof(ProjectCompletionVisual).Assembly);

			// The overview page (the tree's ProjectProjectView) offers the visuals that count every project.
			ProjectSummaryDefinition definition = new ProjectSummaryDefinition();
			definition.Index1 = "HoursByUserColumnChartVisual1";
			ProjectProjectView overview = new ProjectProjectView();
			Panel page = new Panel();
			overview.Surface = page;
			overview.Definition = definition;
			overview.Plugins = visuals;
			overview.Renderers = renderers;
			overview.Exporters = new List<ITaskExporter>();
			overview.Open("ProjectProjectViewOverview");
			overview.Render(manager, null);
			overview.RefreshData(manager, null);
			UserControlVisualDisplay display = (UserControlVisualDisplay)page.Controls[0];
			List<string> offered = Offered(display);
			Assert.Equal(7, offered.Count);
			Assert.Contains("HoursByUserColumnChartVisual1", offered);
			Assert.Contains("TenProjectActivitySplineChartVisual1", offered);
			Assert.DoesNotContain("TaskDueSoonVisual1", offered);
			Assert.Equal("HoursByUserColumnChartVisual1", display.Index1);

			// A project summary page offers the others (the current project's visuals).
			UserControlVisualDisplay projectPage = new UserControlVisualDisplay();
			projectPage.Definition = new ProjectSummaryDefinition();
			projectPage.Plugins = visuals;
			projectPage.Renderers = renderers;
			projectPage.Exporters = new List<ITaskExporter>();
			projectPage.Overview = false;
			projectPage.LoadVisual();
			List<string> project = Offered(projectPage);
			Assert.Contains("CompletedByPieChartVisual1", project);
			Assert.Contains("TaskDueSoonVisual1", project);
			Assert.DoesNotContain("HoursByUserColumnChartVisual1", project);

			// Closing the view (as the tree does on exit) keeps the pane's choice in the definition.
			ComboBox pane2 = (ComboBox)display.Controls.Find("comboBoxSelection", true)[1];
			pane2.SelectedIndex = offered.IndexOf("TaskCountByTagPieChartVisual");
			overview.Close("ProjectProjectViewOverview");
			Assert.Equal("TaskCountByTagPieChartVisual", definition.Index2);
		}

		[Fact]
		public void FindTasksCountsItsResultsAndHidesCompletedOnes()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			Milestone milestone = manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today);
			milestone.AddTask("rocket engine", manager.DefaultUser);
			Task done = milestone.AddTask("fuel", manager.DefaultUser);
			done.Notes = "rocket fuel";
			done.SetCompleted(true, manager.DefaultUser);
			milestone.AddTask("launch pad", manager.DefaultUser);

			FormTaskSearch form = new FormTaskSearch();
			form.Manager = manager;
			form.Show();
			try
			{
				ToolStripStatusLabel count = Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCount");
				form.Controls.Find("textBoxSearchText", true)[0].Text = "rocket";
				((Button)form.Controls.Find("buttonFind", true)[0]).PerformClick();
				Assert.Equal("Found: 2", count.Text);

				((CheckBox)form.Controls.Find("checkBoxHideCompleted", true)[0]).Checked = true;
				Assert.Equal("Found: 1", count.Text);

				// Once closed, the form no longer searches again on every change of the data.
				form.Close();
				milestone.AddTask("rocket nose", manager.DefaultUser).Post(PostType.Record, EditType.Add);
				Assert.Equal("Found: 1", count.Text);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void TheTaskPickerReturnsTheTaskChosenAfterItsDialogHasClosed()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			Milestone milestone = manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today);
			milestone.AddTask("T1", manager.DefaultUser).Due = DateTime.Today.AddDays(-2);
			Task wanted = milestone.AddTask("T2", manager.DefaultUser);

			using (FormTaskSelector picker = new FormTaskSelector())
			{
				picker.Manager = manager;
				picker.SingleSelect = true;
				Answer<FormTaskSelector>(f =>
				{
					TreeView tree = Control<TreeView>(f, "treeViewTasks");
					// A project with an overdue task is shown in dark red.
					Assert.Equal(System.Drawing.Color.DarkRed, tree.Nodes[0].ForeColor);
					tree.SelectedNode = tree.Nodes.Find(wanted.Id.ToString(), true)[0];
					Control<Button>(f, "buttonOK").PerformClick();
				});
				Assert.Equal(DialogResult.OK, picker.ShowDialog());

				// Under Mono the tree has dropped its selection by now; the picker still knows it.
				Assert.Equal(new List<Task> { wanted }, picker.SelectedTasks);
			}
		}

		[Fact]
		public void ATaskSummaryListShowsTheFirstOpenTasksAndFloatsInItsOwnWindow()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			ProjectMainForm.TaskExportPlugins = new List<ITaskExporter>();
			Project project = manager.AddProject("Apollo");
			Milestone milestone = project.AddMilestone("M1", DateTime.Today);
			for (int i = 0; i < 4; i++) milestone.AddTask("T" + i, manager.DefaultUser).Due = DateTime.Today.AddDays(3 - i);
			milestone.AddTask("done", manager.DefaultUser).SetCompleted(true, manager.DefaultUser);

			using (Form host = new Form())
			{
				UserControlTaskSummary summary = new UserControlTaskSummary();
				summary.Name = "dueSummary";
				summary.Manager = manager;
				ProjectQueries.TaskQueryParameter parameter = new ProjectQueries.TaskQueryParameter();
				parameter.Projects.Add(project);
				parameter.Options.Add("completed", "false");
				summary.Parameter = parameter;
				summary.Comparer = new GenericTaskComparerDue();
				summary.Limit = 2;
				summary.DataProperty = "";
				summary.ShowFloatOption = true;
				host.Controls.Add(summary);
				host.Show();
				summary.RefreshData();

				// The two open tasks due first.
				ListView list = (ListView)summary.Controls.Find("listViewTasks", true)[0];
				Assert.Equal(new[] { "T3", "T2" }, new[] { list.Items[0].Text, list.Items[1].Text });
				Assert.Equal(2, list.Items.Count);

				// The "popup" link opens the floating copy, once.
				LinkLabel popup = (LinkLabel)summary.Controls.Find("linkLabelFloat", true)[0];
				Call(summary, "linkLabelFloat_LinkClicked", popup, null);
				Assert.Single(UserControlTaskSummary.Floats);
				FormTaskSummaryFloat floating = UserControlTaskSummary.Floats[0];
				Assert.True(floating.Visible);
				floating.Close();
				Assert.Empty(UserControlTaskSummary.Floats);
			}
		}

		// A task summary's Export Selected menu follows the exports permission as the main window's Export
		// menu does: only a user who may edit exports gets it.
		[Fact]
		public void ATaskSummaryOffersExportOnlyToUsersWhoMayExport()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			ProjectMainForm.TaskExportPlugins = new List<ITaskExporter> { new ProjectExports.GridTaskExcelExporter() };
			foreach (PermissionType type in new[] { PermissionType.Edit, PermissionType.Read })
			{
				manager.LoggedInUser.Role.ChangePermission("", manager.PermissionDefinitions.GetDefinition("exports"), type);
				using (Form host = new Form())
				{
					UserControlTaskSummary summary = new UserControlTaskSummary { Manager = manager };
					host.Controls.Add(summary);
					host.Show();
					Assert.Equal(type == PermissionType.Edit, Get<ToolStripMenuItem>(summary, "exportSelectedToolStripMenuItem").Available);
				}
			}
		}

		// The overview tree of a window closed before it was ever shown is disposed without its views.
		[Fact]
		public void AnOverviewTreeNeverShownIsDisposed()
		{
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			UserControlTaskTree tree = new UserControlTaskTree();
			tree.Dispose();
			Assert.True(tree.IsDisposed);
		}

		[Fact]
		public void TheMilestonePageTaskGridFollowsTheCurrentMilestoneAfterAProjectSwitchOrItsDeletion()
		{
			ProjectManager manager = NewManager();
			Project alpha = manager.AddProject("Alpha");
			Milestone m1 = alpha.AddMilestone("M1", DateTime.Today);
			m1.AddTask("T1", manager.DefaultUser);
			Project beta = manager.AddProject("Beta");
			beta.AddMilestone("B1", DateTime.Today).AddTask("B1 task", manager.DefaultUser);
			using (ProjectMainForm main = MainWindow(manager))
			{
				// As loading the file joins the window to the manager's current selection.
				manager.CurrentProjectChanged += Handler(main, "manager_CurrentProjectChanged");
				manager.CurrentMilestoneChanged += Handler(main, "_manager_CurrentMilestoneChanged");
				DataGridView grid = Control<DataGridView>(main, "gridTasks");
				// A milestone clicked on the page becomes current and its tasks are listed.
				TaskSummaryMessage click = new TaskSummaryMessage();
				click.MessageType = TaskSummaryMessageType.SetCurrentMilestone;
				click.Milestone = m1;
				manager.CurrentProject = alpha;
				main.Signal(this, typeof(TaskSummaryMessage), click);
				Assert.Equal(1, grid.Rows.Count);

				// Another project chosen in the toolbar: none of its milestones is current yet.
				manager.CurrentProject = beta;
				Assert.Null(manager.CurrentMilestone);
				Assert.Equal(0, grid.Rows.Count);

				// The current milestone deleted.
				manager.CurrentProject = alpha;
				main.Signal(this, typeof(TaskSummaryMessage), click);
				AnswerMessageBox(DialogResult.OK);
				ProjectMainForm.DeleteMilestone(manager, alpha, m1);
				Assert.Equal(0, grid.Rows.Count);
			}
		}

		[Fact]
		public void TheMainWindowsTaskSummaryListsTheCurrentProjectAndEditsTheTaskDoubleClicked()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			Project alpha = manager.AddProject("Alpha");
			Milestone milestone = alpha.AddMilestone("M1", DateTime.Today);
			milestone.AddTask("T1", manager.DefaultUser);
			Task wanted = milestone.AddTask("T2", manager.DefaultUser);
			manager.AddProject("Beta").AddMilestone("B1", DateTime.Today).AddTask("other", manager.DefaultUser);
			using (ProjectMainForm main = MainWindow(manager))
			{
				manager.CurrentProjectChanged += Handler(main, "manager_CurrentProjectChanged");
				manager.CurrentProject = alpha;
				UserControlTaskSummary summary = Control<UserControlTaskSummary>(main, "taskSummaryView");
				ListView list = Control<ListView>(summary, "listViewTasks");
				Assert.Equal(2, list.Items.Count);

				// Selected as a click selects it (the list needs its window for that).
				Assert.NotEqual(IntPtr.Zero, list.Handle);
				list.SelectedItems.Clear();
				list.Items.Find(wanted.Id.ToString(), false)[0].Selected = true;
				Call(list, "OnDoubleClick", EventArgs.Empty);
				FormTask editor = ProjectMainForm.TaskFormList.Find(form => form.Task == wanted);
				Assert.NotNull(editor);
				editor.Close();
			}
		}

		// View › Monitor shows the one monitor window, which logs the change posts of the file the window
		// loaded; closing it only hides it, with its log.
		[Fact]
		public void TheMonitorLogsThePostsOfTheOpenFileAndKeepsItsLogWhenClosed()
		{
			ProjectManager manager = NewManager();
			manager.Name = "Plan";
			// As the window does when a file is loaded.
			FormMonitor.Instance.Manager = manager;
			Get<ToolStripMenuItem>(MainWindow(manager), "monitorToolStripMenuItem").PerformClick();
			FormMonitor monitor = FormMonitor.Instance;
			Assert.True(monitor.Visible);

			manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today);
			TextBox log = Control<TextBox>(monitor, "textBoxLog");
			Assert.Contains("Project file: Plan", log.Text);
			Assert.Contains("Post Record/Add", log.Text);

			monitor.Close();
			Assert.False(monitor.Visible);
			Assert.Same(monitor, FormMonitor.Instance);
			Assert.Contains("Post Record/Add", log.Text);
		}

		// Go to Task, Milestone and Project in the overview tree's menus: the window leaves the overview
		// for the project's milestone or summary page, with the item current.
		[Fact]
		public void GoToFromTheTreeShowsTheProjectPageWithTheItemCurrent()
		{
			ProjectManager manager = NewManager();
			Project apollo = manager.AddProject("Apollo");
			Milestone m1 = apollo.AddMilestone("M1", DateTime.Today);
			Milestone m2 = apollo.AddMilestone("M2", DateTime.Today);
			Task sub = new Task("S1", manager.DefaultUser);
			m1.AddTask("T1", manager.DefaultUser).AddSubTask(sub);
			Project gemini = manager.AddProject("Gemini");
			ProjectMainForm main = MainWindow(manager);
			// As loading the file fills the project list and the constructor joins the tree.
			Call(main, "refreshProjectList");
			UserControlTaskTree tree = Get<UserControlTaskTree>(main, "_projectTree");
			tree.TaskGoToClicked += Handler(main, "_projectTree_TaskGoToClicked");
			tree.MilestoneGoToClicked += Handler(main, "_projectTree_MilestoneGoToClicked");
			tree.ProjectGoToClicked += Handler(main, "_projectTree_ProjectGoToClicked");
			TabControl pages = Get<TabControl>(main, "tabControl1");

			Set(tree, "_lastSelected", sub);
			Get<ToolStripMenuItem>(tree, "goToTaskToolStripMenuItem").PerformClick();
			Assert.Same(apollo, Get<ToolStripComboBox>(main, "toolStripComboBoxProjects").SelectedItem);
			Assert.Same(m1, manager.CurrentMilestone);
			Assert.Same(sub, manager.CurrentTask);
			Assert.Same(Get<TabPage>(main, "tabPageMilestone"), pages.SelectedTab);

			Set(tree, "_lastSelected", m2);
			Get<ToolStripMenuItem>(tree, "goToMilestoneToolStripMenuItem").PerformClick();
			Assert.Same(m2, manager.CurrentMilestone);

			Set(tree, "_lastSelected", gemini);
			Get<ToolStripMenuItem>(tree, "goToProjectToolStripMenuItem").PerformClick();
			Assert.Same(gemini, manager.CurrentProject);
			Assert.Same(Get<TabPage>(main, "tabPageProjectSummary"), pages.SelectedTab);
		}
	}
}
