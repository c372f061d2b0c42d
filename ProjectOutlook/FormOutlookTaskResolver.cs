/*
 * Lets the user resolve Outlook tasks that are not yet linked, either by attaching each to a
 * project milestone or by flagging it to be ignored on later imports. Load restores the saved
 * window position and size, then fills the task list from UnresolvedTasks and the milestone list
 * from every project of Manager. Each selection change runs validateSelection, which enables the
 * action button. The click handler writes user properties back to each selected Outlook task,
 * saves it, and removes it from the shared unresolved list. It then reloads the task list and
 * resets the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using ProjectLib;
using ProjectSettings;

namespace ProjectLib
{
	/// <summary>
	/// Dialog for attaching unmatched Outlook tasks to milestones or flagging them as ignored.
	/// Manager and UnresolvedTasks must be set before it is shown.
	/// </summary>
	public class FormOutlookTaskResolver : Form
	{
		/// <summary>
		/// Supplies the project list, the logged-in user and the manager id. When it is null, Load
		/// fills neither list.
		/// </summary>
		private ProjectManager _manager;
		/// <summary>
		/// Holds the same list object the caller assigned through UnresolvedTasks, so each Remove
		/// in the click handler also shrinks the caller's list.
		/// </summary>
		private List<TaskItem> _unresolvedTasks;

		private System.ComponentModel.IContainer components = null;

		private GroupBox groupBoxStep1;
		private GroupBox groupBoxStep2;
		private TSControls.AutoListView listViewTasks;
		private TSControls.AutoListView listViewMilestones;
		private GroupBox groupBoxStep4;
		private Button buttonAddToProject;
		private Button buttonOK;
		private ColumnHeader columnHeaderTaskName;
		private ColumnHeader columnHeaderDueDate;
		private ColumnHeader columnHeaderMilestoneName;
		private ColumnHeader columnHeaderProject;
		private System.Windows.Forms.Label labelMessage;
		private GroupBox groupBoxStep3;
		private CheckBox checkBoxIgnoreTasks;
		private ColumnHeader columnHeaderCompleted;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutlookTaskResolver));
            this.groupBoxStep1 = new System.Windows.Forms.GroupBox();
            this.groupBoxStep2 = new System.Windows.Forms.GroupBox();
            this.groupBoxStep4 = new System.Windows.Forms.GroupBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonAddToProject = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxStep3 = new System.Windows.Forms.GroupBox();
            this.checkBoxIgnoreTasks = new System.Windows.Forms.CheckBox();
            this.listViewMilestones = new TSControls.AutoListView();
            this.columnHeaderMilestoneName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProject = new System.Windows.Forms.ColumnHeader();
            this.listViewTasks = new TSControls.AutoListView();
            this.columnHeaderTaskName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDueDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCompleted = new System.Windows.Forms.ColumnHeader();
            this.groupBoxStep1.SuspendLayout();
            this.groupBoxStep2.SuspendLayout();
            this.groupBoxStep4.SuspendLayout();
            this.groupBoxStep3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStep1
            // 
            this.groupBoxStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStep1.Controls.Add(this.listViewTasks);
            this.groupBoxStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStep1.Location = new System.Drawing.Point(12, 12);
            this.groupBoxStep1.Name = "groupBoxStep1";
            this.groupBoxStep1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxStep1.Size = new System.Drawing.Size(617, 163);
            this.groupBoxStep1.TabIndex = 0;
            this.groupBoxStep1.TabStop = false;
            this.groupBoxStep1.Text = "Step 1 : Select Outlook Tasks";
            // 
            // groupBoxStep2
            // 
            this.groupBoxStep2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStep2.Controls.Add(this.listViewMilestones);
            this.groupBoxStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStep2.Location = new System.Drawing.Point(12, 181);
            this.groupBoxStep2.Name = "groupBoxStep2";
            this.groupBoxStep2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxStep2.Size = new System.Drawing.Size(617, 146);
            this.groupBoxStep2.TabIndex = 1;
            this.groupBoxStep2.TabStop = false;
            this.groupBoxStep2.Text = "Step 2 : Select Milestone";
            // 
            // groupBoxStep4
            // 
            this.groupBoxStep4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStep4.Controls.Add(this.labelMessage);
            this.groupBoxStep4.Controls.Add(this.buttonAddToProject);
            this.groupBoxStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStep4.Location = new System.Drawing.Point(12, 399);
            this.groupBoxStep4.Name = "groupBoxStep4";
            this.groupBoxStep4.Size = new System.Drawing.Size(617, 100);
            this.groupBoxStep4.TabIndex = 2;
            this.groupBoxStep4.TabStop = false;
            this.groupBoxStep4.Text = "Step 4 : Add to Project Manager .NET";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(15, 26);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(331, 60);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "After selecting the Tasks and choosing the Milestone, click\r\nthe \"Add to Project Ma" +
                "nager\" button to add those Tasks to\r\nthe selected Milestone.  Continue the proce" +
                "ss until all Tasks\r\nare resolved.";
            // 
            // buttonAddToProject
            // 
            this.buttonAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddToProject.AutoSize = true;
            this.buttonAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddToProject.Location = new System.Drawing.Point(403, 39);
            this.buttonAddToProject.Name = "buttonAddToProject";
            this.buttonAddToProject.Size = new System.Drawing.Size(189, 29);
            this.buttonAddToProject.TabIndex = 0;
            this.buttonAddToProject.Text = "Add to Project Manager";
            this.buttonAddToProject.UseVisualStyleBackColor = true;
            this.buttonAddToProject.Click += new System.EventHandler(this.buttonAddToProject_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(520, 509);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(109, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Finished for Now";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // groupBoxStep3
            // 
            this.groupBoxStep3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStep3.Controls.Add(this.checkBoxIgnoreTasks);
            this.groupBoxStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStep3.Location = new System.Drawing.Point(12, 333);
            this.groupBoxStep3.Name = "groupBoxStep3";
            this.groupBoxStep3.Size = new System.Drawing.Size(617, 60);
            this.groupBoxStep3.TabIndex = 4;
            this.groupBoxStep3.TabStop = false;
            this.groupBoxStep3.Text = "Step 3 : Ignore Tasks for Future Imports";
            // 
            // checkBoxIgnoreTasks
            // 
            this.checkBoxIgnoreTasks.AutoSize = true;
            this.checkBoxIgnoreTasks.Location = new System.Drawing.Point(18, 27);
            this.checkBoxIgnoreTasks.Name = "checkBoxIgnoreTasks";
            this.checkBoxIgnoreTasks.Size = new System.Drawing.Size(430, 19);
            this.checkBoxIgnoreTasks.TabIndex = 0;
            this.checkBoxIgnoreTasks.Text = "Select to Ignore Tasks on all future Imports (this overrides Step 2 selection)\r\n";
            this.checkBoxIgnoreTasks.UseVisualStyleBackColor = true;
            this.checkBoxIgnoreTasks.CheckedChanged += new System.EventHandler(this.checkBoxIgnoreTasks_CheckedChanged);
            // 
            // listViewMilestones
            // 
            this.listViewMilestones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMilestoneName,
            this.columnHeaderProject});
            this.listViewMilestones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMilestones.DoubleClickDoesCheck = false;
            this.listViewMilestones.FullRowSelect = true;
            this.listViewMilestones.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMilestones.HideSelection = false;
            this.listViewMilestones.Location = new System.Drawing.Point(5, 19);
            this.listViewMilestones.MultiSelect = false;
            this.listViewMilestones.Name = "listViewMilestones";
            this.listViewMilestones.Size = new System.Drawing.Size(607, 122);
            this.listViewMilestones.TabIndex = 0;
            this.listViewMilestones.UseCompatibleStateImageBehavior = false;
            this.listViewMilestones.View = System.Windows.Forms.View.Details;
            this.listViewMilestones.SelectedIndexChanged += new System.EventHandler(this.listViewMilestones_SelectedIndexChanged);
            // 
            // columnHeaderMilestoneName
            // 
            this.columnHeaderMilestoneName.Text = "Milestone";
            this.columnHeaderMilestoneName.Width = 404;
            // 
            // columnHeaderProject
            // 
            this.columnHeaderProject.Text = "Project";
            this.columnHeaderProject.Width = 187;
            // 
            // listViewTasks
            // 
            this.listViewTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTaskName,
            this.columnHeaderDueDate,
            this.columnHeaderCompleted});
            this.listViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTasks.DoubleClickDoesCheck = false;
            this.listViewTasks.FullRowSelect = true;
            this.listViewTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTasks.HideSelection = false;
            this.listViewTasks.Location = new System.Drawing.Point(5, 19);
            this.listViewTasks.Name = "listViewTasks";
            this.listViewTasks.Size = new System.Drawing.Size(607, 139);
            this.listViewTasks.TabIndex = 0;
            this.listViewTasks.UseCompatibleStateImageBehavior = false;
            this.listViewTasks.View = System.Windows.Forms.View.Details;
            this.listViewTasks.SelectedIndexChanged += new System.EventHandler(this.listViewTasks_SelectedIndexChanged);
            // 
            // columnHeaderTaskName
            // 
            this.columnHeaderTaskName.Text = "Task";
            this.columnHeaderTaskName.Width = 326;
            // 
            // columnHeaderDueDate
            // 
            this.columnHeaderDueDate.Text = "Due Date";
            this.columnHeaderDueDate.Width = 182;
            // 
            // columnHeaderCompleted
            // 
            this.columnHeaderCompleted.Text = "Completed";
            this.columnHeaderCompleted.Width = 88;
            // 
            // FormOutlookTaskResolver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 540);
            this.Controls.Add(this.groupBoxStep3);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxStep4);
            this.Controls.Add(this.groupBoxStep2);
            this.Controls.Add(this.groupBoxStep1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(649, 574);
            this.Name = "FormOutlookTaskResolver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resolve Outlook Tasks";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOutlookTaskResolver_FormClosed);
            this.Load += new System.EventHandler(this.FormOutlookTaskResolver_Load);
            this.groupBoxStep1.ResumeLayout(false);
            this.groupBoxStep2.ResumeLayout(false);
            this.groupBoxStep4.ResumeLayout(false);
            this.groupBoxStep4.PerformLayout();
            this.groupBoxStep3.ResumeLayout(false);
            this.groupBoxStep3.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Only the controls are built here. Manager and UnresolvedTasks are first read in Load, so
		/// they can be assigned after construction as long as that happens before the form is
		/// shown.
		/// </summary>
		public FormOutlookTaskResolver()
		{
			InitializeComponent();
		}

		public ProjectManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		public List<TaskItem> UnresolvedTasks
		{
			get { return _unresolvedTasks; }
			set { _unresolvedTasks = value; }
		}

		private void FormOutlookTaskResolver_Load(object sender, EventArgs e)
		{
			this.Location = ProjectManagerSettings.Settings.GetPoint("FormOutlookTaskResolverLocation", new System.Drawing.Point(50, 50));
			// These keys match the ones written in FormClosed, so the position and size round-trip
			// between sessions.
			this.Size = ProjectManagerSettings.Settings.GetSize("FormOutlookTaskResolverSize", this.Size);
			// Without a manager, position and size are still restored, but neither list is filled.
			if (null == _manager)
				return;
			// Both lists are rebuilt with nothing selected. Calling validateSelection afterwards
			// therefore leaves the action button disabled at start.
			loadTaskList();
			loadMilestones();
			validateSelection();
		}

		private void FormOutlookTaskResolver_FormClosed(object sender, FormClosedEventArgs e)
		{
			ProjectManagerSettings.Settings.SetPoint("FormOutlookTaskResolverLocation", this.Location);
			ProjectManagerSettings.Settings.SetSize("FormOutlookTaskResolverSize", this.Size);
		}

		private void loadMilestones()
		{
			// The finally block ensures EndUpdate always runs, so redrawing resumes even if
			// reading projects or milestones throws.
			listViewMilestones.BeginUpdate();
			try
			{
				listViewMilestones.Items.Clear();
				List<Project> projects = _manager.GetProjectList();
				foreach (Project project in projects)
				{
					// Milestones are grouped by project in GetProjectList order and sorted by due
					// date within each project.
					List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());
					foreach (Milestone milestone in milestones)
					{
						ListViewItem item = listViewMilestones.Items.Add(milestone.Name);
						item.SubItems.Add(project.ProjectName);
						// The click handler reads this Tag back to find the target milestone.
						item.Tag = milestone;
					}
				}
			}
			finally
			{
				listViewMilestones.EndUpdate();
			}
		}

		private void loadTaskList()
		{
			listViewTasks.BeginUpdate();
			try
			{
				listViewTasks.Items.Clear();
				foreach (TaskItem task in _unresolvedTasks)
				{
					// Only tasks whose ignore property is exactly "true" are hidden. A missing
					// property or any other value leaves the task listed.
					UserProperty prop = task.UserProperties["PMNETIGNORE"];
					if (null != prop)
					{
						string ignore = prop.Value as string;
						if (ignore == "true")
							continue;
					}
					ListViewItem item = listViewTasks.Items.Add(task.Subject);
					// The Completed column shows the boolean's ToString text, such as "True" or
					// "False".
					item.SubItems.Add(task.DueDate.ToShortDateString());
					item.SubItems.Add(task.Complete.ToString());
					// The click handler reads this Tag back to find the Outlook task to update.
					item.Tag = task;
				}
			}
			finally
			{
				listViewTasks.EndUpdate();
			}
		}

		private void buttonAddToProject_Click(object sender, EventArgs e)
		{
			// This uses the same condition as validateSelection. When the ignore box is checked,
			// it takes precedence over any milestone selection.
			if (listViewTasks.SelectedItems.Count > 0 && (listViewMilestones.SelectedItems.Count > 0 || checkBoxIgnoreTasks.Checked))
			{
				// Every selected task gets the same treatment: it is either ignored or attached to
				// the single chosen milestone.
				foreach (ListViewItem item in listViewTasks.SelectedItems)
				{
					TaskItem task = item.Tag as TaskItem;
					if (null != task)
					{
						if (checkBoxIgnoreTasks.Checked)
						{
							UserProperty prop = task.UserProperties.Add("PMNETIGNORE", OlUserPropertyType.olKeyword, null, null);
							prop.Value = "true";
							task.Save();
							// The task is removed from the backing list before loadTaskList runs,
							// so the reload drops it. Removal happens on _unresolvedTasks, not on
							// the SelectedItems collection being iterated.
							_unresolvedTasks.Remove(task);
						}
						else
						{
							// MultiSelect is off for the milestone list, so index 0 is the only
							// selected milestone.
							ListViewItem sitem = listViewMilestones.SelectedItems[0];
							Milestone milestone = sitem.Tag as Milestone;
							if (milestone != null)
							{
								// SetCompleted is called only when the Outlook state differs from
								// the new task's default, and it is passed the logged-in user.
								Task pmtask = milestone.NewTask(this._manager.LoggedInUser);
								pmtask.TaskName = task.Subject;
								if (task.Complete != pmtask.Completed)
								{
									pmtask.SetCompleted(task.Complete, this._manager.LoggedInUser);
								}
								// Due dates in year 4100 or later are not copied. The project task
								// gets a due date ten years from now instead; otherwise only the
								// date part is kept.
								if (task.DueDate.Year >= 4100)
									pmtask.Due = DateTime.Now.AddYears(10);
								else
									pmtask.Due = task.DueDate.Date;
								// A completion date is copied only for completed tasks, and only
								// its date part is kept.
								if(pmtask.Completed)
									pmtask.CompletedOn = task.DateCompleted.Date;
								milestone.AddTask(pmtask);
								// These two properties store the new project task's id and the
								// manager's id on the Outlook task, which links it to the task
								// just created.
								UserProperty prop = task.UserProperties.Add("PMNETID", OlUserPropertyType.olKeyword, null, null);
								// For example, a project task with Id 42 stores the string "42" in
								// PMNETID.
								prop.Value = pmtask.Id.ToString();
								UserProperty dbprop = task.UserProperties.Add("PMNETDBID", OlUserPropertyType.olKeyword, null, null);
								dbprop.Value = this._manager.Id.ToString();
								// If the task already carries an ignore flag, it is reset to
								// "false" so the "true" check in loadTaskList no longer skips it.
								UserProperty ignoreProp = task.UserProperties["PMNETIGNORE"];
								if (null != ignoreProp)
								{
									ignoreProp.Value = "false";
								}
								task.Save();
								// If the milestone Tag is not a Milestone, this line is skipped.
								// The task then stays in the unresolved list and reappears after
								// the reload.
								_unresolvedTasks.Remove(task);
							}
						}
					}
				}
				// Unchecking the box raises CheckedChanged, which restores the default message and
				// button text. Clearing the milestone selection leaves the button disabled until a
				// new choice is made.
				loadTaskList();
				checkBoxIgnoreTasks.Checked = false;
				listViewMilestones.SelectedItems.Clear();
				validateSelection();
			}
		}

		private void validateSelection()
		{
			// For example, two tasks selected, no milestone selected and the box unchecked
			// disables the button. Checking the box or picking a milestone enables it.
			if (listViewTasks.SelectedItems.Count > 0 && (listViewMilestones.SelectedItems.Count > 0 || checkBoxIgnoreTasks.Checked))
			{
				buttonAddToProject.Enabled = true;
			}
			else
			{
				buttonAddToProject.Enabled = false;
			}
		}
		private void listViewTasks_SelectedIndexChanged(object sender, EventArgs e)
		{
			validateSelection();
		}

		private void listViewMilestones_SelectedIndexChanged(object sender, EventArgs e)
		{
			validateSelection();
		}

		private void checkBoxIgnoreTasks_CheckedChanged(object sender, EventArgs e)
		{
			// Checking or unchecking the box changes the enabling condition, so the button state
			// is refreshed before the text changes.
			validateSelection();
			StringBuilder builder = new StringBuilder();
			if (checkBoxIgnoreTasks.Checked)
			{
				builder.AppendLine("You have chosen to Ignore these Tasks for all future Imports.");
				builder.AppendLine("These Tasks will no longer be available for import into Project");
				builder.AppendLine("Manager .NET.  If you want to import these Tasks in the future, ");
				builder.AppendLine("deselect the option (step 3) and do not add the Tasks to a Milestone.");
				// The button label switches so the click clearly means flagging the tasks rather
				// than adding them.
				buttonAddToProject.Text = "Ignore Tasks";
			}
			else
			{
				builder.AppendLine("After selecting the Tasks and choosing the Milestone, click");
				builder.AppendLine("the \"Add to Project Manager\" button to add those Tasks to");
				builder.AppendLine("the selected Milestone.  Continue the process until all Tasks");
				builder.AppendLine("are resolved.");
				buttonAddToProject.Text = "Add to Project Manager";
			}
			// The label is replaced in full on every change. AppendLine ends each sentence with a
			// line break, which matches the layout of the designer text.
			labelMessage.Text = builder.ToString();
		}
	}
}
