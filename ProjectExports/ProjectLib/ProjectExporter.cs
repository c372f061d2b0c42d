using System;
using System.Windows.Forms;
using System.IO;

namespace ProjectLib
{
    /// <summary>
    /// Project Exporter instance that enables flat file exporting.
    /// </summary>
    public class ProjectExporter : IProjectExporter
    {
        #region Private Variables

        private ProjectManager _manager;
        private IExportTarget _target;
        #endregion

        #region Constructors

        public ProjectExporter()
        {
        }

        #endregion

        #region IProjectExporter Members

		/**
		 * <summary>Return name of exporter.</summary>
		 * <returns>String</returns>
		 * <value>Read-only property</value>
		 */
		public string Name
		{
            get
            {
                return "Project";
            }
		}

		/**
		 * <summary>Return whether exporter is licensed for use.</summary>
		 * <returns>Boolean</returns>
		 * <value>Read-only property</value>
		 */
		public bool Licensed
		{
			get
			{
				return true;
			}
		}

		/**
		 * <summary>Flag indicating whether addin should be displayed on print menu.</summary>
		 * <returns>Boolean</returns>
		 * <value>Read-only property</value>
		 */
		public bool Displayed
		{
			get
			{
				return true;
			}
		}

		/**
		 * <summary>Get/set the ProjectManager instance for the project being exported.</summary>
		 * <value>ProjectManager</value>
		 */
		public ProjectManager ProjectManager
		{
            get
            {
                return _manager;
            }
            set
            {
                _manager = value;
            }
        }

		/**
		 * <summary>Get/set the IExportTarget to that contains the output of exporter.</summary>
		 * <value>IExportTarget</value>
		 */
		public IExportTarget Target
		{
            get 
            {
                return _target;
            }
            set 
            {
                _target = value;
            }
		}

        public string DefaultPath
        {
            set { _defaultPath = value; }
        }

		/**
		 * <summary>Perform export.</summary>
		 * <param name="manager">ProjectManager instance for project being exported.</param>
		 * <param name="target">IExportTarget type to USE as target.</param>
		 * <param name="data">Export data transferred to target.</param>
		 * <returns>Result of export.</returns>
		 */
		public object Export(ProjectManager manager, IExportTarget target, object data)
		{
            // The projects and manager are wrapped together because the target needs both to
            // rebuild a reduced manager.
            ProjectExportObject eo = new ProjectExportObject();

            FormProjectSelect form = new FormProjectSelect();
            form.Manager = manager;

            if (form.ShowDialog() == DialogResult.OK)
            {
                // Copied to an array so the export object holds a fixed selection.
                Project[] projects = form.SelectedProjects.ToArray();

                eo.Manager = manager;
                eo.Projects = projects;

                if (null != target)
                {
                    target.ReceiveExport(eo);
                }
            }
            // Always returns null, so callers cannot tell a saved export from a cancelled one.
            return null;
        }

        /// <summary>
        /// Performs Export for Flat File...
        /// </summary>
        /// <returns>Returns "this," or the Exporte iself.</returns>
		public object Export()
		{
            // make sure we have a valid Project Manager object...
            if (_manager == null)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            // create file dialog
            SaveFileDialog dialog = new SaveFileDialog();

            // set up SaveFileDialog parameters
            dialog.Title = "Export Project File";
            dialog.AddExtension = true;
            // Filter accepts .pmd and .dat; .pmd is added when the user gives no extension.
            dialog.DefaultExt = "*.pmd";
            dialog.Filter = "Project Manager|*.pmd;*.dat";
            dialog.FileName = "";
            dialog.RestoreDirectory = true;
            dialog.InitialDirectory = _defaultPath;

            // if user has selected some file for saving, go ahead...
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // set up export configuration and call export routine...
                ProjectExportTarget target = new ProjectExportTarget();
                target.FileName = dialog.FileName;

                this.ProjectManager = _manager;
                this.Target = target;

                this.Export(_manager, _target, null);
            }

            // No offer to open the file is made here, unlike the XML and RSS exporters.
            return this;
        }

        #endregion

        private string _defaultPath = string.Empty;

    }
}
