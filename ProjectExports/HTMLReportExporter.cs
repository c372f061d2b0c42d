using System;
using System.Collections;
using System.Collections.Generic;
using ProjectLib;
using ProjectSources;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

namespace ProjectExports
{
    /// <summary>
    /// Exporter that generates HTML report.
    /// </summary>
    public class HTMLReportExporter : IProjectExporter
    {
        // Report Name entered by user...
        string _reportName;
        List<IReportable> _list;            // list of reported items...
        string _property;                   // grouping property
        Type _type;                         // type of grouping property
        private string _defaultPath = string.Empty;

        /// <summary>
        /// Report Name.
        /// </summary>
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        #region IProjectExporter Members

        private ProjectManager _manager;
        private IExportTarget  _target;

		/**
		 * <summary>Return name of exporter.</summary>
		 * <returns>String</returns>
		 * <value>Read-only property</value>
		 */
		public string Name
		{
            get
            {
                return "HTML Report Exporter";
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
				// Not shown on the print menu; it is driven through Export(manager, target, data)
				// with report data.
				return false; 
			}
		}

		/**
		 * <summary>Indicates sort preference for export.</summary>
		 */
		public string Property
		{
			set
			{
                _property = value;
			}
		}

		/**
		 * <summary>Indicates current property data type being exported.</summary>
		 */
		public Type PropertyType
		{
			set
			{
                _type = value;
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
            _manager = manager;

            if (manager == null)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }
            // data must be exactly a List<IReportable>; any other collection type causes an
            // exception.
            if (data is List<IReportable>)
            {
                _list = data as List<IReportable>;
            }
            else
            {
                throw new Exception("Expects List of IReportable types.");
            }

            // create file dialog
            SaveFileDialog dialog = new SaveFileDialog();

            // set up SaveFileDialog parameters
            dialog.Title = "Export Report Results";
            dialog.AddExtension = true;
            dialog.DefaultExt = "*.html";
            dialog.Filter = "HTML|*.html";
            dialog.FileName = "";
            dialog.RestoreDirectory = true;
            dialog.InitialDirectory = _defaultPath;

            // if user has selected some file for saving, go ahead...
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // get driver grouping property...
                ProjectHelper helper = new ProjectHelper(_manager);

                StringBuilder buf;
                // A null or empty property gives an ungrouped list.
                if (_property != null && _property.Length > 0)
                {
                    // "tags" in any letter case groups by label instead of by a named property.
                    if (_property.ToLower() == "tags")
                    {
                        SortedList<string, List<IReportable>> lstLabelGroups = helper.BuildLabelGroupList(_list);
                        buf = helper.GetHTMLForGroupByList(lstLabelGroups, _reportName);
                    }
                    else
                    {
                        // The property type set through PropertyType is passed along for grouping;
                        // it stays null if never set.
                        SortedList<string, List<IReportable>> lstGroup = helper.BuildGroupByList(_list, _property, _type);
                        buf = helper.GetHTMLForGroupByList(lstGroup, _reportName);
                    }
                }
                else
                {
                    buf = helper.getHTMLForSimpleList(_list, _reportName);
                }

                FileExportTarget fileTarget = new FileExportTarget();
                fileTarget.FileName = dialog.FileName;
                // The target parameter is overwritten by the file target, so a target passed in is
                // never used.
                _target = fileTarget;

                if (null != _target)
                    _target.ReceiveExport(buf.ToString());

                // show results if desired...
                if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FileExportTarget.Open(fileTarget.FileName);
                }
            }
            // Cancelling the save dialog still returns the exporter, with nothing written.
            return this;
        }

		/**
		 * <summary>Perform corrdinate export.</summary>
		 * <returns>Result of export.</returns>
		 */
		public object Export()
		{
            // This exporter only works through the three-argument Export; this overload does
            // nothing.
            return null;
        }

        #endregion

    }
}
