/*
 * Builds an HTML cost report for projects chosen in a dialog, then shows it in a browser control
 * on the report surface or saves it to a file. For each project, getReportHTML writes a table with
 * the project's calculated cost. Each non-archived milestone gets a section listing its tasks with
 * time and cost, followed by a milestone subtotal, and a grand total closes the table. Report and
 * Export each call getReportHTML, so each shows the project dialog again. Print uses the browser
 * made by the latest Report, so Report must run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using ProjectLib;
using System.Windows.Forms;
using ProjectQueries;
using ProjectControls;
using ProjectExports;
using SelroVik;
// Mono has no engine for the WebBrowser control; the stand-in shows the report's rows as text.
using WebBrowser = WebBrowserStandIn.WebBrowser;

namespace ProjectBasicReports
{
    /// <summary>
    /// Keeps no query results; each Report or Export rebuilds the HTML from the manager's current
    /// data.
    /// </summary>
    class ProjectActualTaskCostReport : BaseProjectReport<ProjectLib.Task>, IProjectReport
    {
        #region Members

        private List<ITaskExporter> _exporters;
        private ReportRenderType _renderType = ReportRenderType.TabRender;
        /// <summary>
        /// Browser made by the latest successful Report; Print uses it, and the next Report
        /// disposes it.
        /// </summary>
        private WebBrowser _browser = null;
        private ReportSurfaceControl _rsurface = null;
        #endregion
        #region Constructors
        #endregion
        #region IProjectReport Members

        public string ReportName
        {
            get
            {
                return "Project Actual Cost";
            }
        }


        public string ReportGroup
        {
            get
            {
                return "Project Cost Reports";
            }
        }

        public bool Licensed
        {
            get
            {
                return true;
            }
        }

        public ReportRenderType RenderType
        {
            get
            {
                return _renderType;
            }
            set
            {
                _renderType = value;
            }
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or no project is chosen, which Report and
        /// Export both treat as nothing to do. Otherwise each chosen project gets its own outer
        /// table, in the order SelectedProjects lists them.
        /// </summary>
        private string getReportHTML()
        {
            FormProjectSelect fs = new FormProjectSelect();
            fs.Manager = _manager;
            DialogResult result = fs.ShowDialog();
            // The chosen projects stay readable once the form is disposed.
            fs.Dispose();
            if (result == DialogResult.Cancel ||
                fs.SelectedProjects.Count == 0)
                return null;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html>");
            sb.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");

            foreach (Project p in fs.SelectedProjects)
            {
                // Per-project totals are reset for each project, so each Grand Total row covers
                // one project only.
                TimeSpan total_time = new TimeSpan();
                // The grand total is the sum of the milestone subtotals added below.
                decimal total_task_cost_all_milestones = 0;
                sb.AppendLine("<table border='1px' width='100%'>");

                // The placeholders are out of order in the template: {1} is the report name and
                // {0} the encoded project name. A project named Alpha gives "Project Actual Cost
                // Report, Alpha".
                sb.AppendLine(string.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>{1} Report, {0}</td></tr>",
                                WebUtility.HtmlEncode(p.ProjectName), ReportName));
                // The N format follows the current culture; for example, 1234.5 shows as 1,234.50
                // under en-US.
                sb.AppendLine(string.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>Project Cost: {0}</td></tr>",
                                _manager.GetProjectCalculatedCost(p).ToString("N"))); 



                // Milestones are in the due comparer's order; archived ones get no section and add
                // nothing to the grand total.
                List<Milestone> milestones = p.GetMilestoneList(new GenericMilestoneComparerDue());
                foreach (Milestone milestone in milestones)
                {
                    if (milestone.Archived)
                    {
                        continue;
                    }

                    sb.AppendLine("<tr style=\"background-color: #7799BB\">");
                    sb.AppendLine("<td colspan=3>");
                    sb.AppendLine(string.Format("Milestone: {0}", WebUtility.HtmlEncode(milestone.Name)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");

                    sb.AppendLine("<tr><td colspan=3>");
                    // Each milestone's rows sit in a nested borderless table that spans the three
                    // outer columns.
                    sb.AppendLine("<table cellpadding=0 cellspacing=0 border=0 width='100%'>");

                    sb.AppendLine("<tr style=\"background-color: #D3D3D3;font-size: 10pt\">");
                    sb.AppendLine("<td width='70%'>");
                    sb.AppendLine("Task");
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td width='15%'>");
                    sb.AppendLine("Time");
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td>");
                    sb.AppendLine("Cost");
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");

                    TimeSpan total_list_time = new TimeSpan();
                    decimal total_task_cost = 0;
                    // Tasks are in the rating comparer's order, and every listed task gets a row,
                    // including those that have a parent.
                    List<Task> tasks = milestone.GetEntireTaskList(new GenericTaskComparerRating());
                    foreach (Task task in tasks)
                    {
                        // The time subtotal adds each task's clock duration, whether or not its
                        // row shows estimated time and whether or not it has a parent, so it can
                        // differ from the sum of the Time column.
                        total_list_time = total_list_time.Add(task.GetClockDuration());

                        decimal cost = 0;
                        // Tasks with OverrideCalculatedCost take the estimated cost, the rest the
                        // calculated cost; the same flag chooses the time and cost text of the row
                        // below.
                        if (task.OverrideCalculatedCost)
                        {
                            cost = _manager.GetTaskEstimatedCost(task);
                        }
                        else
                        {
                            cost = _manager.GetTaskCalculatedCost(task);
                        }

                        // A parent's cost already holds its subtasks', so only top-level tasks
                        // add to the subtotal.
                        if (null == task.ParentTask)
                            total_task_cost += cost;

                        sb.AppendLine("<tr>");
                        // Zero-cost rows are drawn in grey in all three cells.
                        if (cost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");
                        sb.AppendLine(string.Format("{0}", WebUtility.HtmlEncode(task.TaskName)));
                        sb.AppendLine("</td>");
                        if (cost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");

                        if (task.OverrideCalculatedCost)
                            sb.AppendLine(string.Format("{0}", task.GetEstimatedTimeString()));
                        else
                            sb.AppendLine(string.Format("{0}", task.GetClockDurationString()));
                        sb.AppendLine("</td>");
                        if (cost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");

                        if (task.OverrideCalculatedCost)
                            sb.AppendLine(string.Format("{0}", _manager.GetTaskEstimatedCost(task).ToString("N")));
                        else
                            sb.AppendLine(string.Format("{0}", _manager.GetTaskCalculatedCost(task).ToString("N")));
                        sb.AppendLine("</td>");
                        sb.AppendLine("</tr>");
                        
                    }

                    sb.AppendLine("<tr style=\"background-color: #D3D3D3;font-size:10pt\">");
                    sb.AppendLine("<td>");
                    sb.AppendLine("Subtotal");
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td>");
                    // Prints Days:Hours:Minutes:Seconds without padding: 1 day, 2 hours, 5 minutes
                    // and 9 seconds prints 1:2:5:9. Hours stay below 24 because whole days go to
                    // the first field.
                    sb.AppendLine(string.Format("{0}:{1}:{2}:{3}",
                                                total_list_time.Days,
                                                total_list_time.Hours,
                                                total_list_time.Minutes,
                                                total_list_time.Seconds));
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td>");
                    sb.AppendLine(string.Format("{0}", total_task_cost.ToString("N")));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                    sb.AppendLine("</table>");
                    sb.AppendLine("</td></tr>");
                    // Milestone subtotals add up to the project's Grand Total row, in both time
                    // and cost.
                    total_task_cost_all_milestones += total_task_cost;
                    total_time += total_list_time;
                }
               
                sb.AppendLine("<tr style=\"background-color: #FFFF66;font-size:12pt\">");
                sb.AppendLine("<td width='70%'>");
                sb.AppendLine("Grand Total");
                sb.AppendLine("</td>");
                sb.AppendLine("<td width='15%'>");
                sb.AppendLine(string.Format("{0}:{1}:{2}:{3}",
                                            total_time.Days,
                                            total_time.Hours,
                                            total_time.Minutes,
                                            total_time.Seconds));
                sb.AppendLine("</td>");
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("{0}", total_task_cost_all_milestones.ToString("N")));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("</table>");
            }
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        #region Events

        /// <summary>
        /// Returns false when getReportHTML returns null; the data panel has already been cleared
        /// by then and stays empty.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface, ISubscriber subscriber)
        {
            _rsurface = surface as ReportSurfaceControl;
            // Clears the surface, disposing the previous run's browser, before a browser control is
            // added, so each run shows only one browser.
            if (null != _browser) _browser.Dispose();
            _rsurface.PanelReportData.Controls.Clear();
            _manager = manager;

            string report_html = getReportHTML();
            if (null == report_html)
                return false;

            _browser = new WebBrowser();
            _browser.Parent = _rsurface.PanelReportData;
            _rsurface.PanelReportData.Controls.Add(_browser);
            // Fill docking makes the browser take the whole data panel.
            _browser.Dock = DockStyle.Fill;
            _browser.DocumentText = report_html;
            _browser.Visible = true;

            // Clears any status items left by an earlier report; this report adds none.
            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.Report = this;


            return true;
        }

        #endregion
        #endregion



        #region IProjectReport Members



        public bool Refresh()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IProjectReport Members

        public bool ExportEnabled
        {
            get { return true; }
        }

        #region Export
        /// <summary>
        /// Builds the HTML first, so the project dialog appears before the save dialog. It returns
        /// false only when no HTML was built, and true even if the save dialog is cancelled.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The save dialog starts in the folder that holds the running executable.
            FileInfo info = new FileInfo(Application.ExecutablePath);
            string path = info.DirectoryName;
            saveFileDialog.Title = "Export Report Results";
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = "*.html";
            saveFileDialog.Filter = "HTML|*.html";
            saveFileDialog.FileName = "";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.InitialDirectory = path;

            string report = getReportHTML();

            if (null == report)
                return false;

            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                // The file gets a fresh build from this export's project choice, which need not
                // match what the surface's browser shows.
                FileExportTarget fileTarget = new FileExportTarget();
                fileTarget.FileName = saveFileDialog.FileName;
                if (null != fileTarget)
                    fileTarget.ReceiveExport(report);

                // Viewing is offered only after the file has been written.
                if (DialogResult.Yes == MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo))
                {
                    //Makes sure this fileflow has been set before calling
                    if (null != fileTarget)
                    {
                        //start the OS handler for the file
                        FileExportTarget.Open(fileTarget.FileName);
                    }
                }
            }

            return true;
        }
        #endregion
        public bool PrintEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true once the browser's Print returns; exceptions other than
        /// NotImplementedException propagate to the caller.
        /// </summary>
        public bool Print(ProjectManager manager)
        {
            // A browser without an engine (Mono) cannot print: only a message is shown then.
            try
            {
                _browser.Print();
            }
            catch (NotImplementedException)
            {
                MessageBox.Show("This report cannot be printed here; export it and print the file.");
                return false;
            }
            return true;
        }

        public bool NeedsRefresh
        {
            get { return false; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Forwards to Print with the manager stored by the latest Report.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        #endregion

        #region IProjectReport Members


        public List<ITaskExporter> Exporters
        {
            get
            {
                return _exporters;
            }
            set
            {
                _exporters = value;
            }
        }

        #endregion
    }
}
