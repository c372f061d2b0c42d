/*
 * Builds an HTML cost report for the projects a user picks and offers it through the report
 * interface three ways: shown in a browser control on the report surface, saved to a file, or
 * printed. getReportHTML asks for projects, then walks each project's non-archived milestones in
 * due order and their tasks in rating order, writing one table per project with a row per task, a
 * subtotal per milestone and a grand total. Report and Export both call it, so each run shows the
 * project dialog again. Print works only on the browser made by the last Report call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ProjectLib;
using ProjectControls;
using SelroVik;
// Mono has no engine for the WebBrowser control; the stand-in shows the report's rows as text.
using WebBrowser = WebBrowserStandIn.WebBrowser;

namespace ProjectBasicReports
{
    /// <summary>
    /// Works as a report plugin: the name and group properties label it, Report draws it, Export
    /// saves it and Print prints the browser kept from Report.
    /// </summary>
    class ProjectEstimatedTaskCostReport : BaseProjectReport<Task>, IProjectReport
    {
        private List<ITaskExporter> _exporters;
        private WebBrowser _browser;
        private ReportSurfaceControl _rsurface;
        /// <summary>
        /// Tab rendering is the default until a caller sets RenderType.
        /// </summary>
        private ReportRenderType _renderType = ReportRenderType.TabRender;

        public ProjectEstimatedTaskCostReport()
        {
        }

        public String ReportName
        {
            get
            {
                return "Project Estimated Cost";
            }
        }

        public String ReportGroup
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
        /// Reads _manager, which only Report assigns here, so a Report call must have set it before
        /// Export builds the HTML.
        /// </summary>
        private String getReportHTML()
        {
            FormProjectSelect dialog = new FormProjectSelect();
            dialog.Manager = _manager;

            // Cancelling or confirming with no projects gives null, which Report and Export both
            // treat as "do nothing". The chosen projects stay readable once the form is disposed.
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == System.Windows.Forms.DialogResult.Cancel || dialog.SelectedProjects.Count == 0)
                return null;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html>");
            sb.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");
            foreach (Project proj in dialog.SelectedProjects)
            {
                // Totals restart for each project, so every selected project gets its own table
                // with its own grand total.
                TimeSpan total = new TimeSpan();
                decimal totalCost = 0;

                sb.AppendLine("<table border='1px' width='100%'>");
                // Index 1 is ReportName and index 0 the encoded project name, giving a title like
                // "Project Estimated Cost Report, Alpha".
                sb.AppendLine(String.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>{1} Report, {0}</td></tr>", System.Net.WebUtility.HtmlEncode(proj.ProjectName), ReportName));
                // "N" writes group separators and two decimals in the current culture, so a budget
                // of 12500 shows as "12,500.00" under en-US.
                sb.AppendLine(String.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>Project Budget: {0}</td></tr>", proj.Cost.ToString("N")));

                List<Milestone> milestones = proj.GetMilestoneList(new GenericMilestoneComparerDue());
                foreach (Milestone m in milestones)
                {
                    // A skipped milestone writes no rows and adds nothing to the project's totals.
                    if (m.Archived)
                        continue;

                    sb.AppendLine("<tr style=\"background-color: #7799BB\">");
                    sb.AppendLine("<td colspan=3>");
                    sb.AppendLine(String.Format("Milestone: {0}", System.Net.WebUtility.HtmlEncode(m.Name)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");

                    sb.AppendLine("<tr><td colspan=3>");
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

                    TimeSpan subtotal = new TimeSpan();
                    decimal subtotalCost = 0;

                    // Tasks are gathered from the milestone in rating order and each task adds its
                    // time; only top-level tasks add their cost, which holds their subtasks'.
                    List<Task> tasks = m.GetEntireTaskList(new GenericTaskComparerRating());
                    foreach (Task task in tasks)
                    {
                        subtotal += task.GetEstimatedTime();
                        decimal taskCost = _manager.GetTaskEstimatedCost(task);
                        if (null == task.ParentTask)
                            subtotalCost += taskCost;

                        sb.AppendLine("<tr>");

                        // Tasks with zero estimated cost are greyed in all three cells; the same
                        // test repeats before each cell.
                        if (taskCost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");
                        sb.AppendLine(String.Format("{0}", System.Net.WebUtility.HtmlEncode(task.TaskName)));
                        sb.AppendLine("</td>");

                        if (taskCost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");
                        sb.AppendLine(String.Format("{0}", task.GetEstimatedTimeString()));
                        sb.AppendLine("</td>");

                        if (taskCost == 0)
                            sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            sb.AppendLine("<td style=\"font-size:9pt\">");
                        // The cost here is read from the manager again, not from taskCost, and
                        // formatted with "N".
                        sb.AppendLine(String.Format("{0}", _manager.GetTaskEstimatedCost(task).ToString("N")));
                        sb.AppendLine("</td>");
                        sb.AppendLine("</tr>");
                    }

                    sb.AppendLine("<tr style=\"background-color: #D3D3D3;font-size:10pt\">");
                    sb.AppendLine("<td>");
                    sb.AppendLine("Subtotal");
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td>");
                    // Fields are not zero-padded and Days absorbs whole days, so 26.5 hours shows
                    // as "1:2:30:0".
                    sb.AppendLine(String.Format("{0}:{1}:{2}:{3}", subtotal.Days, subtotal.Hours, subtotal.Minutes, subtotal.Seconds));
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td>");
                    sb.AppendLine(String.Format("{0}", subtotalCost.ToString("N")));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                    sb.AppendLine("</table>");
                    sb.AppendLine("</td></tr>");

                    // The grand total is the sum of the subtotals of the non-archived milestones.
                    totalCost += subtotalCost;
                    total += subtotal;
                }

                sb.AppendLine("<tr style=\"background-color: #FFFF66;font-size:12pt\">");
                sb.AppendLine("<td width='70%'>");
                sb.AppendLine("Grand Total");
                sb.AppendLine("</td>");
                sb.AppendLine("<td width='15%'>");
                // The same unpadded days:hours:minutes:seconds form as the subtotal, so 50 hours
                // totals "2:2:0:0".
                sb.AppendLine(String.Format("{0}:{1}:{2}:{3}", total.Days, total.Hours, total.Minutes, total.Seconds));
                sb.AppendLine("</td>");
                sb.AppendLine("<td>");
                sb.AppendLine(String.Format("{0}", totalCost.ToString("N")));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("</table>");
            }

            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        /// <summary>
        /// Surface must be a ReportSurfaceControl: the "as" cast yields null otherwise and the
        /// panel access below then throws.
        /// </summary>
        public bool Report(ProjectManager manager, System.Windows.Forms.UserControl surface, ISubscriber subscriber)
        {
            _rsurface = surface as ReportSurfaceControl;

            // The previous run's browser is disposed as it leaves the surface.
            if (null != _browser) _browser.Dispose();
            // The panel is cleared before the project dialog opens, so cancelling leaves it empty
            // and Report returns false.
            _rsurface.PanelReportData.Controls.Clear();

            _manager = manager;

            // A null result means the dialog was cancelled or no project was chosen.
            String res = getReportHTML();
            if (null == res)
                return false;

            _browser = new WebBrowser();
            _browser.Parent = _rsurface.PanelReportData;

            _rsurface.PanelReportData.Controls.Add(_browser);
            _browser.Dock = DockStyle.Fill;

            // The finished HTML is handed over as a string, so no file is involved in on-screen
            // display.
            _browser.DocumentText = res;
            _browser.Visible = true;

            _rsurface.StatusStripControl.Items.Clear();
            // Registering this report with the surface lets the surface route later actions back
            // to it.
            _rsurface.Report = this;

            return true;
        }

        public bool Refresh()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public bool ExportEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The manager argument is not stored; the HTML is built with whatever _manager holds.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
            string currDirPath = fileInfo.DirectoryName;

            sfd.Title = "Export Report Results";
            sfd.AddExtension = true;
            sfd.DefaultExt = "*.html";
            sfd.Filter = "HTML|*.html";
            sfd.FileName = "";
            sfd.RestoreDirectory = true;
            // The dialog opens in the executable's folder, and RestoreDirectory puts the working
            // directory back after it closes.
            sfd.InitialDirectory = currDirPath;

            // The HTML is built before the save dialog, so the project choice comes first;
            // cancelling it returns false, while cancelling the save dialog still returns true.
            String data = getReportHTML();
            if (null == data)
                return false;

            // Call the ShowDialog method to show the dialog box.
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileExportTarget export = new FileExportTarget();
                // The HTML is passed as one string to a FileExportTarget aimed at the chosen path.
                export.FileName = sfd.FileName;

                if (null != export)
                    export.ReceiveExport(data);

                // Only a Yes answer opens the written file through FileExportTarget.Open.
                if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    FileExportTarget.Open(export.FileName);
                }
            }

            return true;
        }

        public bool PrintEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Prints the browser made by the most recent Report call, so Report must have run first;
        /// true means the print call returned.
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
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to Print with the manager stored by Report.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        /// <summary>
        /// Forwards to Export with the manager stored by Report.
        /// </summary>
        private void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        /// <summary>
        /// Holds the exporter list a caller supplies; it is kept and returned as given.
        /// </summary>
        public List<ITaskExporter> Exporters
        {
            set
            {
                _exporters = value;
            }
            get
            {
                return _exporters;
            }
        }
    }
}
