using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectLib
{
    /// <summary>
    /// Lets the user choose what an import copies from another project file: which projects, and
    /// whether its roles, users and labels come along.
    /// </summary>
    public partial class FormProjectImportSelect : Form
    {
        public FormProjectImportSelect()
        {
            InitializeComponent();
            TSGlobalize.Localizer.Instance.TranslateControls(this);
        }

        private ProjectManager _manager;
        /// <summary>
        /// The manager loaded from the file being imported.
        /// </summary>
        public ProjectManager Manager
        {
            set { _manager = value; }
            get { return _manager; }
        }

        private List<Project> _selectedProjects = new List<Project>();
        public List<Project> SelectedProjects
        {
            get { return _selectedProjects; }
        }

        public bool Projects
        {
            get { return checkBoxProjects.Checked; }
        }

        public bool Roles
        {
            get { return checkBoxRoles.Checked; }
        }

        public bool Users
        {
            get { return checkBoxUsers.Checked; }
        }

        public bool Labels
        {
            get { return checkBoxLabels.Checked; }
        }

        /// <summary>
        /// Fills the list with the file's projects, all selected.
        /// </summary>
        private void FormProjectImportSelect_Load(object sender, EventArgs e)
        {
            if (null != _manager)
            {
                listBoxProjects.Items.Clear();
                foreach (Project p in _manager.GetProjectList())
                {
                    listBoxProjects.Items.Add(p);
                    listBoxProjects.SelectedItems.Add(p);
                }
            }
            validateSelection();
        }

        private void listBoxProjects_SelectedValueChanged(object sender, EventArgs e)
        {
            validateSelection();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            validateSelection();
        }

        /// <summary>
        /// The project list is used only while Projects is checked; OK needs something to import.
        /// </summary>
        private void validateSelection()
        {
            _selectedProjects.Clear();
            listBoxProjects.Enabled = checkBoxProjects.Checked;
            if (checkBoxProjects.Checked)
            {
                foreach (object o in listBoxProjects.SelectedItems)
                    _selectedProjects.Add(o as Project);
            }
            buttonOK.Enabled = _selectedProjects.Count > 0 || checkBoxRoles.Checked || checkBoxUsers.Checked || checkBoxLabels.Checked;
        }
    }
}
