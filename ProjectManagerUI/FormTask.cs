/*
 * Edits or views one Task in a dialog. FormTask_Load fills the user and complexity lists, then
 * setTaskData either wraps an existing Task or builds a new one and copies its fields into the
 * controls. It also places the window, applies read-only mode and locks the Task while it is being
 * edited. Most fields are written back only in FormClosed, and only when the dialog ends with OK.
 * Tags, notes, clock events, parent changes and linked or sub tasks act on _task at once. Two
 * ProjectTaskView instances draw the subtask and linked-task panels, and both are refreshed
 * whenever the manager reports a change that is not a delete.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using System.IO;

using ProjectLib;
using ProjectSettings;
using TSControls;
using ProjectPlugins;
using TSGlobalize;

namespace ProjectManagerUI {
	/// <summary>
	/// The Task Edit/View Form.
	/// </summary>
	public partial class FormTask : Form {
		// References.
		private ProjectManager _manager;
		/// <summary>
		/// The Task being edited; when no caller supplies one, setTaskData creates it, so after
		/// Load it is never null.
		/// </summary>
		private Task _task;
		private List<IAttachment> _attachmentPlugins;

		private EditModeType _mode;
		private TaskDataChangedDelegate _dataChanged;
		/// <summary>
		/// Percent complete to store on OK; while the Completed box is ticked it keeps the value
		/// from before ticking, so unticking can restore it.
		/// </summary>
		int _originalPercent;

		/// <summary>
		/// Renders subtasks of _task into panelSubTaskView; _linkedTaskView renders
		/// _task.LinkedTasks into panelLinkedTasks.
		/// </summary>
		private ProjectTaskView _taskView;
		private ProjectTaskView _linkedTaskView;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public FormTask() {
			InitializeComponent();

			_taskView = new ProjectTaskView();
			_linkedTaskView = new ProjectTaskView();

			_taskView.DataChangedEvent += new EventHandler(_taskView_DataChangedEvent);
			_taskView.Surface = panelSubTaskView;
			_taskView.Subscriber = ProjectMainForm.Instance;

			_taskView.HideNotes();
			// Each view is opened under a layout name here and closed under the same name in
			// FormTask_FormClosed.
			_taskView.Open("TaskEditSubTasks");

			_taskView.Render(_manager, ProjectMainForm.TaskExportPlugins);

			_linkedTaskView.NewTaskEvent += new EventHandler(_linkedTaskView_NewTaskEvent);
			_linkedTaskView.DeleteTaskEvent += new EventHandler(_linkedTaskView_DeleteTaskEvent);

			_linkedTaskView.Surface = panelLinkedTasks;
			_linkedTaskView.Subscriber = ProjectMainForm.Instance;

			_linkedTaskView.HideNotes();
			_linkedTaskView.Open("TaskEditLinkedTasks");

			_linkedTaskView.Render(_manager, ProjectMainForm.TaskExportPlugins);


			// The help file is looked up in the directory that holds the running executable.
			FileInfo fi = new FileInfo( System.Windows.Forms.Application.ExecutablePath );
			String helpFileName = fi.DirectoryName + "\\projectmanager.chm";
			helpProvider1.HelpNamespace = helpFileName;

			doTranslations();

			userControlAttachmentListTask.AttachmentChanged += new EventHandler(userControlAttachmentListTask_AttachmentChanged);

			userControlCommentsListFormTask.DataChanged += new EventHandler(userControlCommentsListFormTask_DataChanged);
		}

		/// <summary>
		/// The view passes the linked task to delete as sender; the deletion runs against
		/// _task.LinkedTasks, and then the panel is redrawn.
		/// </summary>
		void _linkedTaskView_DeleteTaskEvent(object sender, EventArgs e) {
			Task linkedTask = sender as Task;
			ProjectMainForm.DeleteTask(_manager, _task, linkedTask, _task.LinkedTasks, null);

			refreshLinkedTaskList();
		}

		/// <summary>
		/// Lets the user pick tasks to link; completed tasks are hidden if this form hides them,
		/// but completed milestones always stay visible.
		/// </summary>
		void _linkedTaskView_NewTaskEvent(object sender, EventArgs e) {
			FormTaskSelector f = new FormTaskSelector();
			f.Manager = _manager;
			f.HideCompleted = _hideCompletedTasks;
			f.HideCompletedMilestones = false;
			f.ParentTask = _task;

			if (f.ShowDialog() == DialogResult.OK) {
				List<Task> tasks = f.SelectedTasks;

				_task.AddLinkedTasks(tasks);

				// With the BiDirectionalTaskLinking setting on (default off), each chosen task
				// also gets a link back to _task.
				bool bidirectional = ProjectManagerSettings.Settings.GetBoolean("BiDirectionalTaskLinking", false);

				if (bidirectional) {
					foreach (Task t in tasks) {
						t.AddLinkedTask(_task);
					}
				}

				refreshLinkedTaskList();
			}
		}

		/// <summary>
		/// Any change inside the subtask view redraws that view from _task.
		/// </summary>
		void _taskView_DataChangedEvent(object sender, EventArgs e) {
			refreshSubTaskList();
		}

		/// <summary>
		/// Keeps the tab caption count in step with the comments list, for example "(3) Comments"
		/// once a third comment is added.
		/// </summary>
		void userControlCommentsListFormTask_DataChanged(object sender, EventArgs e) {
			tabPageComments.Text = String.Format( Localizer.Instance.Translate("({0}) Comments"), _task.GetComments().Count);
		}

		void userControlAttachmentListTask_AttachmentChanged(object sender, EventArgs e) {
			tabPageAttachments.Text = String.Format( Localizer.Instance.Translate("({0}) Attachments"), _task.GetAttachments().Count);
		}

		private void doTranslations() {
			Localizer.Instance.TranslateControls(this);
		}

		//
		// Public properties
		//

		public ProjectManager ProjectManager {
			// Must be set before the form loads, since Load and setTaskData use _manager
			// throughout; the subscription is removed in FormTask_FormClosed.
			set {
				_manager = value;
				_manager.ProjectDataChanged += new ProjectDataChangedEvent(_manager_ProjectDataChanged);
			}
		}



		public bool SubTask {
			get {
				return _subTask;
			}

			set {
				_subTask = value;
			}
		}


		public ITaskLister Lister {
			set {
				_lister = value;
			}
		}

		public object Collection {
			set {
				_collection = value;
			}
		}

		public Task Task {
			get {
				return _task;
			}

			set {
				_task = value;
			}
		}

		/// <summary>
		/// Setting the mode also passes it to both task views, and FormTask_Load forces ReadOnly
		/// through this setter when the user lacks edit permission.
		/// </summary>
		public EditModeType Mode {
			get {
				return _mode;
			}
			set {
				_mode = value;
				_taskView.Mode = _mode;
				_linkedTaskView.Mode = _mode;
			}
		}

		public bool HideCompletedTasks {
			get {
				return _hideCompletedTasks;
			}

			set {
				_hideCompletedTasks = value;
			}
		}

		public ProjectLib.Label Filter {
			set {
				_filter = value;
			}
		}

		/// <summary>
		/// Called once after an OK close, with EditType.Add for a new task or EditType.Modify for
		/// an existing one.
		/// </summary>
		public TaskDataChangedDelegate DataChanged {
			get {
				return _dataChanged;
			}
			set {
				_dataChanged = value;
			}
		}

		public List<IAttachment> AttachmentPlugins {
			set {
				_attachmentPlugins = value;
			}
		}

		/// <summary>
		/// The user and complexity lists are filled before setTaskData so that setting SelectedItem
		/// to the Task's user or complexity can find a matching item.
		/// </summary>
		private void FormTask_Load(object sender, EventArgs e) {
			refreshUserList();
			refreshComplexityList();
			setTaskData();
			textBoxName.Focus();
			AcceptButton = buttonOK;

			Point point;

			// A second or later task form cascades 35 pixels right and down from the most recent
			// one; for example, a last form at (100, 200) puts this one at (135, 235). _relocated
			// then stops this form from saving its position on close.
			if (ProjectMainForm.TaskFormList.Count > 0) {
				Point last = ProjectMainForm.TaskFormList[ProjectMainForm.TaskFormList.Count - 1].Location;
				point = new Point(last.X + 35, last.Y + 35);

				Location = point;

				_relocated = true;
			} else {
				Location = ProjectSettings.ProjectManagerSettings.Settings.GetPoint("TaskFormLocation", new Point(50, 50));
			}

			// The saved size is used, or the designer size if none has been saved.
			Size = ProjectSettings.ProjectManagerSettings.Settings.GetSize("TaskFormSize", Size);

			ProjectMainForm.EnsureFormVisible(this);

			// Completion date and completer can be edited only while the Task is completed;
			// ticking or unticking Completed switches them again.
			if (_task.Completed) {
				dateTimePickerCompletion.Enabled = true;
				comboBoxCompletedBy.Enabled = true;
			}
			else {
				dateTimePickerCompletion.Enabled = false;
				comboBoxCompletedBy.Enabled = false;
			}

			// Missing edit permission overrides whatever Mode the caller set, here and in the subtask
			// and linked-task views. This runs before the read-only block and the other child lists.
			if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") != PermissionType.Edit) Mode = EditModeType.ReadOnly;

			// In read-only mode OK is hidden and Cancel reads "Done", so the dialog cannot end
			// with OK and nothing is written back. Clock history can still be opened to view.
			if (_mode == EditModeType.ReadOnly) {
				buttonOK.Visible = false;

				checkBoxCompleted.Enabled = false;
				textBoxName.ReadOnly = true;
				labelLabels.Enabled = false;
				textBoxNotes.ReadOnly = true;
				textBoxIndex.ReadOnly = true;
				buttonEditLabels.Enabled = false;
				buttonChangeParent.Enabled = false;
				dateTimePickerStart.Enabled = false;
				dateTimePickerDue.Enabled = false;
				comboBoxUsers.Enabled = false;
				numericUpDownRating.Enabled = false;
				comboBoxCompletedBy.Enabled = false;
				TextBoxKey.ReadOnly = true;
				dateTimePickerCompletion.Enabled = false;
				buttonClockInOut.Enabled = false;
				numericTaskCost.Enabled = false;
				checkBoxOverrideCalculated.Enabled = false;
				comboBoxComplexity.Enabled = false;
				numericManDays.Enabled = false;
				numericManHours.Enabled = false;
				numericManMinutes.Enabled = false;
				checkBoxUseManual.Enabled = false;
				numericPercentComplete.Enabled = false;
				linkLabelClearAssignment.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate("Done");
				checkBoxRecurrence.Enabled = false;
				numericRecurrenceDays.ReadOnly = true;
				comboBoxRecurrenceOptions.Enabled = false;
				linkLabelSeeEvents.Enabled = true;
			}
			else {
				// The Task stays locked for as long as the editor is open; FormTask_FormClosed
				// releases it whatever the mode.
				_task.Locked = true;
			}

			// The tab pages are rebuilt in a fixed order, so the saved FormTaskTabIndex refers to
			// positions in this order rather than in the designer order.
			tabControlTaskDetails.TabPages.Clear();
			tabControlTaskDetails.TabPages.Add(tabPageGeneral);
			tabControlTaskDetails.TabPages.Add(tabPageCostTime);
			tabControlTaskDetails.TabPages.Add(tabPageSubTasks);
			tabControlTaskDetails.TabPages.Add(tabPageLinkedTasks);
			tabControlTaskDetails.TabPages.Add(tabPageComments);
			tabControlTaskDetails.TabPages.Add(tabPageAttachments);
			
			
			int tabIndex = ProjectManagerSettings.Settings.GetInteger("FormTaskTabIndex", 0);
			tabControlTaskDetails.SelectedIndex = tabIndex;
			

			userControlAttachmentListTask.Mode = _mode;
			userControlCommentsListFormTask.Mode = _mode;
		}

		/// <summary>
		/// Builds _task when none was given, then loads every control from it. Setting some
		/// controls fires their change handlers, so several steps below must stay in their current
		/// order.
		/// </summary>
		private void setTaskData() {
			
			if (null == _task) {
				buttonChangeParent.Enabled = false;

				// A new Task is created with an empty name for the logged-in user; _new marks it
				// for the Add path in FormClosed.
				_task = new Task("", _manager.LoggedInUser);

				// Post notifications stay held until an OK close, when FormClosed resumes them
				// before the task is added to its lister.
				_task.SuspendPostNotification();
				_new = true;
				// Check if we should assign it to the current user or not
				bool autoAssign = ProjectManagerSettings.Settings.GetBoolean("AutomaticTaskAssignment", false);
				if (autoAssign) _task.AssignedUser = _manager.LoggedInUser;
				else _task.AssignedUser = null;

				// A new subtask takes its due date from its parent: a parent Task also gives its
				// assigned user, and a parent Milestone gives the logged-in user and no parent
				// task.
				if (_subTask) {
					DateTime due = DateTime.Now;

					if (_lister is Task) {
						Task t = _lister as Task;
						due = t.Due.Date;
						_task.ParentTask = _lister as Task;

						_task.AssignedUser = _task.ParentTask.AssignedUser;
					}
					else if (_lister is Milestone) {
						Milestone m = _lister as Milestone;
						due = m.Due.Date;
						_task.ParentTask = null;

						_task.AssignedUser = _manager.LoggedInUser;
					}

					_task.Due = due;
				}
				else {
					// For a top-level task the lister is taken as a Milestone; with no lister the
					// current milestone's due date is used.
					if ( null != _lister ) {
						Milestone m = _lister as Milestone;
						DateTime date = m.Due.Date;

						_task.Due = date;
					}
					else {
						_task.Due = _manager.CurrentMilestone.Due.Date;
					}
				}

				// A new task starts on its due date, so the start and due pickers begin equal.
				_task.Start = _task.Due;

				// When the caller's view is filtered by a tag, the new task gets that tag so it
				// still shows in that view.
				if (null != _filter) _task.AddLabel(_filter);

			}
			else {
			}

			// The milestone date comes from the task's own milestone; otherwise from the parent
			// task's milestone; otherwise from the lister milestone or the current milestone.
			ProjectHelper helper = new ProjectHelper(_manager);
			Milestone milestone = helper.GetTaskMilestone(_task);
			
			if ( null != milestone)
				textBoxMilestoneDate.Text = milestone.Due.ToShortDateString();
			else {
				if ( _subTask && _lister is Task) {
					Task t = _lister as Task;

					milestone = helper.GetTaskMilestone(t);
					
					if ( null != milestone )
						textBoxMilestoneDate.Text = milestone.Due.ToShortDateString();
					else
						textBoxMilestoneDate.Text = "";
				}
				else {
					if (_lister is Milestone) milestone = _lister as Milestone;
					else milestone = _manager.CurrentMilestone;

					textBoxMilestoneDate.Text = milestone.Due.ToShortDateString();
				}

				// Makes sure milestone is set for textBoxMilestone below, even when a parent task
				// has no milestone.
				if (null == milestone) milestone = _manager.CurrentMilestone;
			}

			// A subtask started from a milestone has no parent task, so it shows as a task.
			if (_task.IsSubTask() || _subTask && _lister is Task) {

				// A new subtask has no saved name yet, so the title is just "Subtask" and the
				// parent name comes from the lister.
				if( _new && _lister is Task) {
					this.Text = Localizer.Instance.Translate("Subtask");
					textBoxParentTask.Text = (_lister as Task).TaskName;
				}
				else {
					this.Text = Localizer.Instance.Translate("Subtask - ") + _task.TaskName;
					textBoxParentTask.Text = _task.ParentTask.TaskName;
				}

				linkLabelGoToParent.Enabled = true;
			}
			else {
				if (_new) this.Text = Localizer.Instance.Translate("Task"); 
				else this.Text = Localizer.Instance.Translate("Task - ") + _task.TaskName;

				textBoxParentTask.Text = Localizer.Instance.Translate("None");
				linkLabelGoToParent.Enabled = false;
			}

			// Selecting a null or unlisted user or complexity leaves the combo box without a
			// chosen item.
			comboBoxUsers.SelectedItem = _task.AssignedUser;
			comboBoxCompletedBy.SelectedItem = _task.CompletedBy;
			comboBoxComplexity.SelectedItem = _task.Complexity;

			// Make sure it doesn't try to auto check.
			checkBoxCompleted.CheckedChanged -= new EventHandler(checkBoxCompleted_CheckedChanged);
			checkBoxCompleted.Checked = _task.Completed;
			checkBoxCompleted.CheckedChanged += new EventHandler(checkBoxCompleted_CheckedChanged);

			textBoxName.Text = _task.TaskName;
			textBoxNotes.Text = _task.Notes;
			TextBoxKey.Text = _task.Key;
			textBoxIndex.Text = _task.Index;

			dateTimePickerDue.DateTime = _task.Due;
			dateTimePickerStart.DateTime = _task.Start;

			// Due is pulled up to the start date when it is earlier; for example, start on the
			// 10th and due on the 8th gives due on the 10th. MinDate then keeps the picker from
			// going below start.
			if (dateTimePickerDue.DateTime.Date < dateTimePickerStart.DateTime.Date) dateTimePickerDue.DateTime = dateTimePickerStart.DateTime.Date;
			dateTimePickerDue.MinDate = dateTimePickerStart.DateTime.Date;

			// Setting Value fires numericPercentComplete_ValueChanged, which overwrites
			// _originalPercent and may tick or untick Completed; _originalPercent is therefore
			// reset from the Task afterwards.
			if (_task.Completed) numericPercentComplete.Value = 100;
			else numericPercentComplete.Value = _task.PercentCompleted;

			progressBarComplete.Maximum = 100;
			_originalPercent = _task.PercentCompleted;

			if (_task.Completed) {
				dateTimePickerCompletion.Value = _task.CompletedOn;
			}
			else {
				// DateTime.MinValue is below what a DateTimePicker accepts, so an unset completion
				// date is shown as DateTimePicker.MinimumDateTime.
				// checkBoxCompleted_CheckedChanged treats that value as "not set".
				if (_task.CompletedOn == DateTime.MinValue) dateTimePickerCompletion.Value = DateTimePicker.MinimumDateTime;
				else dateTimePickerCompletion.Value = _task.CompletedOn;
			}

			// CheckedChanged fires only on a real change, so setRecurrenceControls is also called
			// at the end to cover an unchanged box.
			checkBoxRecurrence.Checked = _task.Recurrence;
			numericRecurrenceDays.Value = _task.RecurrenceDays;
			comboBoxRecurrenceOptions.SelectedIndex = _task.RecurrenceSetting;
			
			textBoxMilestone.Text = milestone.Name;
			numericUpDownRating.Value = _task.Rating;

			numericManDays.Value = _task.ManualEstimate.Days;
			numericManHours.Value = _task.ManualEstimate.Hours;
			numericManMinutes.Value = _task.ManualEstimate.Minutes;
			checkBoxUseManual.Checked = _task.UseManualEstimate;

			// Setting the cost or manual estimate fires handlers that tick their override boxes,
			// so each box is set after its values to restore the stored flag.
			numericTaskCost.Value = _task.Cost;
			checkBoxOverrideCalculated.Checked = _task.OverrideCalculatedCost;

			labelLabels.Text = _manager.GetLabelString(_task.Labels);

			refreshClockButton();
			refreshAttachmentList();
			refreshLinkedTaskList();
			refreshCommentList();
			refreshSubTaskList();
			
			// Recurrence day count and base are editable only while recurrence is enabled.
			setRecurrenceControls();
		}

		private void setRecurrenceControls() {
			if (checkBoxRecurrence.Checked) {
				numericRecurrenceDays.Enabled = true;
				comboBoxRecurrenceOptions.Enabled = true;
			}
			else {
				numericRecurrenceDays.Enabled = false;
				comboBoxRecurrenceOptions.Enabled = false;
			}
		}

		/// <summary>
		/// Deletes are ignored; any other change in the project redraws the subtask and linked-task
		/// panels.
		/// </summary>
		void _manager_ProjectDataChanged(Guid id, long internalVersion, PostType postType, EditType editType, object data) {
			if (editType == EditType.Delete) return;

			refreshSubTaskList();
			refreshLinkedTaskList();
		}

		/// <summary>
		/// Both user lists start with the manager's DefaultUser, followed by all users sorted by
		/// name.
		/// </summary>
		private void refreshUserList() {
			comboBoxUsers.Items.Clear();
			comboBoxCompletedBy.Items.Clear();

			comboBoxUsers.Items.Add(_manager.DefaultUser);
			comboBoxCompletedBy.Items.Add(_manager.DefaultUser);

			List<User> users = _manager.GetUserList();

			users.Sort( new GenericUserComparerName());

			foreach (User u in users) {
				comboBoxUsers.Items.Add(u);
				comboBoxCompletedBy.Items.Add(u);
			}
		}


		private void refreshComplexityList() {
			comboBoxComplexity.Items.Clear();

			foreach (ComplexityUnit c in _manager.Complexities) {
				comboBoxComplexity.Items.Add(c);
			}
		}

		/// <summary>
		/// Only an OK close is checked: an empty name cancels the close and returns focus to the
		/// name box, while Cancel always closes.
		/// </summary>
		private void FormTask_FormClosing(object sender, FormClosingEventArgs e) {
			// Allow closing
			e.Cancel = false;

			if (DialogResult == DialogResult.OK) {
				if (textBoxName.Text.Length == 0) {
					MessageBox.Show(Localizer.Instance.Translate("You need to enter a Task name."));
					textBoxName.Focus();
					e.Cancel = true;
				}
				else {
				}
			}
		}


		/// <summary>
		/// On OK, every field that is not already applied live is copied from the controls into
		/// _task, which is then resequenced and posted. In every case the lock is released and the
		/// layout and tab settings are saved.
		/// </summary>
		private void FormTask_FormClosed(object sender, FormClosedEventArgs e) {
			_manager.ProjectDataChanged -= new ProjectDataChangedEvent(_manager_ProjectDataChanged);

			// Unregister
			ProjectMainForm.TaskFormList.Remove(this);

			if (DialogResult == DialogResult.OK) {
				_task.TaskName = textBoxName.Text;

				// Completion state changes only when the box differs from the Task, and the
				// completer is the user chosen in the Completed By list.
				if (checkBoxCompleted.Checked != _task.Completed) {
					if (checkBoxCompleted.Checked) {
						User user = comboBoxCompletedBy.SelectedItem as User;
						_task.SetCompleted(true, user);
					}
					else {
						_task.SetCompleted(false, null);
					}
				}

				_task.Notes = textBoxNotes.Text;
				_task.Key = TextBoxKey.Text;
				_task.Index = textBoxIndex.Text;
				_task.Due = dateTimePickerDue.DateTime;
				_task.Start = dateTimePickerStart.DateTime;
				_task.CompletedOn = dateTimePickerCompletion.Value;
				_task.AssignedUser = comboBoxUsers.SelectedItem as User;
				_task.Complexity = comboBoxComplexity.SelectedItem as ComplexityUnit;
				_task.Rating = System.Convert.ToInt32(numericUpDownRating.Value);
				_task.PercentCompleted = _originalPercent; // Set this at the end, because Completed has higher priority
				_task.Recurrence = checkBoxRecurrence.Checked;
				_task.RecurrenceDays = (int)numericRecurrenceDays.Value;
				_task.RecurrenceSetting = comboBoxRecurrenceOptions.SelectedIndex;

				// Builds the manual estimate from days, hours and minutes; for example, 1, 2 and
				// 30 give 1.02:30:00. TimeSpan carries overflow, so 60 minutes is stored as one
				// hour.
				TimeSpan update = new TimeSpan((int)numericManDays.Value, (int)numericManHours.Value, (int)numericManMinutes.Value, 0);

				_task.ManualEstimate = update;
				_task.UseManualEstimate = checkBoxUseManual.Checked;

				_task.Cost = numericTaskCost.Value;
				_task.OverrideCalculatedCost = checkBoxOverrideCalculated.Checked;

				// The completer is set again after the other fields so it matches the final
				// completion state and is cleared for an incomplete task.
				if (_task.Completed) {
					User user = comboBoxCompletedBy.SelectedItem as User;
					_task.CompletedBy = user;
				}
				else {
					_task.CompletedBy = null;
				}

				// A new task is added to the current milestone and made current, or handed to the
				// lister with the caller's collection, and then the lister is resequenced.
				if (_new) {
					_task.ResumePostNotification();	// deferred since setTaskData
					if (null == _lister) {
						_manager.CurrentMilestone.AddTask(_task);
						_manager.CurrentMilestone.ReSequenceTasks();

						_manager.CurrentTask = _task;
					}
					else {
						_lister.AddTask(_task, _collection);

						if (_lister is Milestone) (_lister as Milestone).ReSequenceTasks();
						else if (_lister is Task) (_lister as Task).ReSequenceTasks();
					}
				}
				else {
					// An existing task is resequenced within its milestone, or within its parent
					// task if it is a subtask, and then posted as modified.
					if (!_task.IsSubTask()) {
						ProjectHelper helper = new ProjectHelper(_manager);
						Milestone ms = helper.GetTaskMilestone(_task);

						ms.ReSequenceTasks();
					}
					else {
						_task.ParentTask.ReSequenceTasks();
					}

					_task.Post(PostType.Record, EditType.Modify);
				}

				// DataChanged needs to happen because we updated _task
				if (null != _dataChanged) {
					if(_new) _dataChanged.Invoke(_task, EditType.Add);
					else _dataChanged.Invoke(_task, EditType.Modify);
				}
			}

			// Unlocked on every close path, including Cancel and read-only.
			_task.Locked = false;

			//Only do this on "initial" new task
			if (ProjectMainForm.TaskFormList.Count <= 1 && !_relocated) {
				// This form has already been removed from TaskFormList, so size and location are
				// saved only when at most one other editor is open and this one was not cascaded.
				ProjectSettings.ProjectManagerSettings.Settings.SetSize("TaskFormSize", Size);
				ProjectSettings.ProjectManagerSettings.Settings.SetPoint("TaskFormLocation", Location);
			}

			// The layout names must match those passed to Open in the constructor.
			_taskView.Close("TaskEditSubTasks");
			_linkedTaskView.Close("TaskEditLinkedTasks");

			ProjectSettings.ProjectManagerSettings.Settings.SetInteger("FormTaskTabIndex", tabControlTaskDetails.SelectedIndex);
		}




		/// <summary>
		/// Chosen tags are applied to _task as soon as this dialog returns OK, not later when the
		/// form closes.
		/// </summary>
		private void buttonEditLabels_Click(object sender, EventArgs e) {
			FormLabelSelect f = new FormLabelSelect();
			f.Manager = _manager;

			f.SetSelection(_task);

			if (f.ShowDialog() == DialogResult.OK) {
				f.ApplySelection(_task);
				labelLabels.Text = _manager.GetLabelString(_task.Labels);
			}
		}

		private void labelLabels_MouseEnter(object sender, EventArgs e) {
			labelLabels.ForeColor = Color.Blue;
			labelLabels.BackColor = SystemColors.ControlDark;
		}

		private void labelLabels_MouseLeave(object sender, EventArgs e) {
			labelLabels.ForeColor = Color.Black;
			labelLabels.BackColor = SystemColors.Control;
		}

		private void FormTask_Shown(object sender, EventArgs e) {
			textBoxName.Focus();
		}

		/// <summary>
		/// The subtask view reads its rows from _task.
		/// </summary>
		private void refreshSubTaskList() {
			_taskView.RefreshData(_manager, _task);
		}

		/// <summary>
		/// The linked view gets both the owning task and its LinkedTasks list, so new links and
		/// deletions can act on that list.
		/// </summary>
		private void refreshLinkedTaskList() {
			ProjectTaskViewParameter o = new ProjectTaskViewParameter();
			o.Task = _task;
			o.TaskList = _task.LinkedTasks;

			_linkedTaskView.RefreshData(_manager, o);
		}

		private void refreshCommentList() {
			userControlCommentsListFormTask.Manager = _manager;
			userControlCommentsListFormTask.Commentable = _task;
			userControlCommentsListFormTask.Mode = _mode;
			userControlCommentsListFormTask.RefreshData();

			tabPageComments.Text = String.Format(Localizer.Instance.Translate("({0}) Comments"), _task.GetComments().Count);
		}

		/// <summary>
		/// Clock in or out takes effect on _task at once; the button image and the time and cost
		/// boxes are then refreshed.
		/// </summary>
		private void buttonClockInOut_Click(object sender, EventArgs e) {
			if (_task.IsClockedIn()) {
				_task.ClockOut();
			}
			else {
				_task.ClockIn();
			}

			refreshClockButton();
		}

		private void refreshClockButton() {
			if (_task.IsClockedIn()) {
				buttonClockInOut.Text = "";
				buttonClockInOut.Image = Properties.Resources.clockOut;
			}
			else {
				buttonClockInOut.Text = "";
				buttonClockInOut.Image = Properties.Resources.clockIn;
			}

			textBoxTimeSpent.Text = _task.GetClockDurationString();
			// The calculated cost is computed by the manager and formatted as currency for the
			// current culture.
			textBoxCalculatedCost.Text = _manager.GetTaskCalculatedCost(_task).ToString("C");
		}

		private void linkLabelClockedInOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			tabControlTaskDetails.SelectedTab = tabPageCostTime;
		}

		private void linkLabelSeeEvents_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FormClockEvents f = new FormClockEvents();
			f.Clockable = _task;
			f.Mode = _mode;

			if (f.ShowDialog() == DialogResult.OK) {
			}

			refreshClockButton();
		}

		/// <summary>
		/// Any change to the fixed cost turns on Use Fixed Cost.
		/// </summary>
		private void numericTaskCost_ValueChanged(object sender, EventArgs e) {
			if (!checkBoxOverrideCalculated.Checked) checkBoxOverrideCalculated.Checked = true;
		}

		/// <summary>
		/// Shared by the days, hours and minutes boxes: any change to them turns on Use Manual
		/// Estimation.
		/// </summary>
		private void numericManDays_ValueChanged(object sender, EventArgs e) {
			if (!checkBoxUseManual.Checked) checkBoxUseManual.Checked = true;
		}

		/// <summary>
		/// While the notes box has focus there is no accept button, so Enter adds a new line
		/// instead of pressing OK.
		/// </summary>
		private void textBoxNotes_Enter(object sender, EventArgs e) {
			AcceptButton = null;
		}

		private void textBoxNotes_Leave(object sender, EventArgs e) {
			AcceptButton = buttonOK;
		}

		/// <summary>
		/// Ticking Completed is refused while any subtask is incomplete. The refusal unticks the
		/// box, which re-enters this handler in its unticked branch.
		/// </summary>
		private void checkBoxCompleted_CheckedChanged(object sender, EventArgs e) {
			if (checkBoxCompleted.Checked) {
				// Don't complete the Task if there's incomplete subtasks.
				if (_task.SubTasks.Count > 0) {
					if (!_task.IsSubTasksComplete()) {
						MessageBox.Show(Localizer.Instance.Translate("All Subtasks must be completed before Parent Task can be completed."));
						checkBoxCompleted.Checked = false;
						return;
					}
				}

				if (dateTimePickerCompletion.Value == DateTimePicker.MinimumDateTime) dateTimePickerCompletion.Value = DateTime.Now;
				dateTimePickerCompletion.Enabled = true;

				comboBoxCompletedBy.Enabled = true;
				comboBoxCompletedBy.SelectedItem = _manager.LoggedInUser;

				// The current percent is kept before it is forced to 100; for example, ticking at
				// 40 keeps 40 here, and that value is stored on OK and restored on unticking.
				_originalPercent = (int)numericPercentComplete.Value;

				// The ValueChanged handler is detached while the value is set to 100, so it cannot
				// overwrite _originalPercent or reset the checkbox.
				numericPercentComplete.ValueChanged -= new EventHandler(numericPercentComplete_ValueChanged);
				numericPercentComplete.Value = 100;
				numericPercentComplete.ValueChanged += new EventHandler(numericPercentComplete_ValueChanged);

				progressBarComplete.Value = (int)numericPercentComplete.Value;
			}
			else {
				dateTimePickerCompletion.Enabled = false;

				comboBoxCompletedBy.Enabled = false;
				comboBoxCompletedBy.SelectedItem = null;

				// On unticking, a kept value of 100 becomes 75. This happens after moving the
				// percent to 100 or after a refused tick, and that change re-enters
				// numericPercentComplete_ValueChanged, which sets _originalPercent to 75.
				if (_originalPercent < 100) numericPercentComplete.Value = _originalPercent;
				else numericPercentComplete.Value = 75;
			}
		}

		private void refreshAttachmentList() {
			userControlAttachmentListTask.Attachable = _task;
			userControlAttachmentListTask.Mode = _mode;
			userControlAttachmentListTask.RefreshData();

			tabPageAttachments.Text = String.Format(Localizer.Instance.Translate("({0}) Attachments"), _task.GetAttachments().Count);
		}

		private void toolStripButton5_Click(object sender, EventArgs e) {
			FormTaskSelector f = new FormTaskSelector();
			f.Manager = _manager;

			if (f.ShowDialog() == DialogResult.OK) {
				List<Task> tasks = f.SelectedTasks;
				
				_task.AddLinkedTasks(tasks);
				
				refreshLinkedTaskList();
			}
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			// Mono's NumericUpDown can leave a single typed change out of Value (its edit flag is not
			// set after an unchanged refresh of its text). Setting each box's text anew makes it parse
			// what was typed before FormClosed reads the values.
			foreach (NumericUpDown n in new NumericUpDown[] { numericUpDownRating, numericPercentComplete, numericRecurrenceDays, numericManDays, numericManHours, numericManMinutes, numericTaskCost }) {
				string typed = n.Text;
				n.Text = "";
				n.Text = typed;
			}
			// The FormClosing check can still cancel this close if the name is empty.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void buttonGoToParent_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// A null selection saves the task as unassigned on OK.
		/// </summary>
		private void linkLabelClearAssignment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			comboBoxUsers.SelectedItem = null;
		}

		/// <summary>
		/// Reaching 100 ticks Completed, and any other value unticks it, with
		/// checkBoxCompleted_CheckedChanged doing the rest; _originalPercent follows every change
		/// made here.
		/// </summary>
		private void numericPercentComplete_ValueChanged(object sender, EventArgs e) {
			progressBarComplete.Value = (int)numericPercentComplete.Value;
			_originalPercent = (int)numericPercentComplete.Value;

			if (numericPercentComplete.Value == 100) {
				checkBoxCompleted.Checked = true;
			}
			else
				checkBoxCompleted.Checked = false;
		}

		private void numericPercentComplete_KeyPress(object sender, KeyPressEventArgs e) {
			
		}

		private void textBoxName_MouseHover(object sender, EventArgs e) {
			toolTipMain.Show(textBoxName.Text, textBoxName);
		}

		/// <summary>
		/// For a task that is still new, the name is copied live as it is typed; other tasks take
		/// the name only on OK.
		/// </summary>
		private void textBoxName_TextChanged(object sender, EventArgs e) {
			if (_task.New ) {
				_task.TaskName = textBoxName.Text;
			}
		}

		/// <summary>
		/// Opens the parent task in another editor with this form's mode and completed-task filter.
		/// </summary>
		private void linkLabelGoToParent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			ProjectMainForm.EditTask(_manager, _attachmentPlugins, _task.ParentTask, _mode, null, _hideCompletedTasks);
		}

		/// <summary>
		/// A single task or milestone can be picked; the parent change is applied at once through
		/// ProjectHelper, and if nothing is chosen nothing happens.
		/// </summary>
		private void buttonChangeParent_Click(object sender, EventArgs e) {
			// Reparent only
			FormTaskSelector f = new FormTaskSelector();
			f.Manager = _manager;
			f.ParentTask = _task;
			f.HideCompleted = _hideCompletedTasks;
			f.HideCompletedMilestones = false;
			f.SingleSelect = true;
			f.MilestoneSelect = true;

			if (f.ShowDialog() == DialogResult.OK) {
				ProjectHelper helper = new ProjectHelper(_manager);

				List<Task> tasks = f.SelectedTasks;
				List<Milestone> milestones = f.SelectedMilestones;

				// A chosen task becomes the parent; a chosen milestone makes this a top-level
				// task, shown as "None".
				if (tasks.Count > 0) {
					helper.ChangeTaskParent(tasks[0], _task);

					textBoxParentTask.Text = _task.ParentTask.ToString();
				}
				else if (milestones.Count > 0) {
					helper.ChangeTaskParent(milestones[0], _task);

					textBoxParentTask.Text = Localizer.Instance.Translate("None");
				}
			}
		}

		/// <summary>
		/// The popup edits _task.Notes directly; reloading the box afterwards shows that text and
		/// fires textBoxNotes_TextChanged.
		/// </summary>
		private void linkLabelPopupNotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FormTaskNotes f = new FormTaskNotes();
			f.Task = _task;
			f.Mode = _mode;
			f.Manager = _manager;

			f.ShowDialog();
			
			textBoxNotes.Text = _task.Notes;
		}

		/// <summary>
		/// Notes are written to _task as they are typed, so they do not wait for OK.
		/// </summary>
		private void textBoxNotes_TextChanged(object sender, EventArgs e) {
			_task.Notes = textBoxNotes.Text;
		}

		private void checkBoxRecurrence_CheckedChanged(object sender, EventArgs e) {
			setRecurrenceControls();
		}

		/// <summary>
		/// After the due date is edited it is clamped to be no earlier than start, and the lower
		/// bound is reapplied.
		/// </summary>
		private void dateTimePickerDue_AfterExitEditMode(object sender, EventArgs e) {
			if (dateTimePickerDue.DateTime.Date < dateTimePickerStart.DateTime.Date) dateTimePickerDue.DateTime = dateTimePickerStart.DateTime.Date;
			dateTimePickerDue.MinDate = dateTimePickerStart.DateTime.Date;
		}

		/// <summary>
		/// Moving start past due pushes due forward to the start date; for example, start on the
		/// 12th with due on the 10th gives due on the 12th.
		/// </summary>
		private void dateTimePickerStart_AfterExitEditMode(object sender, EventArgs e) {
			if (dateTimePickerStart.DateTime.Date > dateTimePickerDue.DateTime.Date) dateTimePickerDue.DateTime = dateTimePickerStart.DateTime.Date;
			dateTimePickerDue.MinDate = dateTimePickerStart.DateTime.Date;
		}
	}
}
