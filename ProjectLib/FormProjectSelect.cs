using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectLib
{
    /// <summary>
    /// Lets the user choose the projects an export or a report takes.
    /// </summary>
    public partial class FormProjectSelect : Form
    {
        public FormProjectSelect()
        {
            InitializeComponent();
            TSGlobalize.Localizer.Instance.TranslateControls(this);
        }

        private ProjectManager _manager;
        public ProjectManager Manager
        {
            set { _manager = value; }
            get { return _manager; }
        }

        private List<Project> _selectedProjects = new List<Project>();
        /// <summary>
        /// The one list kept by the dialog, refilled in list-box order as the selection changes.
        /// </summary>
        public List<Project> SelectedProjects
        {
            get { return _selectedProjects; }
        }

        /// <summary>
        /// Restores the saved position and size, fills the list with the manager's projects and
        /// selects the current project.
        /// </summary>
        private void FormProjectSelect_Load(object sender, EventArgs e)
        {
            Location = ProjectSettings.ProjectManagerSettings.Settings.GetPoint("FormProjectSelectLocation", new Point(50, 50));
            Size = ProjectSettings.ProjectManagerSettings.Settings.GetSize("FormProjectSelectSize", Size);

            if (null != _manager)
            {
                listBoxProjects.Items.Clear();
                foreach (Project p in _manager.GetProjectList())
                    listBoxProjects.Items.Add(p);
                if (_manager.CurrentProject != null && listBoxProjects.Items.Contains(_manager.CurrentProject))
                    listBoxProjects.SelectedItems.Add(_manager.CurrentProject);
            }
            validateSelection();
        }

        private void FormProjectSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProjectSettings.ProjectManagerSettings.Settings.SetPoint("FormProjectSelectLocation", Location);
            ProjectSettings.ProjectManagerSettings.Settings.SetSize("FormProjectSelectSize", Size);
        }

        private void listBoxProjects_SelectedValueChanged(object sender, EventArgs e)
        {
            validateSelection();
        }

        /// <summary>
        /// OK is enabled only while at least one project is selected.
        /// </summary>
        private void validateSelection()
        {
            _selectedProjects.Clear();
            foreach (object o in listBoxProjects.SelectedItems)
                _selectedProjects.Add(o as Project);
            buttonOK.Enabled = _selectedProjects.Count > 0;
        }
    }
}
