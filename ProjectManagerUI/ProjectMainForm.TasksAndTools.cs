/*
 * These are the task, label, clock, settings, update-check, help and navigation operations of the
 * main form. Menu and toolbar handlers call private operation methods, which act on the manager's
 * current project, milestone, task or note. The public static helpers take the manager and the
 * item as parameters, so other forms can call them too. Open task editors are kept in
 * TaskFormList, which lets editing reuse a form and deleting close it. Changes reach the store
 * through Post, PostProjectManagerChanges or ForcePost, and batched changes sit between
 * SuspendPostNotification and ResumePostNotification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

using ProjectQueries;
using ProjectLib;
using ProjectPlugins;
using ProjectSettings;

using ProjectManagerUI.Properties;
using System.Diagnostics;
using Control = System.Windows.Forms.Control;

using TSGlobalize;
using SelroVik;
using ProjectDataLayer;
using ProjectControls;
using ProjectUserControls;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Win32;
using System.Web;

namespace ProjectManagerUI
{
	/// <summary>
	/// Main form for the Project Manager application.
	/// </summary>
	public partial class ProjectMainForm : Form, ISubscriber
	{
		/// <summary>
		/// Adds a task to the current milestone. Without a milestone it offers to create the
		/// missing parent instead: a milestone when a project is selected, otherwise a project. In
		/// both of those cases no task editor opens afterwards.
		/// </summary>
		private void addTaskOperation()
		{
			if (null == _manager.CurrentMilestone)
			{
				if (null != _manager.CurrentProject)
				{
					string text = Localizer.Instance.Translate("You need to create a Milestone first.  Then you can add Tasks to the Milestone.  Would you like to create a Milestone now?");

					if (MessageBox.Show(text, Localizer.Instance.Translate("Need Milestone"), MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// The new milestone's default date is the project's start date with its
						// time part dropped.
						AddMilestone(_manager, _manager.CurrentProject, _labelMilestoneFilter, _editMode, _manager.CurrentProject.ProjectStartDate.Date);
					}
				}
				else
				{
					string text = Localizer.Instance.Translate("You need to create a Project.  Then you can add Milestones to the Project.  Would you like to create a Project now?");

					if (MessageBox.Show(text, Localizer.Instance.Translate("Need Project"), MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						AddProject(_manager, _attachmentPlugins);
					}
				}
			}
			else
			{
				// No change callback is passed here, so the editor does not report back to a
				// caller.
				AddTask(_manager, _attachmentPlugins, _labelFilter, _editMode, _manager.CurrentMilestone, _manager.CurrentMilestone.TaskList, null, _hideCompletedTasks);
			}
		}

		/// <summary>
		/// Copies a task through Clone and appends " - Copy" to its name, so "Design" becomes
		/// "Design - Copy". The copy is attached to a Milestone or to a Task parent. A lister of
		/// any other type leaves the copy unattached but still returns it.
		/// </summary>
		public static Task CloneTask(ITaskLister lister, object collection, Task task, TaskDataChangedDelegate dataChanged)
		{
			Task newTask = task.Clone() as Task;
			newTask.TaskName = newTask.TaskName + " - Copy";

			if (lister is Milestone)
			{
				(lister as Milestone).AddTask(newTask);
			}
			else if (lister is Task)
			{
				(lister as Task).AddSubTask(newTask);
			}

			// The callback receives the copy with EditType.Modify, not Add.
			if (null != dataChanged)
			{
				dataChanged(newTask, EditType.Modify);
			}

			return newTask;
		}

		/// <summary>
		/// Opens a non-modal task editor for a new task, which is why Task is null. Nothing happens
		/// when the manager or the lister is null.
		/// </summary>
		public static void AddTask(ProjectManager manager, List<IAttachment> attachmentPlugins, ProjectLib.Label label, EditModeType mode, ITaskLister lister, object collection, TaskDataChangedDelegate dataChanged, bool hideCompleted)
		{
			if (null == manager) return;

			if (null != lister)
			{
				FormTask f = new FormTask();

				f.ProjectManager = manager;
				f.Task = null;
				f.AttachmentPlugins = attachmentPlugins;
				f.Filter = label;
				f.Lister = lister;
				f.DataChanged = dataChanged;
				f.HideCompletedTasks = hideCompleted;
				f.Mode = mode;

				// A Task lister makes the new item a subtask; a Milestone lister makes it a
				// top-level task.
				if (lister is Task) f.SubTask = true; else f.SubTask = false;

				f.Collection = collection;
				
				f.Show();
				f.BringToFront();

				// Registering the form lets EditTask and the delete methods find it. The Contains
				// check keeps the list free of duplicates.
				if( false == TaskFormList.Contains(f) ) TaskFormList.Add(f);
			}
		}

		/// <summary>
		/// Shows the comments of the task in a modal dialog. A null task does nothing.
		/// </summary>
		public static void EditComments(ProjectManager manager, Task task, EditModeType mode)
		{
			if (null != task)
			{
				FormComments f = new FormComments();
				f.Manager = manager;
				f.Commentable = task;
				f.Mode = mode;

				f.ShowDialog();
			}
		}
		/// <summary>
		/// Shows the attachments of the task in a modal dialog. A null task does nothing.
		/// </summary>
		public static void EditAttachments(ProjectManager manager, Task task, EditModeType mode)
		{
			if (null != task)
			{
				FormAttachments f = new FormAttachments();
				f.Mode = mode;
				f.Attachable = task;

				f.ShowDialog();
			}
		}

		/// <summary>
		/// Opens a modal user picker preset with the current assignee. On OK with at least one user
		/// picked, only the first selection is assigned. Cancel or an empty selection leaves the
		/// task unchanged.
		/// </summary>
		public static void EditAssignments(ProjectManager manager, Task task, EditModeType mode)
		{
			if (null == task) return;

			FormUserSelect f = new FormUserSelect();
			f.Manager = manager;
			f.CurrentUser = task.AssignedUser;

			if (f.ShowDialog() == DialogResult.OK)
			{
				if (f.SelectedUsers.Count > 0)
				{
					// Notifications are held back while the assignment is set, then one manager
					// post and one forced record post follow.
					manager.SuspendPostNotification();
					task.AssignedUser = f.SelectedUsers[0];
					manager.ResumePostNotification();
					manager.PostProjectManagerChanges();
					manager.ForcePost(PostType.Record, EditType.Modify, null);
				}
			}
		}

		/// <summary>
		/// Unlike the other helpers, this one needs a non-null manager. The posts run even when the
		/// task is null.
		/// </summary>
		public static void ClearAssignments(ProjectManager manager, Task task, EditModeType mode)
		{
			manager.SuspendPostNotification();
			if (task != null)
				task.AssignedUser = null;
			manager.ResumePostNotification();
			manager.PostProjectManagerChanges();
			manager.ForcePost(PostType.Record, EditType.Modify, null);
		}

		/// <summary>
		/// Opens the editor for a task. An editor already open for the same task object is reused;
		/// otherwise a new one is created.
		/// </summary>
		public static void EditTask(ProjectManager manager, List<IAttachment> attachmentPlugins, Task task, EditModeType mode, TaskDataChangedDelegate dataChanged, bool hideCompleted)
		{
			if (null == manager) return;

			if (null != task)
			{
				FormTask form = null;

				foreach (FormTask f in TaskFormList)
				{
					if (f.Task == task)
					{
						form = f;
						break;
					}
				}

				if (null == form)
				{
					form = new FormTask();
					// Only newly created editors get the FormClosed handler.
					form.FormClosed += form_FormClosed;
				}

				// These settings are applied on every call, so a reused editor takes on the new
				// mode, callback and filter.
				form.ProjectManager = manager;
				form.Task = task;
				form.DataChanged = dataChanged;
				form.HideCompletedTasks = hideCompleted;
				form.Mode = mode;

				// In Edit mode a user without the Edit permission on edit_tasks gets the editor
				// read-only instead.
				if (mode == EditModeType.Edit)
				{
					if (manager.LoggedInUser.Role.GetPermission("edit_tasks") != PermissionType.Edit)
						form.Mode = EditModeType.ReadOnly;
				}

				form.AttachmentPlugins = attachmentPlugins;

				form.Show();
				form.BringToFront();

				// A reused form is already in the list, and the Contains check skips adding it
				// again.
				if (false == TaskFormList.Contains(form)) TaskFormList.Add(form);
			}
		}

		/// <summary>
		/// The rating change itself lives in Task. This method follows it with a manager post and a
		/// forced record post.
		/// </summary>
		public static void IncreaseRating(ProjectManager manager, Task task)
		{
			if (null == manager) return;

			if (null != task)
			{
				task.IncreaseRating();
				manager.PostProjectManagerChanges();
				manager.ForcePost(PostType.Record, EditType.Modify, null);
			}
		}
		/// <summary>
		/// Mirrors IncreaseRating: the rating is lowered, then the same two posts follow.
		/// </summary>
		public static void DecreaseRating(ProjectManager manager, Task task)
		{
			if (null == manager) return;

			if (null != task)
			{
				task.DecreaseRating();
				manager.PostProjectManagerChanges();
				manager.ForcePost(PostType.Record, EditType.Modify, null);
			}
		}

		/// <summary>
		/// SetSelection fills the picker with the item's current labels, and ApplySelection writes
		/// the choice back only after OK. The posts go through the manager, not through the item.
		/// </summary>
		public static void AddLabelToLabeled(ProjectManager manager, ILabeled labeled)
		{
			if (null == manager) return;

			if (null != labeled)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = manager;
				f.SetSelection(labeled);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(labeled);
					manager.PostProjectManagerChanges();
					manager.ForcePost(PostType.Record, EditType.Modify, null);
				}
			}
		}
		/// <summary>
		/// Same picker flow as AddLabelToLabeled, but only the task's own record is posted.
		/// </summary>
		public static void AddLabelToTask(ProjectManager manager, Task task)
		{
			if (null == manager) return;

			if (null != task)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = manager;
				f.SetSelection(task);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(task);
					task.Post(PostType.Record, EditType.Modify);
				}
			}
		}
		/// <summary>
		/// Toggles the task's clock. Either direction ends with one record post of the task.
		/// </summary>
		public static void ClockInOut(ProjectManager manager, Task task)
		{
			if (null == manager) return;

			if (null != task)
			{
				if (task.IsClockedIn())
				{
					task.ClockOut();
				}
				else
				{
					task.ClockIn();
				}

				task.Post(PostType.Record, EditType.Modify);
			}
		}

		static void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			sender = null;
		}

		/// <summary>
		/// Asks once for the whole list; an empty list shows no prompt. Each task is removed from
		/// the given collection, reported as deleted, and its open editor is closed. Because
		/// notifications stay suspended through the loop, one bulk post follows the loop.
		/// </summary>
		public static void DeleteTasks(ProjectManager manager, ITaskLister taskParent, List<Task> tasks, object collection, TaskDataChangedDelegate dataChanged)
		{
			if (tasks.Count > 0)
			{
				if (MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the selected Task(s)?"), Localizer.Instance.Translate("Delete Task"), MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					manager.SuspendPostNotification();

					foreach (Task task in tasks)
					{
						taskParent.RemoveTask(task, collection);
						if (null != dataChanged)
						{
							dataChanged(task, EditType.Delete);
						}

						FormTask form = null;
						// Editors are matched by object reference to the task.
						foreach (FormTask f in TaskFormList)
						{
							if (f.Task == task)
							{
								form = f;
								break;
							}
						}

						if (null != form) form.Close();
					}

					// The current task is cleared because it may have been one of the deleted
					// ones.
					manager.CurrentTask = null;
					manager.ResumePostNotification();
					manager.ForcePost(PostType.Bulk, EditType.Modify, null);
				}
			}
		}

		/// <summary>
		/// Returns the index that RemoveTask reports. A null task or a cancelled prompt returns 0
		/// as well. Unlike DeleteTasks, this method does not suspend notifications or force a bulk
		/// post.
		/// </summary>
		public static int DeleteTask(ProjectManager manager, ITaskLister taskParent, Task task, object collection, TaskDataChangedDelegate dataChanged)
		{
			int index = 0;
			if (null != task)
			{
				if (MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the current Task?"), Localizer.Instance.Translate("Delete Task"), MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					index = taskParent.RemoveTask(task, collection);

					FormTask form = null;
					foreach (FormTask f in TaskFormList)
					{
						if (f.Task == task)
						{
							form = f;
							break;
						}
					}

					// The editor is closed and the current task cleared before the callback runs.
					if (null != form) form.Close();

					manager.CurrentTask = null;

					if (null != dataChanged)
					{
						dataChanged(task, EditType.Delete);
					}
				}
			}
			return index;
		}

		/// <summary>
		/// Opens a modal editor for a new comment and adds it on OK. The callback fires only when
		/// the target is a Task. The dialog result is returned so the caller can tell OK from
		/// cancel.
		/// </summary>
		public static DialogResult AddCommentToTask(ProjectManager manager, ICommentable commentable, EditModeType mode, TaskDataChangedDelegate dataChanged)
		{
			FormComment f = new FormComment();
			f.Comment = null;
			f.Manager = manager;
			f.Mode = mode;

			DialogResult result = f.ShowDialog();

			if (result == DialogResult.OK)
			{
				commentable.AddComment(f.Comment);
				if (null != dataChanged && commentable is Task)
				{
					dataChanged(commentable as Task, EditType.Modify);
				}
			}

			return result;
		}

		/// <summary>
		/// Edits with no change callback, using the form's mode, plugins and completed-task
		/// setting.
		/// </summary>
		private void editTaskOperation(Task task)
		{
			EditTask(_manager, _attachmentPlugins, task, _editMode, null, _hideCompletedTasks);
		}

		private void editTaskOperation()
		{
			// With no current task, EditTask does nothing.
			editTaskOperation(_manager.CurrentTask);
		}
		private void toolStripButtonAddTask_Click(object sender, EventArgs e)
		{
			addTaskOperation();
		}
		private void editTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			editTaskOperation();
		}
		private void deleteTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			deleteTaskOperation();
		}

		/// <summary>
		/// Deletes the current task from the current milestone's task list and ignores the returned
		/// index. A missing manager or milestone does nothing.
		/// </summary>
		private void deleteTaskOperation()
		{
			if (null == _manager || null == _manager.CurrentMilestone) return;

			DeleteTask(_manager, _manager.CurrentMilestone, _manager.CurrentTask, _manager.CurrentMilestone.TaskList, null);
		}


		private void labelItToolStripMenuItem_Click(object sender, EventArgs e)
		{
			addLabelToMilestoneOperation();
		}
		/// <summary>
		/// Same select-then-apply label flow as for tasks, applied to the current milestone. Only
		/// that milestone's record is posted.
		/// </summary>
		private void addLabelToMilestoneOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentMilestone)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = _manager;
				f.SetSelection(_manager.CurrentMilestone);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(_manager.CurrentMilestone);
					_manager.CurrentMilestone.Post(PostType.Record, EditType.Modify);
				}
			}
		}


		/// <summary>
		/// Label flow for the current project; only the project record is posted.
		/// </summary>
		private void addLabelToProjectOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentProject)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = _manager;
				f.SetSelection(_manager.CurrentProject);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(_manager.CurrentProject);
					_manager.CurrentProject.Post(PostType.Record, EditType.Modify);
				}
			}
		}
		private void labelItToolStripMenuItemLabelProject_Click(object sender, EventArgs e)
		{
			addLabelToProjectOperation();
		}

		/// <summary>
		/// Label edits in the label manager can change task rows, so the task list is rebuilt.
		/// </summary>
		private void _labelForm_LabelChanged(object sender, EventArgs e)
		{
			refreshTaskList();
		}

		private void addLabelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			addLabelToTaskOperation();
		}

		/// <summary>
		/// Label flow for the current task. Nothing happens without a current task.
		/// </summary>
		private void addLabelToTaskOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentTask)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = _manager;
				f.SetSelection(_manager.CurrentTask);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(_manager.CurrentTask);
					_manager.CurrentTask.Post(PostType.Record, EditType.Modify);
				}
			}
		}


		/// <summary>
		/// Pushes the current plugins and manager into the label manager before refreshing it.
		/// Nothing happens while it is closed.
		/// </summary>
		private void refreshLabelForm()
		{
			if (null == _manager) return;

			if (_labelForm != null)
			{
				_labelForm.AttachmentPlugins = _attachmentPlugins;
				_labelForm.Manager = _manager;
				_labelForm.RefreshData();
			}
		}

		/// <summary>
		/// Keeps a single label manager window. It is created and wired once, and its FormClosed
		/// handler clears the field so the next click builds a new one.
		/// </summary>
		private void labelManagerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (null == _manager) return;

			if (_labelForm == null)
			{
				_labelForm = new FormLabels();
				_labelForm.AttachmentPlugins = _attachmentPlugins;
				_labelForm.EditMode = _editMode;
				_labelForm.LabelChanged += new EventHandler(_labelForm_LabelChanged);
				_labelForm.FormClosed += new FormClosedEventHandler(_labelForm_FormClosed);
			}

			// The manager is reassigned on every show, so an open window follows a newly loaded
			// manager.
			_labelForm.Manager = _manager;
			_labelForm.Show();
		}

		/// <summary>
		/// The event's sender carries the milestone to open; any other sender is ignored.
		/// </summary>
		private void _labelForm_NavigateToMilestone(object sender, EventArgs e)
		{
			if (sender != null && sender is Milestone)
			{
				Milestone m = sender as Milestone;

				navigateToMilestoneOperation(m);
			}
		}

		private void toolStripButtonNoteLabel_Click(object sender, EventArgs e)
		{
			addLabelToNoteOperation();
		}

		/// <summary>
		/// Label flow for the current note. Without a note, the user is told to select one first.
		/// </summary>
		private void addLabelToNoteOperation()
		{
			if (null != _manager.CurrentNote)
			{
				FormLabelSelect f = new FormLabelSelect();

				f.Manager = _manager;
				f.SetSelection(_manager.CurrentNote);

				if (f.ShowDialog() == DialogResult.OK)
				{
					f.ApplySelection(_manager.CurrentNote);
					_manager.CurrentNote.Post(PostType.Record, EditType.Modify);
				}
			}
			else
			{
				MessageBox.Show(Localizer.Instance.Translate("Select a note first to Tag it."));
			}
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			editSettingsOperation();
		}

		/// <summary>
		/// After the settings dialog closes with OK, the auto-save timer, summary panes and manager
		/// post are brought in line with the new settings. Cancel changes nothing here.
		/// </summary>
		private void editSettingsOperation()
		{
			if (null == _manager) return;

			FormSettings f = new FormSettings();
			f.ProjectManager = _manager;
			f.Mode = _editMode;
			if (f.ShowDialog() == DialogResult.OK)
			{
				if (ProjectManagerSettings.Settings.GetBoolean("EnableAutoSave", false))
				{
					int minutes = ProjectManagerSettings.Settings.GetInteger("MinutesForSave", 5);
					// The setting is in minutes and the timer in milliseconds, so the default 5
					// gives 300000.
					_autoSaveTimer.Interval = minutes * 60000;
					_autoSaveTimer.Enabled = true;
				}
				else _autoSaveTimer.Enabled = false;

				// Lets pending UI messages run before the summary pages are rebuilt.
				Application.DoEvents();
				// The panes' choices are kept in their definitions before the pages are rebuilt.
				foreach (UserControlVisualDisplay ctrl in _summaries)
					ctrl.SaveIndexes();
				loadProjectSummaries();
				Application.DoEvents();
				// Forces a Manager-level post so the new settings take effect across the manager.
				_manager.ForcePost(PostType.Manager, EditType.Other, null);
			}
		}

		/// <summary>
		/// Starts a version check only when none is running. The argument true asks for every
		/// outcome to be shown.
		/// </summary>
		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!backgroundWorkerVersionCheck.IsBusy)
				backgroundWorkerVersionCheck.RunWorkerAsync(true);
		}

		/// <summary>
		/// Runs on the worker thread. Any exception, including from the cast of the argument,
		/// leaves a null result, so the completed handler shows nothing.
		/// </summary>
		private void backgroundWorkerVersionCheck_DoWork(object sender, DoWorkEventArgs e)
		{
			UpdateManager update = new UpdateManager();
			// The setting SiteURL points the check at another site service; it defaults to the site's address.
			update.Url = ProjectManagerSettings.Settings.GetString("SiteURL", ProjectSettingsGlobals.SiteURL);
			try
			{
				UpdateResults result = update.CheckForUpdate();

				if (result != null)
					result.NotifyAllTypes = (bool)e.Argument;
				e.Result = result;
			}
			catch
			{
				e.Result = null;
			}
		}

		/// <summary>
		/// Runs on the UI thread. NewerVersion and CurrentVersion are shown only when
		/// NotifyAllTypes is set, but OlderVersion is always offered. In each message {0} is the
		/// local file version and {1} the current release.
		/// </summary>
		private void backgroundWorkerVersionCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Result != null)
			{
				UpdateResults result = e.Result as UpdateResults;

				if (result.Result == ResultType.NewerVersion && result.NotifyAllTypes)
				{
					string text = Localizer.Instance.Translate("You currently have a pre-release version of the application.") + "\n";
					text += Localizer.Instance.Translate("You have version {0}.  The current released version is {1}.");
					MessageBox.Show(string.Format(text, result.FileVersion, result.CurrentVersion));
				}
				else if (result.Result == ResultType.CurrentVersion && result.NotifyAllTypes)
				{
					string text = Localizer.Instance.Translate("You are running the latest version of the application. No upgrade is necessary.");
					MessageBox.Show(text);
				}
				else if (result.Result == ResultType.OlderVersion)
				{
					string text = Localizer.Instance.Translate("A newer version of the application is now available.") + "\n";
					text = text + Localizer.Instance.Translate("You have version {0}.  Version {1} is available for download.") + "\n";
					text += "----------------------\n";
					text += Localizer.Instance.Translate("Do you want to get the latest version?");

					if (MessageBox.Show(string.Format(text, result.FileVersion, result.CurrentVersion), Localizer.Instance.Translate("Version Check"), MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						string website = ProjectManagerSettings.Settings.GetString("Website", "http://www.vendor.example/");
						// The download page is appended directly to the Website setting, so that
						// value must end with a slash.
						string url = website + "downloads.html";

						startBrowser(url);
					}
				}
			}
		}

		private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			copyMilestoneToClipboardOperation();
		}

		/// <summary>
		/// Copies a text summary of the current milestone to the clipboard. It holds a header with
		/// name and due date, then one block per task ordered by GenericTaskComparerRating. Nothing
		/// is copied without a milestone.
		/// </summary>
		private void copyMilestoneToClipboardOperation()
		{
			if (null == _manager) return;

			StringBuilder sb = new StringBuilder();
			Milestone milestone = _manager.CurrentMilestone;

			if (null != milestone)
			{
				// Build a string of data
				sb.AppendFormat(Localizer.Instance.Translate("Milestone: {0}") + "\n", milestone.ToString());
				sb.AppendFormat(Localizer.Instance.Translate("Due: {0}") + "\n", milestone.Due.ToLongDateString());
				sb.AppendLine("---------------------");
				sb.AppendLine(Localizer.Instance.Translate("Tasks for Milestone"));
				sb.AppendLine("");

				List<Task> taskList = milestone.GetTaskList(new GenericTaskComparerRating());

				foreach (Task task in taskList)
				{
					// A task without an assignee gets an empty owner field.
					string assignedUser = "";
					if (null != task.AssignedUser)
					{
						assignedUser = task.AssignedUser.ToString();
					}
					// Placeholders are filled out of order: the rating {2} comes first, in
					// parentheses, then name, due date, completion and owner.
					sb.AppendFormat(Localizer.Instance.Translate("({2}) {0} - Due on: {1} - Completed: {3} - Owner: {4}") + "\n", task.TaskName, task.Due.ToShortDateString(), task.Rating, task.Completed, assignedUser);
					if (task.Notes.Length > 0)
						sb.AppendFormat(Localizer.Instance.Translate("Notes: {0}") + "\n", task.Notes);
					sb.AppendLine("---");
				}

				// Passing true keeps the text on the clipboard after the application exits.
				Clipboard.SetDataObject(sb.ToString(), true);
			}
		}

		private void visitBranoTecToolStripMenuItem_Click(object sender, EventArgs e)
		{
			goToHomePage();
		}

		private static void goToHomePage()
		{
			startBrowser(ProjectSettingsGlobals.HomeURL);
		}

		private void supportAndForumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			startBrowser(ProjectSettingsGlobals.SupportURL);
		}

		/// <summary>
		/// Opens the address in the browser; where no browser can be started the address is shown.
		/// </summary>
		private static void startBrowser(string url)
		{
			// Process.Start opens the address through the shell's default handler. Only
			// Win32Exception is caught; any other exception propagates.
			try
			{
				Process.Start(url);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				MessageBox.Show(Localizer.Instance.Translate("No web browser could be started. Please open:") + "\n" + url);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MainAboutBox about = new MainAboutBox();
			about.ShowDialog();
		}

		private void onLineHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help file is expected in the same folder as the executable.
			FileInfo fi = new FileInfo(Application.ExecutablePath);
			string helpPath = fi.DirectoryName + "\\projectmanager.chm";

			Help.ShowHelp(this, helpPath);
		}

		/// <summary>
		/// Cycles the detail level Least → More → Most → Least. Any other value restarts at Least.
		/// </summary>
		private ShowDetailType getNextDetailLevel(ShowDetailType detail)
		{
			switch (detail)
			{
				case ShowDetailType.ShowMost:
					return ShowDetailType.ShowLeast;
				case ShowDetailType.ShowLeast:
					return ShowDetailType.ShowMore;
				case ShowDetailType.ShowMore:
					return ShowDetailType.ShowMost;
			}

			return ShowDetailType.ShowLeast;
		}

		 
		/// <summary>
		/// Makes the project current, syncs the project combo box and shows the summary tab. The
		/// tab is switched only when it is not already selected. A null project does nothing.
		/// </summary>
		private void navigateToProjectOperation(Project project)
		{
			if (null != project)
			{
				_manager.CurrentProject = project;
				toolStripComboBoxProjects.SelectedItem = project;
				if (tabControl1.SelectedTab != tabPageProjectSummary) tabControl1.SelectedTab = tabPageProjectSummary;
				setGlobalView(false);

				
				this.BringToFront();
			}
		}

		/// <summary>
		/// EnsureVisible scrolls the item into view first. Exceptions from setting TopItem are
		/// ignored, and the scroll already made stays.
		/// </summary>
		private void makeVisible(ListViewItem item, ListView list)
		{
			list.EnsureVisible(item.Index);
			try
			{
				list.TopItem = item;
			}
			catch { }
		}

		/// <summary>
		/// The owning project is selected first, which switches to the summary tab. setMilestone
		/// then moves to the milestone tab.
		/// </summary>
		private void navigateToMilestoneOperation(Milestone milestone)
		{
			if (null != milestone)
			{
				ProjectHelper helper = new ProjectHelper(_manager);
				navigateToProjectOperation(helper.GetMilestoneProject(milestone));
				setMilestone(milestone);
			}
		}

		private void setMilestone(Milestone milestone)
		{
			// The milestone page shows the milestone selected with its tasks.
			tabControl1.SelectedTab = tabPageMilestone;
			_manager.CurrentMilestone = milestone;
			// The milestone list is refreshed after CurrentMilestone is set, so it reflects the
			// new selection.
			refreshMilestoneList(_manager.CurrentProject, true);
			refreshTaskList();
		}

		/// <summary>
		/// Clearing the field makes the next open of the label manager create a new window.
		/// </summary>
		private void _labelForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			_labelForm = null;
		}

		/// <summary>
		/// The event's sender carries the task; other senders are ignored.
		/// </summary>
		private void labelForm_NavigateToTask(object sender, EventArgs e)
		{
			if (sender != null && sender is Task)
			{
				navigateToTaskOperation(sender as Task);
			}
		}

		private void navigateToTaskOperation(Task task)
		{
			if (null != task)
			{
				// A subtask is found through the top-level task of its branch.
				ProjectHelper helper = new ProjectHelper(_manager);
				navigateToMilestoneOperation(helper.GetTaskMilestone(task.TopMostTask));
				// The current task is set last, after project and milestone navigation have
				// refreshed the lists.
				_manager.CurrentTask = task;
			}
		}

		/// <summary>
		/// A file drop opens only the first file, as File › Open would. A text drop becomes a new
		/// note on the current project, but only in Edit mode with the edit_notes permission.
		/// </summary>
		private void ProjectMainForm_DragDrop(object sender, DragEventArgs e)
		{
			if (null == _manager) return;

			if (e.Data is DataObject)
			{
				DataObject d = e.Data as DataObject;
				if (d.ContainsFileDropList())
				{
					// Open these files...
					StringCollection files = d.GetFileDropList();
					// Like File › Open: unsaved changes are offered for saving, the old file is unlocked.
					if (files.Count > 0 && DialogResult.Cancel != saveWithCheck())
					{
						// The lock on the current store is released before the dropped file is
						// opened.
						_source.ProjectStore.Unlock(false);
						openLocalProjectFile(files[0]);
						loadProjectManager();
						this.Focus();
					}
				}
				else if (d.ContainsText())
				{
					if (_editMode == EditModeType.Edit && null != _manager.CurrentProject && _manager.LoggedInUser.Role.GetPermission("edit_notes") == PermissionType.Edit)
					{
						string text = d.GetText();
						Note note = _manager.CurrentProject.AddNote(Localizer.Instance.Translate("Drag-Drop Note"), text);
						_manager.CurrentNote = note;
						// The note is posted as an Add, not a Modify.
						note.Post(PostType.Record, EditType.Add);
					}
				}
			}
		}

		private void ProjectMainForm_DragOver(object sender, DragEventArgs e)
		{
			// Every drag is accepted as a copy; the drop handler decides what is done with the
			// data.
			e.Effect = DragDropEffects.Copy;
		}

		private void globalClockOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			globalClockOutOperation();
		}

		private void clockInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			clockInOutOperation();
		}

		/// <summary>
		/// Toggles the current task's clock, then refreshes the task list, label manager and
		/// reports.
		/// </summary>
		private void clockInOutOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentTask)
			{
				if (_manager.CurrentTask.IsClockedIn())
				{
					_manager.CurrentTask.ClockOut();
				}
				else
				{
					_manager.CurrentTask.ClockIn();
				}
				refreshTaskList();
				refreshLabelForm();
				RefreshReports();
			}
		}
		/// <summary>
		/// Toggles the current project's clock and updates the button to match.
		/// </summary>
		private void toolStripButtonProjectClockInOut_Click(object sender, EventArgs e)
		{
			if (null != _manager)
			{
				if (null != _manager.CurrentProject)
				{
					if (_manager.CurrentProject.IsClockedIn())
					{
						_manager.CurrentProject.ClockOut();
					}
					else
					{
						_manager.CurrentProject.ClockIn();
					}
					refreshProjectClockText();
				}
			}
		}

		/// <summary>
		/// The button offers Clock Out while the current project is clocked in, and Clock In
		/// otherwise. Clock In is also shown when there is no manager or project.
		/// </summary>
		private void refreshProjectClockText()
		{
			if (null != _manager && null != _manager.CurrentProject)
			{
				if (_manager.CurrentProject.IsClockedIn())
				{
					toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock Out");
					toolStripButtonProjectClockInOut.Image = Properties.Resources.clockOut;
					toolStripButtonProjectClockInOut.ToolTipText = "Clock Out of the Task.";
				}
				else
				{
					toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock In");
					toolStripButtonProjectClockInOut.Image = Properties.Resources.clockIn;
					toolStripButtonProjectClockInOut.ToolTipText = "Clock In to the Task.";
				}
			}
			else
			{
				toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock In");
				toolStripButtonProjectClockInOut.Image = Properties.Resources.clockIn;
				toolStripButtonProjectClockInOut.ToolTipText = "Clock In to the Task.";
			}
		}

		/// <summary>
		/// Clocks in the current project without refreshing the button.
		/// </summary>
		private void clockInProjectOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentProject)
				_manager.CurrentProject.ClockIn();
		}

		/// <summary>
		/// Clocks out the current project without refreshing the button.
		/// </summary>
		private void clockOutProjectOperation()
		{
			if (null == _manager) return;

			if (null != _manager.CurrentProject)
				_manager.CurrentProject.ClockOut();
		}

		/// <summary>
		/// Returns true when any project, or any task found in those projects, is clocked in. All
		/// projects go into one query parameter, so one query returns every task.
		/// </summary>
		private bool StillClockedIn()
		{
			bool clockedIn = false;
			if (null != _manager)
			{
				TaskQueryParameter parameter = new TaskQueryParameter();
				List<TaskQueryParameter> queryParameters = new List<TaskQueryParameter>();

				foreach (Project p in _manager.GetProjectList())
				{
					if (p.IsClockedIn()) clockedIn = true;
					parameter.Projects.Add(p);

				}
				queryParameters.Add(parameter);
				TaskByProjectQuery query = new TaskByProjectQuery();
				List<Task> taskList = query.Query(_manager, queryParameters);

				foreach (Task task in taskList)
				{
					if (task.IsClockedIn()) clockedIn = true;
				}
			}

			return clockedIn;
		}

		/// <summary>
		/// Clocks out every clocked-in project and task. The finally block resumes notifications
		/// even if a clock-out throws. The refreshes run only after a normal finish.
		/// </summary>
		private void globalClockOutOperation()
		{
			_manager.SuspendPostNotification();

			try
			{
				TaskQueryParameter parameter = new TaskQueryParameter();
				List<TaskQueryParameter> queryParameters = new List<TaskQueryParameter>();

				foreach (Project p in _manager.GetProjectList())
				{
					if (p.IsClockedIn()) p.ClockOut();
					parameter.Projects.Add(p);

				}
				queryParameters.Add(parameter);
				TaskByProjectQuery query = new TaskByProjectQuery();
				List<Task> taskList = query.Query(_manager, queryParameters);
				foreach (Task task in taskList)
				{
					if (task.IsClockedIn()) task.ClockOut();
				}
			}
			finally
			{
				_manager.ResumePostNotification();
			}
			refreshProjectClockText();
			refreshTaskList();
			RefreshReports();
		}

		private void lockedModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string question = Localizer.Instance.Translate("You will no longer be able to save changes to this file in Locked Mode.  Proceed?");
			string title = Localizer.Instance.Translate("Locked Mode");

			if (MessageBox.Show(question, title, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				lockedModeOperation();
			}
		}

		/// <summary>
		/// Releases the store's lock and switches the form to read-only; setEditMode applies that
		/// to the controls.
		/// </summary>
		private void lockedModeOperation()
		{
			_source.ProjectStore.Unlock(false);
			_editMode = EditModeType.ReadOnly;
			setEditMode(_editMode);
		}

		private void toolStripStatusLabelFile_DoubleClick(object sender, EventArgs e)
		{
			showLockInformationOperation();
		}

		/// <summary>
		/// Shows who holds the store's lock and since when. Nothing is shown when no lock
		/// information exists.
		/// </summary>
		private void showLockInformationOperation()
		{
			LockInformation li = _source.ProjectStore.LockInfo;
			if (null != li)
			{
				MessageBox.Show(string.Format(Localizer.Instance.Translate("Locked by ClientID {0} at {1}"), li.LockToken.ToString(), li.LockTime.ToString()));
			}
		}
	}
}
