/*
 * Searches every task held by a ProjectManager for the typed text and shows the matches in a
 * ProjectTaskView drawn on the results panel. findOperation clears the shared result list, stores
 * the text, and has the manager call TaskExecutorMethod for each task, which appends matches; the
 * list then goes to the view and its count to the status bar. Searches run from the Find button,
 * the Hide Completed checkbox and manager data-change events, which are subscribed in Load and
 * removed in FormClosing. Manager must be set before the form loads, since Load uses it without a
 * null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ProjectLib;
using ProjectPlugins;
using ProjectSettings;
using TSGlobalize;
using SelroVik;

namespace ProjectManagerUI
{
	public class FormTaskSearch : Form
	{
		private GroupBox groupBoxSearch;
		private TextBox textBoxSearchText;
		private Button buttonFind;
		private StatusStrip statusStripSearch;
		private ToolStripStatusLabel toolStripStatusLabelCount;
		private GroupBox groupBoxResults;
		private CheckBox checkBoxHideCompleted;
		private Panel panelSearchResults;

		private ProjectManager _manager = null;
		/// <summary>
		/// Created once in the constructor and reused for every search; the same list object is
		/// handed to the view as its task list.
		/// </summary>
		private List<Task> _results = null;
		private string _searchString = null;
		private List<IAttachment> _attachmentPlugins = null;
		private EditModeType _mode;
		private ProjectTaskView _view = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskSearch));
			this.groupBoxSearch = new System.Windows.Forms.GroupBox();
			this.checkBoxHideCompleted = new System.Windows.Forms.CheckBox();
			this.buttonFind = new System.Windows.Forms.Button();
			this.textBoxSearchText = new System.Windows.Forms.TextBox();
			this.statusStripSearch = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBoxResults = new System.Windows.Forms.GroupBox();
			this.panelSearchResults = new System.Windows.Forms.Panel();
			this.groupBoxSearch.SuspendLayout();
			this.statusStripSearch.SuspendLayout();
			this.groupBoxResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSearch
			// 
			this.groupBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSearch.Controls.Add(this.checkBoxHideCompleted);
			this.groupBoxSearch.Controls.Add(this.buttonFind);
			this.groupBoxSearch.Controls.Add(this.textBoxSearchText);
			this.groupBoxSearch.Location = new System.Drawing.Point(5, 5);
			this.groupBoxSearch.Margin = new System.Windows.Forms.Padding(5);
			this.groupBoxSearch.Name = "groupBoxSearch";
			this.groupBoxSearch.Padding = new System.Windows.Forms.Padding(5);
			this.groupBoxSearch.Size = new System.Drawing.Size(727, 70);
			this.groupBoxSearch.TabIndex = 0;
			this.groupBoxSearch.TabStop = false;
			this.groupBoxSearch.Text = "Search";
			// 
			// checkBoxHideCompleted
			// 
			this.checkBoxHideCompleted.AutoSize = true;
			this.checkBoxHideCompleted.Location = new System.Drawing.Point(7, 48);
			this.checkBoxHideCompleted.Name = "checkBoxHideCompleted";
			this.checkBoxHideCompleted.Size = new System.Drawing.Size(101, 17);
			this.checkBoxHideCompleted.TabIndex = 2;
			this.checkBoxHideCompleted.Text = "Hide Completed";
			this.checkBoxHideCompleted.UseVisualStyleBackColor = true;
			this.checkBoxHideCompleted.CheckedChanged += new System.EventHandler(this.checkBoxHideCompleted_CheckedChanged);
			// 
			// buttonFind
			// 
			this.buttonFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFind.Image = global::ProjectManagerUI.Properties.Resources.find;
			this.buttonFind.Location = new System.Drawing.Point(645, 20);
			this.buttonFind.Name = "buttonFind";
			this.buttonFind.Size = new System.Drawing.Size(75, 23);
			this.buttonFind.TabIndex = 1;
			this.buttonFind.Text = "Find";
			this.buttonFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFind.UseVisualStyleBackColor = true;
			this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
			// 
			// textBoxSearchText
			// 
			this.textBoxSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxSearchText.Location = new System.Drawing.Point(7, 21);
			this.textBoxSearchText.Name = "textBoxSearchText";
			this.textBoxSearchText.Size = new System.Drawing.Size(632, 21);
			this.textBoxSearchText.TabIndex = 0;
			this.textBoxSearchText.TextChanged += new System.EventHandler(this.textBoxSearchText_TextChanged);
			// 
			// statusStripSearch
			// 
			this.statusStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCount});
			this.statusStripSearch.Location = new System.Drawing.Point(0, 439);
			this.statusStripSearch.Name = "statusStripSearch";
			this.statusStripSearch.Size = new System.Drawing.Size(737, 22);
			this.statusStripSearch.TabIndex = 1;
			this.statusStripSearch.Text = "statusStrip1";
			// 
			// toolStripStatusLabelCount
			// 
			this.toolStripStatusLabelCount.Name = "toolStripStatusLabelCount";
			this.toolStripStatusLabelCount.Size = new System.Drawing.Size(41, 17);
			this.toolStripStatusLabelCount.Text = "Found:";
			// 
			// groupBoxResults
			// 
			this.groupBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxResults.Controls.Add(this.panelSearchResults);
			this.groupBoxResults.Location = new System.Drawing.Point(5, 83);
			this.groupBoxResults.Name = "groupBoxResults";
			this.groupBoxResults.Padding = new System.Windows.Forms.Padding(5);
			this.groupBoxResults.Size = new System.Drawing.Size(727, 353);
			this.groupBoxResults.TabIndex = 2;
			this.groupBoxResults.TabStop = false;
			this.groupBoxResults.Text = "Results";
			// 
			// panelSearchResults
			// 
			this.panelSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSearchResults.Location = new System.Drawing.Point(5, 18);
			this.panelSearchResults.Name = "panelSearchResults";
			this.panelSearchResults.Size = new System.Drawing.Size(717, 330);
			this.panelSearchResults.TabIndex = 0;
			// 
			// FormTaskSearch
			// 
			this.AcceptButton = this.buttonFind;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(737, 461);
			this.Controls.Add(this.groupBoxResults);
			this.Controls.Add(this.groupBoxSearch);
			this.Controls.Add(this.statusStripSearch);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTaskSearch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Task Search";
			this.Shown += new System.EventHandler(this.FormTaskSearch_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTaskSearch_FormClosing);
			this.Load += new System.EventHandler(this.FormTaskSearch_Load);
			this.groupBoxSearch.ResumeLayout(false);
			this.groupBoxSearch.PerformLayout();
			this.statusStripSearch.ResumeLayout(false);
			this.statusStripSearch.PerformLayout();
			this.groupBoxResults.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public event EventHandler TaskGoToClicked;
		private System.ComponentModel.IContainer components = null;

		public FormTaskSearch()
		{
			InitializeComponent();
			// The view must exist before Manager is assigned, because the Manager setter writes
			// through to it.
			_view = new ProjectTaskView();

			Localizer.Instance.TranslateControls(this);

			_results = new List<Task>();
			// Stays disabled until textBoxSearchText_TextChanged sees non-empty text.
			buttonFind.Enabled = false;
		}

		/// <summary>
		/// Passes the view's go-to request on to this form's own subscribers, keeping the original
		/// sender.
		/// </summary>
		private void userControlTaskListViewResults_TaskGoToClicked(object sender, EventArgs e)
		{
			if (null != TaskGoToClicked)
			{
				TaskGoToClicked(sender, e);
			}
		}

		public ProjectManager Manager
		{
			get
			{
				return _manager;
			}
			set
			{
				_manager = value;
				_view.Manager = _manager;
			}
		}

		public List<IAttachment> AttachmentPlugins
		{
			set
			{
				_attachmentPlugins = value;
			}
		}

		public EditModeType Mode
		{
			set
			{
				_mode = value;
			}
		}

		/// <summary>
		/// The manager calls this once per task, with the task's project and milestone; only the
		/// task is read. It appends matches and never clears the list, so findOperation clears it
		/// first.
		/// </summary>
		public void TaskExecutorMethod(Project project, Milestone milestone, Task task)
		{
			bool foundResult = false;

			// Matches when the whole search text occurs anywhere in the task name, ignoring case
			// under the current culture. The word-by-word search below runs only if neither the
			// name nor the notes match.
			if (task.TaskName.IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) != -1)
			{
				foundResult = true;
			}

			// The notes are checked even when the name already matched; either one sets the flag.
			if (task.Notes.IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) != -1)
			{
				foundResult = true;
			}

			if (!foundResult)
			{
				//
				// search for each word separately
				//
				string nameAndNotes = task.TaskName + " " + task.Notes;
				// Spaces are the only separator, and runs of spaces yield no empty words. For
				// example, "fix  login bug" gives three words, and every one must occur in the
				// name or the notes, in any order.
				string[] words = _searchString.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

				// Stays true unless a word is missing. Text of spaces alone has no words and matches
				// nothing.
				bool found = words.Length > 0;
				foreach (string word in words)
				{
					if (nameAndNotes.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) == -1)
					{
						found = false;
					}
				}
				
				if (found)
				{
					foundResult = true;
				}
			}

			// With "Hide Completed" ticked, completed tasks are left out of the results.
			if (foundResult && !(checkBoxHideCompleted.Checked && task.Completed))
			{
				_results.Add(task);
			}
		}

		private void buttonFind_Click(object sender, EventArgs e)
		{
			findOperation();
		}

		private void findOperation()
		{
			// Empty text leaves the previous results and view untouched. This matters because
			// data-change events and the checkbox also call this method.
			if (textBoxSearchText.Text.Length > 0)
			{
				// Results are cleared before the iterator runs, because TaskExecutorMethod only
				// appends to the list.
				_results.Clear();
				// This is the text TaskExecutorMethod compares against. It must be set before the
				// manager walks the tasks.
				_searchString = textBoxSearchText.Text;
				_manager.TaskMethodIterator(new ProjectManager.TaskExecutorDelegate(TaskExecutorMethod));
				ProjectTaskViewParameter parameter = new ProjectTaskViewParameter();
				parameter.Task = null;
				parameter.TaskList = _results;
				// A null Task with a task list makes the view show the list of matches.
				_view.RefreshData(_manager, parameter);
				// The prefix is translated, then the count is added; three matches show as "Found:
				// 3" in English.
				toolStripStatusLabelCount.Text = Localizer.Instance.Translate("Found:") + " " + _results.Count;
			}
		}

		private void FormTaskSearch_Shown(object sender, EventArgs e)
		{
			textBoxSearchText.Focus();
		}

		private void FormTaskSearch_Load(object sender, EventArgs e)
		{
			_view.Surface = panelSearchResults;
			_view.Subscriber = ProjectMainForm.Instance;
			_view.Open("TaskViewTaskSearch");
			_view.Render(null, ProjectMainForm.TaskExportPlugins);

			// From here on, any insert, update or delete in project data re-runs the search with
			// the current text.
			_manager.ProjectDataChanged += new ProjectDataChangedEvent(_manager_ProjectDataChanged);

			// The window opens at (50,50) with its designer size until a position is stored. It is
			// then moved back on screen if the stored position lies off it.
			this.Location = ProjectManagerSettings.Settings.GetPoint("FormTaskSearchLocation", new Point(50, 50));
			this.Size = ProjectManagerSettings.Settings.GetSize("FormTaskSearchSize", this.Size);

			ProjectMainForm.EnsureFormVisible(this);
		}

		private void _manager_ProjectDataChanged(Guid id, long internalVersion, PostType postType, EditType editType, object data)
		{
			// Only these three post types re-run the search; any other post type is ignored.
			if (postType == PostType.Manager ||
				postType == PostType.Record ||
				postType == PostType.Bulk)
			{
				findOperation();
			}
		}

		private void FormTaskSearch_FormClosing(object sender, FormClosingEventArgs e)
		{
			ProjectManagerSettings.Settings.SetPoint("FormTaskSearchLocation", this.Location);
			ProjectManagerSettings.Settings.SetSize("FormTaskSearchSize", this.Size);

			// Uses the same view name as the Open call in Load.
			_view.Close("TaskViewTaskSearch");
			// A new delegate instance still removes the handler added in Load, because delegates
			// compare equal when target and method match.
			_manager.ProjectDataChanged -= new ProjectDataChangedEvent(_manager_ProjectDataChanged);
		}

		private void checkBoxHideCompleted_CheckedChanged(object sender, EventArgs e)
		{
			findOperation();
		}

		private void textBoxSearchText_TextChanged(object sender, EventArgs e)
		{
			// Same non-empty test as findOperation, so Find is enabled exactly when a search would
			// run.
			if (textBoxSearchText.Text.Length > 0)
				buttonFind.Enabled = true;
			else
				buttonFind.Enabled = false;
		}
	}
}
