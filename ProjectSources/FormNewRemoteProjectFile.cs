using System;
using System.Windows.Forms;
using TSGlobalize;

namespace ProjectSources
{
    /// <summary>
    /// Asks for the file name and the project name of a new project file on a project server.
    /// </summary>
    public partial class FormNewRemoteProjectFile : Form
    {
        public FormNewRemoteProjectFile()
        {
            InitializeComponent();

            Localizer.Instance.TranslateControls(this);
        }

        public string FileName
        {
            get { return textBoxFileName.Text; }
        }

        public string ProjectName
        {
            get { return textBoxProjectName.Text; }
        }
    }
}
