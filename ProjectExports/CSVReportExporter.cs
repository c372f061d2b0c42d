/*
 * Turns a list of IReportable items into CSV text and writes it to a file the user picks.
 * Export(manager, target, data) checks its inputs and shows a save dialog that starts in the
 * folder set through DefaultPath. It then builds a header row from the titles of the first item's
 * ReportData and one quoted row per item. The text goes to a FileExportTarget for the chosen file,
 * and the user is offered the chance to open it. The target argument is not read; after each
 * export that writes a file, the Target property holds that file target.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;

namespace ProjectExports
{
    /// <summary>
    /// CSVReportExporter can be used for exporting report result data to a csv file for analysis
    /// in an external tool.
    /// </summary>
    public class CSVReportExporter : ProjectLib.IProjectExporter
    {
        //* Private Members
        //***********************************************************
        private string _defaultPath = string.Empty;
        private ProjectLib.ProjectManager _manager = null;
        private ProjectLib.IExportTarget _target = null;

        private string _reportName;
        /// <summary>
        /// Holds the items of the most recent Export call; each call replaces it.
        /// </summary>
        private List<ProjectLib.IReportable> _list = null;
        private string _property;
        private Type _type;

        //* Public Properties
        //***********************************************************
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }
        public string Name
        {
            get
            {
                return "CSV Report Exporter";
            }
        }
        public ProjectLib.ProjectManager ProjectManager
        {
            get { return _manager; }
            set { _manager = value; }
        }
        public ProjectLib.IExportTarget Target
        {
            get { return _target; }
            set { _target = value; }
        }
        public bool Licensed
        {
            get { return true; }
        }
        public bool Displayed
        {
            get { return false; }
        }
        public string Property
        {
            set { _property = value; }
        }
        public Type PropertyType
        {
            set { _type = value; }
        }

        public string DefaultPath
        {
            set { _defaultPath = value; }
        }

        //* Public Member Functions
        //***********************************************************
        public object Export(ProjectLib.ProjectManager manager, ProjectLib.IExportTarget target, object data)
        {
            // The manager is stored before the null check, so a call with null clears
            // ProjectManager and then throws.
            _manager = manager;

            if (null == manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            // Only a List<IReportable> is accepted; null data or any other collection type throws,
            // including a List of a type derived from IReportable.
            if (data is List<ProjectLib.IReportable>)
            {
                _list = data as List<ProjectLib.IReportable>;
            }
            else
            {
                throw new Exception("Expects List of IReportable types.");
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "Export Report Results";
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "*.csv";
            saveFile.Filter = "CSV|*.csv";
            saveFile.FileName = "";
            saveFile.RestoreDirectory = true;
            saveFile.InitialDirectory = _defaultPath;

            // Cancelling the dialog writes nothing, and the method still returns this.
            if (DialogResult.OK == saveFile.ShowDialog())
            {
                StringBuilder resultString = new StringBuilder();

                // An empty list also writes no file and shows no prompt.
                if (_list.Count > 0)
                {
                    // Column titles come from the first item alone, so rows line up with the
                    // header only when every item returns its ReportData in the same order and
                    // count.
                    IReportable first = _list[0];
                    List<ReportData> dataItems = first.ReportData();
                    foreach (ReportData i in dataItems)
                    {
                        // Each entry is compared with the final element to decide whether a comma
                        // follows, so titles A, B, C produce A,B,C with no trailing comma.
                        if (i == dataItems[dataItems.Count - 1])
                            resultString.AppendFormat("{0}", i.Title);
                        else
                            resultString.AppendFormat("{0},", i.Title);
                    }
                    // Rows end with a bare line feed rather than Environment.NewLine.
                    resultString.AppendFormat("\n");

                    foreach (IReportable item in _list)
                    {
                        dataItems = item.ReportData();
                        foreach (ReportData i in dataItems)
                        {
                            // Quotes inside the quoted field are doubled, so the field holds them.
                            string field = (i.Data ?? "").Replace("\"", "\"\"");
                            // Every data field is wrapped in quotes, and null Data gives an empty
                            // quoted field; e.g. the value He said "hi" is written as "He said
                            // ""hi""".
                            if (i == dataItems[dataItems.Count - 1])
                                resultString.AppendFormat("\"{0}\"", field);
                            else
                                resultString.AppendFormat("\"{0}\",", field);
                        }
                        resultString.AppendFormat("\n");
                    }

                    // The file target is created here and stored in _target, so Target afterwards
                    // points at the last written file.
                    FileExportTarget fileTarget = new FileExportTarget();
                    fileTarget.FileName = saveFile.FileName;
                    _target = fileTarget;

                    if (null != _target)
                        _target.ReceiveExport(resultString.ToString());

                    // The user is asked whether to open the written file; answering Yes passes its
                    // name to FileExportTarget.Open.
                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        FileExportTarget.Open(fileTarget.FileName);
                    }
                }
            }
            // Returns the exporter itself in every case, not the CSV text.
            return this;
        }

        /// <summary>
        /// The parameterless overload returns null without exporting; this exporter writes only
        /// through the three-argument Export.
        /// </summary>
        public object Export()
        {
            return null;
        }

    }//end class
}
