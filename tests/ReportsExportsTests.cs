/*
 * Tests the exporters, importers and reports by setting their properties and calling them as the
 * main window would, then reading back the file they write or the model they change. Each dialog a
 * call opens is answered by an answer registered before that call, in the order the dialogs
 * appear: project choice, then file name, then the prompt to show the file. Model builds a fresh
 * fixture for each test, and Tasks flattens it for lookups and counts. Written files go under Dir,
 * which NewFile clears of earlier results. The Outlook tests work on the default Tasks folder of
 * the Outlook session on the machine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using ProjectControls;
using ProjectLib;
using ProjectSources;
using Xunit;
using static Tests.TestSupport;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Tests
{
	// Reports (005), File › Export (007), File › Import (008) and the Outlook and Excel task exporters
	// (011, 007), driven through the calls the main window makes. The dialogs they open are answered
	// inside the dialog's own message loop, as a user would answer them.
	public class ReportsExportsTests
	{
		/// <summary>
		/// The process ID in the name keeps two test processes that run at the same time from
		/// sharing a folder.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "pm-reports-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

		// the framework's file dialog: types the name and presses Save/Open (after the answer, so a prompt
		// it opens is answered too); an export then asks whether to show the file: "No"
		static void AnswerFile(string path, bool askToShow = true)
		{
			Answer<Form>(f =>
			{
				// The exact-type check skips ComboBox subclasses, and DropDownList boxes are
				// skipped because their text cannot be typed, so only editable name boxes receive
				// the path.
				foreach (ComboBox cb in All<ComboBox>(f).Where(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList)) cb.Text = path;
				// Save dialogs have a Save button and open dialogs an Open button, and the ??
				// picks whichever this dialog has.
				f.BeginInvoke((MethodInvoker)delegate { (Button(f, "Save") ?? Button(f, "Open")).PerformClick(); });
			}, "DialogForm");
			// Callers whose operation shows no such prompt pass false, so no unused answer is left
			// waiting.
			if (askToShow) AnswerMessageBox(DialogResult.No);
		}

		// selects every item of the dialog's list box "listBoxProjects", then OK
		static void AnswerAllProjects<T>(Action<T> more = null) where T : Form
		{
			Answer<T>(f =>
			{
				ListBox lb = Control<ListBox>(f, "listBoxProjects");
				for (int i = 0; i < lb.Items.Count; i++) lb.SetSelected(i, true);
				// The extra step runs after the selection and before OK, so options it sets on the
				// form are in place when OK is pressed.
				if (null != more) more(f);
				Button(f, "OK").PerformClick();
			});
		}

		/// <summary>
		/// Depth-first and lazy: each control comes before its own children, so controls nested in
		/// panels or tab pages are found too.
		/// </summary>
		static IEnumerable<T> All<T>(Control c) where T : Control
		{
			foreach (Control k in c.Controls)
			{
				if (k is T) yield return (T)k;
				foreach (T x in All<T>(k)) yield return x;
			}
		}

		/// <summary>
		/// Mnemonic ampersands are dropped before comparing, so "&amp;Save" matches "Save"; returns
		/// null when no button matches.
		/// </summary>
		static Button Button(Control c, string text) { return All<Button>(c).FirstOrDefault(b => b.Text.Replace("&", "") == text); }

		static string NewFile(string name)
		{
			Directory.CreateDirectory(Dir);
			string file = Path.Combine(Dir, name);
			// Removes every file with the same base name and any extension, e.g.
			// NewFile("locked.pmd") also deletes a leftover "locked.pmd.lck", so a run never reads
			// an earlier run's output or lock.
			foreach (string f in Directory.GetFiles(Dir, Path.GetFileNameWithoutExtension(name) + ".*")) System.IO.File.Delete(f);
			return file;
		}

		// R&D: "Spec & Plan" (100 fixed, 30 not fixed, 20 fixed and done), "Build" (200 fixed);
		// Ops: "Run" (10 fixed) and the archived "Old" (1000 fixed).
		static ProjectManager Model()
		{
			ProjectManager m = NewManager();
			User ann = new User(); ann.UserName = "Ann & Co"; m.AddUser(ann);
			User bob = new User(); bob.UserName = "Bob <B>"; m.AddUser(bob);
			ProjectLib.Label urgent = m.AddLabel("Urgent & Now");
			Project rd = m.AddProject("R&D <1>");
			rd.Owner = ann;
			Milestone spec = rd.AddMilestone("Spec & Plan", DateTime.Today.AddDays(5));
			spec.Tag = "Phase <1>";
			Task t = spec.AddTask("Write & review", ann); t.Cost = 100; t.OverrideCalculatedCost = true; t.AssignedUser = bob; t.AddLabel(urgent);
			spec.AddTask("Idle", ann).Cost = 30;
			// Completed, so the report filters on completion see it as the one done task among the
			// five open ones.
			t = spec.AddTask("Done", ann); t.Cost = 20; t.OverrideCalculatedCost = true; t.SetCompleted(true, ann);
			t = rd.AddMilestone("Build", DateTime.Today.AddDays(9)).AddTask("Code", bob); t.Cost = 200; t.OverrideCalculatedCost = true;
			Project ops = m.AddProject("Ops");
			t = ops.AddMilestone("Run", DateTime.Today).AddTask("Deploy", bob); t.Cost = 10; t.OverrideCalculatedCost = true;
			Milestone old = ops.AddMilestone("Old", DateTime.Today.AddDays(-9));
			t = old.AddTask("Archived", bob); t.Cost = 1000; t.OverrideCalculatedCost = true;
			// Archived only after its task is added; exports and reports that leave out archived
			// milestones must then drop "Archived".
			old.Archived = true;
			return m;
		}

		static List<Task> Tasks(ProjectManager m)
		{
			// Takes tasks from every milestone, the archived one included, so Tasks(Model()) holds
			// six tasks; tests that mean the open tasks filter out "Archived".
			return m.GetProjectList().SelectMany(p => p.Milestones.Values).SelectMany(x => x.GetEntireTaskList(null)).ToList();
		}

		// item_Export_Click: DefaultPath, ProjectManager, Export(); every project chosen
		static string Export(IProjectExporter exporter, ProjectManager m, string name)
		{
			string file = NewFile(name);
			exporter.DefaultPath = Dir;
			exporter.ProjectManager = m;
			// Both answers are registered before Export, which opens the project choice first and
			// the file dialog second.
			AnswerAllProjects<FormProjectSelect>();
			AnswerFile(file);
			exporter.Export();
			return System.IO.File.ReadAllText(file);
		}

		[Fact]
		public void XmlExportParsesWithEveryProjectAndTask()
		{
			XDocument doc = XDocument.Parse(Export(new XMLProjectExporter(), Model(), "export.xml"));
			// Sorted because project order is not part of the contract; the names also check that
			// & and < survive XML escaping.
			Assert.Equal(new[] { "Ops", "R&D <1>" }, doc.Descendants("project").Select(p => p.Element("name").Value).OrderBy(n => n));
			Assert.Equal(5, doc.Descendants("task").Count());
			Assert.Contains("Phase <1>", doc.Descendants("group").Select(g => g.Value));
			Assert.Contains("Bob <B>", doc.Descendants("assigned").Select(g => g.Value));
			Assert.Contains("Urgent & Now", doc.Descendants("label").Select(g => g.Value));
		}

		[Fact]
		public void RssExportParsesWithAnItemPerOpenMilestone()
		{
			XDocument doc = XDocument.Parse(Export(new RSSProjectExporter(), Model(), "export-rss.xml"));
			// Three items for three milestones: the archived "Old" gets none.
			Assert.Equal(new[] { "Project: Ops - Milestone: Run", "Project: R&D <1> - Milestone: Build", "Project: R&D <1> - Milestone: Spec & Plan" },
				doc.Descendants("item").Select(i => i.Element("title").Value).OrderBy(n => n));
		}

		[Fact]
		public void CsvExportHasARowPerTask()
		{
			// Accepts either line ending and drops the empty entry left by a trailing newline.
			string[] rows = Export(new CSVProjectExporter(), Model(), "export.csv").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(6, rows.Length);
			// Field order as checked: project, owner, milestone, tag, task, two empty fields, then
			// the assigned user.
			Assert.Contains(rows, r => r.StartsWith("\"R&D <1>\",\"Ann & Co\",\"Spec & Plan\",\"Phase <1>\",\"Write & review\",\"\",\"\",\"Bob <B>\""));
		}

		[Fact]
		public void CsvReportExportDoublesQuotesWithinAField()
		{
			ProjectManager m = Model();
			Task task = Tasks(m).First(t => t.TaskName == "Idle");
			task.TaskName = "Say \"hi\"";
			string file = NewFile("report.csv");
			ProjectExports.CSVReportExporter exporter = new ProjectExports.CSVReportExporter();
			exporter.DefaultPath = Dir;
			AnswerFile(file);
			exporter.Export(m, null, new List<IReportable> { task });
			// Line one is the first data row; the name Say "hi" must be written as "Say ""hi""",
			// its quotes doubled inside the quoted field.
			Assert.StartsWith("\"Say \"\"hi\"\"\",\"", System.IO.File.ReadAllText(file).Split('\n')[1]);
		}

		[Fact]
		public void HtmlAndTextExportsHoldEveryOpenTask()
		{
			string html = Export(new HTMLProjectExporter(), Model(), "export.html");
			string text = Export(new TextProjectExporter(), Model(), "export.txt");
			foreach (string task in new[] { "Write & review", "Idle", "Done", "Code", "Deploy" })
			{
				// The HTML holds the encoded form, e.g. "Write & review" as "Write &amp; review".
				Assert.Contains(System.Net.WebUtility.HtmlEncode(task), html);
				Assert.Contains(task, text);
			}
			Assert.DoesNotContain("Archived", html + text);
		}

		static ProjectManager Load(string file)
		{
			FileProjectStore store = new FileProjectStore();
			store.Source = new FileProjectSource { FileName = file };
			// The handler sets the ref flag to true, accepting the loaded model.
			store.ProjectManagerLoaded += delegate(IProjectStore s, ProjectManager pm, ref bool ok) { ok = true; };
			ProjectManager m = store.LoadProject();
			// The lock taken by loading is released, because later steps open the same file
			// through new stores.
			store.Unlock(null, true);
			return m;
		}

		static void Save(ProjectManager m, string file)
		{
			FileProjectStore store = new FileProjectStore();
			store.Source = new FileProjectSource { FileName = file };
			// With a file name set, the save writes there; a new project without one asks for a
			// name in the file dialog instead.
			m.FileName = file;
			store.SaveProject(m);
			store.Unlock(null, true);
		}

		[Fact]
		public void ProjectExportWritesAProjectFileOfTheChosenProjects()
		{
			ProjectManager m = Model();
			string file = NewFile("subset.pmd");
			IProjectExporter exporter = new ProjectExporter();
			exporter.DefaultPath = Dir;
			exporter.ProjectManager = m;
			Answer<FormProjectSelect>(f =>
			{
				ListBox lb = Control<ListBox>(f, "listBoxProjects");
				// Cleared first so that only "Ops" is chosen, whatever the dialog selected on
				// opening.
				lb.ClearSelected();
				lb.SelectedItem = lb.Items.Cast<Project>().First(p => p.ProjectName == "Ops");
				Button(f, "OK").PerformClick();
			});
			AnswerFile(file, false);
			exporter.Export();
			ProjectManager saved = Load(file);
			Assert.Equal("Ops", saved.GetProjectList().Single().ProjectName);
			// Ops' two tasks are "Deploy" and "Archived", so the archived milestone is written
			// too.
			Assert.Equal(2, Tasks(saved).Count);
			Assert.Equal(2, saved.GetUserList().Count);
		}

		[Fact]
		public void ProjectExportToAFileLockedByAnotherUserSaysItFailed()
		{
			string file = NewFile("locked.pmd");
			// An empty lock file beside the target makes it look held by another session.
			System.IO.File.WriteAllText(file + ".lck", "");
			IProjectExporter exporter = new ProjectExporter();
			exporter.DefaultPath = Dir;
			exporter.ProjectManager = Model();
			AnswerAllProjects<FormProjectSelect>();
			AnswerFile(file, false);
			bool told = false;
			// Records that the failure message box appeared, then closes it with OK.
			Answer<Form>(box => { told = true; box.DialogResult = DialogResult.OK; }, "MessageBoxForm");
			exporter.Export();
			Assert.True(told);
			Assert.False(System.IO.File.Exists(file));
		}

		// item_Import_Click: DefaultPath, Import(manager)
		static bool Import(IProjectImporter importer, ProjectManager m, string file)
		{
			importer.DefaultPath = Dir;
			AnswerFile(file, false);
			return importer.Import(m);
		}

		[Fact]
		public void CopyImportBringsTheChosenProjectsUsersAndLabels()
		{
			string file = NewFile("template.pmd");
			Save(Model(), file);
			ProjectManager target = new ProjectManager();
			target.AddProject("Mine");
			AnswerAllProjects<FormProjectImportSelect>();
			Assert.True(Import(new ProjectCopyImporter(), target, file));
			// The target's own project stays, and both projects from the file are added beside it.
			Assert.Equal(new[] { "Mine", "Ops", "R&D <1>" }, target.GetProjectList().Select(p => p.ProjectName).OrderBy(n => n));
			// All six tasks of the file, the archived one included; "Mine" has none.
			Assert.Equal(6, Tasks(target).Count);
			Assert.Contains("Urgent & Now", target.GetLabelList().Select(l => l.Name));
			// The imported task's assigned user must be found in the target's own user list.
			Assert.Contains(Tasks(target).First(t => t.TaskName == "Write & review").AssignedUser, target.GetUserList());
		}

		[Fact]
		public void MergeImportBringsTheOtherFilesNewerChanges()
		{
			string a = NewFile("merge-a.pmd"), b = NewFile("merge-b.pmd");
			ProjectManager mine = Model();
			Save(mine, a);
			ProjectManager other = Load(a);
			other.MakeDefaultLoggedIn();
			// Both changes are made on a second copy loaded from the saved file, then saved to
			// another file for the merge.
			Tasks(other).First(t => t.TaskName == "Idle").TaskName = "Idle, renamed elsewhere";
			other.GetProjectList().First(p => p.ProjectName == "Ops").AddMilestone("New", DateTime.Today).AddTask("Added elsewhere", null);
			Save(other, b);
			Assert.True(Import(new ProjectMergeImporter(), mine, b));
			// The six original tasks, one of them under its new name, plus the added one.
			Assert.Equal(new[] { "Added elsewhere", "Archived", "Code", "Deploy", "Done", "Idle, renamed elsewhere", "Write & review" }, Tasks(mine).Select(t => t.TaskName).OrderBy(n => n));
		}

		static List<Outlook.TaskItem> OutlookTasks()
		{
			return new Outlook.ApplicationClass().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks).Items.Cast<Outlook.TaskItem>().ToList();
		}

		static Outlook.TaskItem Linked(Task task)
		{
			// Finds the Outlook item whose "PMNETID" user property holds the task's Id; items
			// without the property are skipped, and null means the task has no item.
			return OutlookTasks().FirstOrDefault(i => null != i.UserProperties["PMNETID"] && (string)i.UserProperties["PMNETID"].Value == task.Id.ToString());
		}

		[Fact]
		public void OutlookTaskExporterCreatesThenUpdatesOutlookTasks()
		{
			ProjectManager m = Model();
			List<Task> tasks = Tasks(m).Where(t => t.TaskName != "Archived").ToList();
			ITaskExporter exporter = new OutlookTaskExporter();
			exporter.ProjectManager = m;
			exporter.Export(m, tasks, null);
			tasks.First(t => t.TaskName == "Idle").TaskName = "renamed";
			// The second export runs after a rename, so it must update the existing items instead
			// of leaving the old subject.
			exporter.Export(m, tasks, null);
			Assert.All(tasks, t => Assert.Equal(t.TaskName, Linked(t).Subject));
			Assert.Equal(5, OutlookTasks().Count(i => tasks.Any(t => Linked(t) == i)));
			// The Outlook owner is taken from the task's assigned user, not from its creator.
			Assert.Equal("Bob <B>", Linked(tasks.First(t => t.TaskName == "Write & review")).Owner);
		}

		[Fact]
		public void OutlookImportTakesOutlookChangesAndAddsNewItemsThroughTheResolver()
		{
			ProjectManager m = Model();
			Task code = Tasks(m).First(t => t.TaskName == "Code");
			new OutlookTaskExporter { ProjectManager = m }.Export(m, new List<Task> { code }, null);
			Outlook.TaskItem item = Linked(code);
			// Saved so the importer sees the changed subject and completion.
			item.Subject = "Code, done in Outlook"; item.Complete = true; item.DateCompleted = DateTime.Today; item.Save();
			Outlook.MAPIFolder folder = new Outlook.ApplicationClass().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);
			Outlook.TaskItem fresh = (Outlook.TaskItem)folder.Items.Add(Outlook.OlItemType.olTaskItem);
			// The new item has no "PMNETID", and the GUID in its subject keeps items left by
			// earlier runs from matching.
			fresh.Subject = "From Outlook " + Guid.NewGuid(); fresh.DueDate = DateTime.Today.AddDays(3); fresh.Save();
			m.CurrentProject = m.GetProjectList().First(p => p.ProjectName == "R&D <1>");
			// The current project and milestone are set before the import, and the test expects
			// the added task to end up in this milestone.
			m.CurrentMilestone = m.CurrentProject.Milestones.Values.First(x => x.Name == "Build");
			Answer<FormOutlookTaskResolver>(f =>
			{
				ListView tasks = (ListView)f.Controls.Find("listViewTasks", true)[0];
				// Only the new item is selected, leaving the other Outlook items unimported.
				foreach (ListViewItem i in tasks.Items) i.Selected = i.Text == fresh.Subject;
				((ListView)f.Controls.Find("listViewMilestones", true)[0]).Items.Cast<ListViewItem>().First(i => i.Text == "Build").Selected = true;
				Button(f, "Add to Project Manager").PerformClick();
				f.Close();
			});
			Assert.True(new OutlookTaskImporter().Import(m));
			Assert.Equal("Code, done in Outlook", code.TaskName);
			Assert.True(code.Completed);
			Task added = m.CurrentMilestone.GetTaskList(null).Single(t => t.TaskName == fresh.Subject);
			Assert.Equal(DateTime.Today.AddDays(3), added.Due);
			// After the import the Outlook item holds the new task's Id, linking the two for later
			// exports.
			Assert.Equal(added.Id.ToString(), fresh.UserProperties["PMNETID"].Value);
		}

		[Fact]
		public void OutlookAutoExporterSendsTodaysTasksOnlyWhenEnabled()
		{
			ProjectManager m = Model();
			m.CurrentProject = m.GetProjectList()[0];
			IAutoExporter auto = new OutlookAutoExporter();
			// Tasks are exported whoever is logged in, so every open task of the model qualifies.
			auto.LoggedInUserOnly = false;
			auto.Enabled = false;
			auto.AutoExport(m);
			// While disabled, AutoExport must create no Outlook items.
			Assert.Null(Linked(Tasks(m)[0]));
			auto.Enabled = true;
			auto.AutoExport(m);
			Assert.All(Tasks(m).Where(t => t.TaskName != "Archived"), t => Assert.NotNull(Linked(t)));
		}

		[Fact]
		public void ExcelExportOfSelectedTasksWritesASpreadsheet()
		{
			ProjectManager m = Model();
			ProjectPlugins.ProjectTaskView view = new ProjectPlugins.ProjectTaskView();
			Form form = new Form();
			Panel surface = new Panel();
			form.Controls.Add(surface);
			// The view renders into a shown form, so the grid and its context menu exist.
			form.Show();
			view.Manager = m;
			view.Surface = surface;
			view.Render(m, new List<ITaskExporter> { new ProjectExports.GridTaskExcelExporter() });
			view.RefreshData(m, new ProjectPlugins.ProjectTaskViewParameter { TaskList = Tasks(m).Take(3).ToList() });
			DataGridView grid = All<DataGridView>(surface).First();
			grid.SelectAll();
			// The first entry under "Export Selected" is the Excel exporter, the only one passed
			// to Render.
			ToolStripMenuItem export = grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Export Selected");
			string file = NewFile("tasks.xls");
			AnswerFile(file, false);
			export.DropDownItems[0].PerformClick();
			XDocument sheet = XDocument.Load(file);
			// Four Row elements for the three tasks in the grid: one more than the task count.
			Assert.Equal(4, sheet.Descendants().Count(e => e.Name.LocalName == "Row"));
			form.Close();
		}

		static ReportSurfaceControl Open(string report, ProjectManager m, bool inWindow, out Form host)
		{
			// The report type is found by name in the assembly that holds TaskReportOptionsForm.
			IProjectReport r = (IProjectReport)Activator.CreateInstance(typeof(ProjectBasicReports.TaskReportOptionsForm).Assembly.GetType("ProjectBasicReports." + report));
			r.Exporters = new List<ITaskExporter>();
			r.RenderType = inWindow ? ReportRenderType.WindowRender : ReportRenderType.TabRender;
			ReportSurfaceControl surface;
			if (inWindow) { ReportRenderForm form = new ReportRenderForm(); host = form; surface = form.ReportSurfaceControl; }
			else { ReportRenderTabPage page = new ReportRenderTabPage(); TabControl tabs = new TabControl(); tabs.TabPages.Add(page); host = new Form(); host.Controls.Add(tabs); surface = page.ReportSurfaceControl; }
			surface.Report = r;
			// Report opens the options dialog, so the caller registers its answer before calling
			// Open.
			Assert.True(r.Report(m, surface, null));
			host.Show();
			return surface;
		}

		static void AnswerTaskListOptions(int completed)
		{
			// The counts in the tests follow the index: 0 gives five tasks, 2 gives four (the done
			// task dropped), 1 gives the completed ones.
			AnswerAllProjects<ProjectBasicReports.TaskReportOptionsForm>(f => f.ComboBoxCompleted.SelectedIndex = completed);
		}

		static string Total(ReportSurfaceControl s) { return s.StatusStripControl.Items[0].Text; }

		[Fact]
		public void TaskListReportRunsAgainRefreshesAndExportsTheSameRowsToHtmlAndCsv()
		{
			ProjectManager m = Model();
			Form host;
			AnswerTaskListOptions(0);
			ReportSurfaceControl surface = Open("AdvancedTaskListReport", m, false, out host);
			Assert.Equal("Total: 5", Total(surface));
			AnswerTaskListOptions(2);
			// Running Report again opens the options dialog again, so the new answer takes effect.
			surface.Report.Report(m, surface, null);
			Assert.Equal("Total: 4", Total(surface));
			Tasks(m).First(t => t.TaskName == "Code").SetCompleted(true, null);
			// With no answer registered, the refresh reuses index 2; completing "Code" takes the
			// total from 4 to 3.
			surface.RefreshReport();
			Assert.Equal("Total: 3", Total(surface));
			Assert.Equal(3, All<DataGridView>(surface).First().Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

			string html = NewFile("tasklist.html"), csv = NewFile("tasklist.csv");
			AnswerFile(html);
			Button(surface, "Export...").PerformClick();
			AnswerFile(csv);
			Button(surface, "Export CSV").PerformClick();
			string[] htmlTasks = Regex.Matches(System.IO.File.ReadAllText(html), "<td class='Task'>([^<]*)</td>").Cast<Match>().Skip(1).Select(x => System.Net.WebUtility.HtmlDecode(x.Groups[1].Value)).ToArray();
			// The header line is skipped and the first column is the task name; a plain split on
			// commas works because the three names here contain none.
			string[] csvTasks = System.IO.File.ReadAllLines(csv).Skip(1).Select(r => r.Split(',')[0].Trim('"')).ToArray();
			// "Done" and "Code" are completed and the archived task is absent, leaving these
			// three.
			Assert.Equal(new[] { "Deploy", "Idle", "Write & review" }, htmlTasks.OrderBy(n => n));
			Assert.Equal(htmlTasks.OrderBy(n => n), csvTasks.OrderBy(n => n));
			host.Close();
		}

		// per project: the milestone subtotals and the grand total of the exported sheet
		static Dictionary<string, decimal[]> CostSheet(string report, bool inWindow)
		{
			ProjectManager m = Model();
			// a subtask of "Code" (200 fixed): its 50 shows as a row and is already in its parent's cost
			Task sub = new Task("Review code", null); sub.Cost = 50; sub.OverrideCalculatedCost = true;
			// "Build" now shows rows for 200 and 50, and its subtotal is expected to be 250.
			Tasks(m).Single(t => t.TaskName == "Code").AddSubTask(sub);
			Form host;
			AnswerAllProjects<FormProjectSelect>();
			ReportSurfaceControl surface = Open(report, m, inWindow, out host);
			// the pane shows the rows, subtask included, and each project's grand total
			string shown = Assert.Single(All<WebBrowserStandIn.WebBrowser>(surface.PanelReportData)).Text;
			Assert.Contains("Review code", shown);
			// Refreshed before exporting; the export asks for the projects again, hence the second
			// project answer.
			surface.RefreshReport();
			string file = NewFile(report + ".html");
			AnswerAllProjects<FormProjectSelect>();
			AnswerFile(file);
			Button(surface, "Export...").PerformClick();
			host.Close();
			// Each table of the export is one project, keyed by the decoded text after "Report, "
			// in its header; its values are every Subtotal amount followed by the Grand Total,
			// e.g. [120, 250, 370] for "R&D <1>".
			Dictionary<string, decimal[]> sheet = Regex.Split(System.IO.File.ReadAllText(file), "<table border='1px'").Skip(1).ToDictionary(
				t => System.Net.WebUtility.HtmlDecode(Regex.Match(t, "Report, (.*?)</td>").Groups[1].Value),
				t => Regex.Matches(t, "(?:Subtotal|Grand Total)\\s*</td>\\s*<td[^>]*>[^<]*</td>\\s*<td>\\s*([^<]*)</td>").Cast<Match>().Select(x => decimal.Parse(x.Groups[1].Value.Trim(), System.Globalization.NumberStyles.Number)).ToArray());
			// The pane's grand totals, in order, must read as the sheet's last values formatted
			// with "N" in the current culture.
			Assert.Equal(sheet.Values.Select(v => v.Last().ToString("N")), Regex.Matches(shown, "Grand Total +\\S+ +(\\S+)").Cast<Match>().Select(x => x.Groups[1].Value));
			return sheet;
		}

		[Fact]
		public void ActualCostReportTotalsTheMilestoneSubtotals()
		{
			Dictionary<string, decimal[]> sheet = CostSheet("ProjectActualTaskCostReport", true);
			// Spec & Plan 100 + 20 = 120, Idle's 30 (not fixed) being left out; Build 200 + 50 =
			// 250; 120 + 250 = 370.
			Assert.Equal(new decimal[] { 120, 250, 370 }, sheet["R&D <1>"]);
			// Ops counts only Run's 10: the archived milestone's 1000 is left out.
			Assert.Equal(new decimal[] { 10, 10 }, sheet["Ops"]);
		}

		[Fact]
		public void EstimatedCostReportTotalsTheMilestoneSubtotals()
		{
			Dictionary<string, decimal[]> sheet = CostSheet("ProjectEstimatedTaskCostReport", false);
			// Spec & Plan 100 + 30 + 20 = 150; Build 250; total 400.
			Assert.Equal(new decimal[] { 150, 250, 400 }, sheet["R&D <1>"]);
			Assert.Equal(new decimal[] { 10, 10 }, sheet["Ops"]);
		}

		[Fact]
		public void TaskListHtmlExportGroupsByTheChosenGroupBy()
		{
			Form host;
			AnswerAllProjects<ProjectBasicReports.TaskReportOptionsForm>(f => f.ComboBoxGroupBy.SelectedIndex = 3);
			ReportSurfaceControl surface = Open("AdvancedTaskListReport", Model(), false, out host);
			string html = NewFile("tasklist-grouped.html");
			AnswerFile(html);
			Button(surface, "Export...").PerformClick();
			host.Close();
			// Completion Date: the open tasks first, under a blank date
			Assert.Equal(new[] { "(4 items)", DateTime.Today.ToShortDateString() + " (1 items)" }, Regex.Matches(System.IO.File.ReadAllText(html), "<td class='group'>\\s*(.*?)\\s*</td>").Cast<Match>().Select(x => x.Groups[1].Value));
		}

		[Fact]
		public void TaskListCsvExportGivesACompletedTaskTheHundredPercentTheGridShows()
		{
			Form host;
			AnswerTaskListOptions(1);
			ReportSurfaceControl surface = Open("AdvancedTaskListReport", Model(), false, out host);
			string csv = NewFile("tasklist-done.csv");
			AnswerFile(csv);
			Button(surface, "Export CSV").PerformClick();
			host.Close();
			string[] rows = System.IO.File.ReadAllLines(csv);
			// The column is found by its header name, and the first data row is a completed task,
			// whose value must be the quoted 100.
			Assert.Equal("\"100\"", rows[1].Split(',')[Array.IndexOf(rows[0].Split(','), "Percent Completed")]);
		}

		[Fact]
		public void RssItemsCarryTheirOwnPubDateInRfc1123Form()
		{
			// One second early because the "r" format holds whole seconds, so a stamp cut to the
			// second could fall before a "before" taken now.
			DateTime before = DateTime.UtcNow.AddSeconds(-1);
			XDocument doc = XDocument.Parse(Export(new RSSProjectExporter(), Model(), "export-rss-date.xml"));
			Assert.All(doc.Descendants("item"), i => Assert.InRange(DateTime.ParseExact(i.Element("pubDate").Value, "r", System.Globalization.CultureInfo.InvariantCulture), before, DateTime.UtcNow));
		}

		[Fact]
		public void AFileExportThatCannotBeWrittenFails()
		{
			FileExportTarget target = new FileExportTarget();
			// The directory "missing" does not exist, so the write cannot succeed.
			target.FileName = Path.Combine(TempDir(), "missing", "report.txt");
			AnswerMessageBox(DialogResult.OK);
			// After the OK answer to the error box, a failed write returns null.
			Assert.Null(target.ReceiveExport("report"));
		}
	}
}
