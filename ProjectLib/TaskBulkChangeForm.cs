/*
 * Collects the choices for a bulk task edit. Each property has a "Change" check box and a value
 * control, and any edit to a value control ticks its check box. The caller must set Manager before
 * showing the form, because that fills the owner, milestone and tag lists. After the dialog
 * closes, the caller reads each Change flag to decide which of the matching value properties to
 * apply. The window position and size are restored on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectLib
{
	public partial class TaskBulkChangeForm : Form
	{
        /// <summary>
        /// Stays null until the Manager setter runs; refreshUI does nothing while it is null.
        /// </summary>
        private ProjectManager _manager;

		public TaskBulkChangeForm()
		{
			InitializeComponent();
		}

        public bool ChangeDueDate
        {
            get { return checkBoxChangeDueDate.Checked; }
        }

        public bool ChangeRating
        {
            get { return checkBoxChangeRating.Checked; }
        }

        public bool ChangeCompleted
        {
            get { return checkBoxChangeCompleted.Checked; }
        }

        public bool ChangeOwner
        {
            get { return checkBoxChangeOwner.Checked; }
        }

        public bool ChangeMilestone
        {
            get { return checkBoxChangeMilestone.Checked; }
        }

        public bool ChangeLabels
        {
            get { return checkBoxChangeLabels.Checked; }
        }

        public bool RemoveLabels
        {
            get { return checkBoxRemoveLabels.Checked; }
        }

        public DateTime DueDate
        {
            // Only the date part is returned, so any time of day held by the picker is dropped.
            get { return this.dateTimePickerDueDate.Value.Date; }
        }

        public int Rating
        {
            get { return (int)this.numericUpDownRating.Value; }
        }

        public bool Completed
        {
            // Index 0 ("Still to Do") maps to false, and any other index maps to true. This
            // includes -1, which the combo box only has if Manager was never set.
            get
            {
                if (comboBoxCompleted.SelectedIndex == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public User User
        {
            // Returns null when nothing is selected.
            get { return this.comboBoxOwner.SelectedItem as User; }
        }

        public Milestone Milestone
        {
            get { return this.comboBoxMilestone.SelectedItem as Milestone; }
        }

        public ProjectManager Manager
        {
            set 
            {
                // Assigning the manager rebuilds all list contents from it, so set it once before
                // ShowDialog.
                _manager = value;
                refreshUI();
            }
        }

        private void refreshUI()
        {
            // Check for no manager just in case.
            if (null != _manager)
            {
                refreshLabels();
                refreshOwners();
                refreshMilestones(); 

                // Setting the index raises SelectedIndexChanged, which ticks
                // checkBoxChangeCompleted. The next line clears that tick so the dialog opens with
                // Completed not marked for change.
                comboBoxCompleted.SelectedIndex = 0;
                checkBoxChangeCompleted.Checked = false;
            }
        }

        private void refreshMilestones()
        {
            comboBoxMilestone.Items.Clear();

            List<Milestone> milestones = new List<Milestone>();

            List<Project> projects = _manager.GetProjectList();
            foreach (Project project in projects)
            {
                // Milestones are sorted by due date within each project and then joined in project
                // order, so the combined list is not sorted across projects.
                List<Milestone> projmilestones = project.GetMilestoneList(new GenericMilestoneComparerDue());
                milestones.AddRange(projmilestones);
            }

            foreach (Milestone milestone in milestones)
            {
                // Archived milestones are left out, so they cannot be chosen as a bulk target.
                if (!milestone.Archived)
                    comboBoxMilestone.Items.Add(milestone);
            }
        }

        private void refreshOwners()
        {
            comboBoxOwner.Items.Clear();

            // The manager's default user is always the first entry, placed ahead of the
            // name-sorted users.
            comboBoxOwner.Items.Add(_manager.DefaultUser);

            List<User> users = _manager.GetUserList();
            users.Sort(new GenericUserComparerName());

            foreach (User user in users)
            {
                comboBoxOwner.Items.Add(user);
            }
        }

        private void refreshLabels()
        {
            listBoxLabels.Items.Clear();

            List<Label> labels = _manager.GetLabelList();
            labels.Sort(new GenericLabelNameComparer());

            foreach (Label label in labels)
            {
                listBoxLabels.Items.Add(label);
            }
        }

        public List<Label> Labels
        {
            get
            {
                // A new list is built on each read. It is empty when no tag is selected.
                List<Label> labels = new List<Label>();

                foreach (Label label in listBoxLabels.SelectedItems)
                {
                    labels.Add(label);
                }

                return labels;
            }
        }

        public bool ChangeKey
        {
            get { return checkBoxChangeKey.Checked; }
        }

        public string Key
        {
            // The raw text is returned unchanged and may be empty; ChangeKey says whether it
            // should be applied.
            get { return textBoxKey.Text; }
        }


        private void dateTimePickerDueDate_ValueChanged(object sender, EventArgs e)
        {
            // The guard only skips setting a box that is already ticked, so the result matches the
            // unconditional handlers below.
            if (!checkBoxChangeDueDate.Checked)
                checkBoxChangeDueDate.Checked = true;

        }

        private void numericUpDownRating_ValueChanged(object sender, EventArgs e)
        {
            checkBoxChangeRating.Checked = true;
        }

        private void buttonClearLabel_Click(object sender, EventArgs e)
        {
            listBoxLabels.SelectedItems.Clear();
        }

        private void checkBoxCompleted_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxChangeCompleted.Checked = true;

        }

        private void comboBoxOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBoxChangeOwner.Checked = true;
        }

        private void comboBoxMilestone_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBoxChangeMilestone.Checked = true;
        }

        private void listBoxLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBoxChangeLabels.Checked = true;
        }

        private void checkBoxRemoveLabels_CheckedChanged(object sender, EventArgs e)
        {
            // Removal is applied through the tag change, so ticking removal also marks the tags
            // for change.
            checkBoxChangeLabels.Checked = true;
        }

        private void textBoxKey_TextChanged(object sender, EventArgs e)
        {
            checkBoxChangeKey.Checked = true;
        }

        private void comboBoxCompleted_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBoxChangeCompleted.Checked = true;

        }

        private void TaskBulkChangeForm_Load(object sender, EventArgs e)
        {
            // Restore the window location from the previous invocation.
            this.Location = ProjectSettings.ProjectManagerSettings.Settings.GetPoint("TaskBulkChangeFormLocation", new Point(50, 50));
            // The designer size is used when no size has been saved yet.
            this.Size = ProjectSettings.ProjectManagerSettings.Settings.GetSize("TaskBulkChangeFormSize", this.Size);
        }

        private void TaskBulkChangeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save the window location for the next invocation.
            ProjectSettings.ProjectManagerSettings.Settings.SetPoint("TaskBulkChangeFormLocation", this.Location);
            // Saving here lets the next open of this form restore the same position and size in
            // its Load handler.
            ProjectSettings.ProjectManagerSettings.Settings.SetSize("TaskBulkChangeFormSize", this.Size);
        }
	}
}
