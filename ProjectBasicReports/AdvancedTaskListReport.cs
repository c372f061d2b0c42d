/*
 * Builds a filtered task list, sorted by due date, inside a report surface, and exports or copies
 * it. Report shows an options dialog and turns the choices into one TaskQueryParameter of option
 * keys. It runs TaskByProjectQuery and hands the sorted results to a ProjectTaskView on the
 * surface. The first call also creates that view and subscribes to the surface's close, CSV and
 * bulk-change events. The filter set, group choice and results stay in fields, so Refresh, the
 * exports, the clipboard copy and bulk change all act on the latest confirmed run. Refresh needs a
 * prior Report call, which creates the view and sets the surface.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using ProjectControls;
using ProjectExports;
using ProjectLib;
using ProjectPlugins;
using ProjectQueries;
using ProjectSettings;
using TSGlobalize;
using SelroVik;

namespace ProjectBasicReports
{
    /// <summary>
    /// Uses the _manager field and BulkChange of BaseProjectReport&lt;Task&gt;. To the host it
    /// presents itself as a licensed, exportable report that cannot print and asks for refreshing.
    /// </summary>
    class AdvancedTaskListReport : BaseProjectReport<Task>, IProjectReport
    {

        #region Members

        /// <summary>
        /// Set by the host through Exporters and passed to the view's Render on the first run; it
        /// stays null until set.
        /// </summary>
        private List<ITaskExporter> _exporters;
        /// <summary>
        /// Defaults to TabRender and is only stored and returned here.
        /// </summary>
        private ReportRenderType _renderType = ReportRenderType.TabRender;
        /// <summary>
        /// Sorted results of the latest confirmed run, null until then; the exports, clipboard copy
        /// and bulk change treat null as having no rows.
        /// </summary>
        private List<Task> _results = null;
        /// <summary>
        /// Created on the first Report call and then reused, so one view serves every later run of
        /// this report object.
        /// </summary>
        private ProjectTaskView _view = null;
        /// <summary>
        /// Filter set of the latest run; Refresh queries with it again.
        /// </summary>
        private List<TaskQueryParameter> _parameters = null;
        /// <summary>
        /// Surface of the latest Report call; Refresh also writes to its status strip.
        /// </summary>
        private ReportSurfaceControl _rsurface = null;
        /// <summary>
        /// Group By choice of the latest run; it names the Task.ReportData property and type the HTML
        /// export groups by (None: ungrouped).
        /// </summary>
        private int _groupBy = 0;
        /// <summary>
        /// Parallel to _groupTypes and indexed by the Group By combo index, so both arrays must
        /// keep the combo's item order and count. For example, index 2 gives property "Due" with
        /// type DateTime, and an index of 5 or more would throw in Export.
        /// </summary>
        private static readonly string[] _groupProperties = { null, "Completed", "Due", "CompletedOn", "Rating" };
        private static readonly Type[] _groupTypes = { null, typeof(bool), typeof(DateTime), typeof(DateTime), typeof(int) };
        #endregion
        #region Constructors

        public AdvancedTaskListReport()
        {
            // Starts as an empty list rather than null, so Clear in Report and the query in
            // Refresh always have a list.
            _parameters = new List<TaskQueryParameter>();
        }

        #endregion
        #region IProjectReport Members

        public string ReportName
        {
            get
            {
                // Also used as the report name given to the CSV and HTML exporters.
                return "Task List Report";
            }
        }

        public string ReportGroup
        {
            get
            {
                return "Advanced Reports";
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

        #region Events

        /// <summary>
        /// On OK, it rebuilds the filter set, queries, sorts by due date, shows the rows and the
        /// total, and returns true. On Cancel it returns false; only the first-time view setup has
        /// happened, and the rows of the previous run stay on screen.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface, ISubscriber subscriber)
        {
            bool ret = false;
            TaskReportOptionsForm form = new TaskReportOptionsForm();
            form.Manager = manager;
            // Cast without a null check: the surface must be a ReportSurfaceControl, or its use
            // below throws.
            _rsurface = surface as ReportSurfaceControl;
            _manager = manager;
            // The view is built and opened only once per report instance, with the surface's
            // handlers; later runs only refresh its data.
            if (null == _view)
            {
                _rsurface.ButtonClose.Click += new EventHandler(ButtonClose_Click);
                _rsurface.BeforeClose += new EventHandler(_rsurface_BeforeClose);
                // Cleared only here, so a later run keeps the view's grid on the surface.
                _rsurface.PanelReportData.Controls.Clear();
                _rsurface.ExportCSV += new EventHandler(_rsurface_ExportCSV);
                _rsurface.BulkChange += new EventHandler(ButtonChange_Click);
                _view = new ProjectTaskView();
                _view.HideNotes();
                _view.Manager = _manager;
                _view.Subscriber = subscriber;
                _view.Surface = _rsurface.PanelReportData;
                _view.Open("ProjectTaskViewReport");
                _view.Render(_manager, _exporters);
            }
            // Default grouping choice; the choice made groups the HTML export.
            form.ComboBoxGroupBy.SelectedIndex = 0;

            if (DialogResult.OK == form.ShowDialog())
            {
                // Stored before querying, so a later HTML export groups by the choice made in this
                // dialog.
                _groupBy = form.ComboBoxGroupBy.SelectedIndex;
                // Each checked filter adds its option keys and unchecked filters add nothing, so a
                // dialog with no filter checked queries only by the chosen projects, milestones
                // and labels.
                TaskQueryParameter parameter = new TaskQueryParameter();
                parameter.Projects.AddRange(form.SelectedProjects);
                parameter.Milestones.AddRange(form.SelectedMilestones);
                parameter.Labels = form.GetSelectedLabels();
                // Completed combo: index 0 leaves completion unfiltered, index 1 asks for
                // completed tasks, and any other index asks for open ones.
                if (0 != form.ComboBoxCompleted.SelectedIndex)
                {
                    if (1 == form.ComboBoxCompleted.SelectedIndex)
                        parameter.Options.Add("completed", "true");
                    else
                        parameter.Options.Add("completed", "false");
                }


                if (form.UseNameFilter.Checked)
                {
                    parameter.Options.Add("taskname", form.NameProperty.Text);
                }

                if (form.UseKeyFilter.Checked)
                {
                    parameter.Options.Add("key", form.KeyProperty.Text);
                }

                if (form.UseOwnerFilter.Checked)
                {
                    // These filters need a selected User; with no selection, or an item that is
                    // not a User, the checked filter is dropped without notice.
                    if (null != form.OwnerProperty.SelectedItem)
                    {
                        User user = form.OwnerProperty.SelectedItem as User;
                        if (null != user)
                        {
                            parameter.Options.Add("ownerid", user.Id.ToString());
                        }
                    }
                }

                if (form.UseCompletedByFilter.Checked)
                {
                    if (null != form.CompletedByProperty.SelectedItem)
                    {
                        User user = form.CompletedByProperty.SelectedItem as User;
                        if (null != user)
                        {
                            parameter.Options.Add("completedbyid", user.Id.ToString());
                        }
                    }
                }

                if (form.UseDateFilter.Checked)
                {
                    // Dates are sent as text in the current culture's short date pattern, so the
                    // time of day never reaches the query.
                    parameter.Options.Add("due_begin", form.DueDateBegin.Value.ToShortDateString());
                    parameter.Options.Add("due_end", form.DueDateEnd.Value.ToShortDateString());
                }

                if (form.UseCompletionDateFilter.Checked)
                {
                    // The completion, creation and update ranges are cut to midnight by Date. Both
                    // ends are sent as chosen, even when begin is later than end.
                    DateTime begin = form.CompletedDateBegin.Value.Date;
                    DateTime end = form.CompletedDateEnd.Value.Date;
                    parameter.Options.Add("completed_begin", begin.ToShortDateString());
                    parameter.Options.Add("completed_end", end.ToShortDateString());
                }

                if (form.UseCreationDateFilter.Checked)
                {
                    DateTime begin = form.CreatedDateBegin.Value.Date;
                    DateTime end = form.CreatedDateEnd.Value.Date;
                    parameter.Options.Add("created_begin", begin.ToShortDateString());
                    parameter.Options.Add("created_end", end.ToShortDateString());
                }

                if (form.UseLastUpdatedDateFilter.Checked)
                {
                    DateTime begin = form.LastUpdatedDateBegin.Value.Date;
                    DateTime end = form.LastUpdatedDateEnd.Value.Date;
                    parameter.Options.Add("updated_begin", begin.ToShortDateString());
                    parameter.Options.Add("updated_end", end.ToShortDateString());
                }

                if (form.UseRatingFilter.Checked)
                {
                    // Convert.ToInt32 turns the two selector values into whole numbers, sent as
                    // plain digit text under separate high and low keys.
                    parameter.Options.Add("rating_high", Convert.ToInt32(form.RatingFilterHigh.Value).ToString());
                    parameter.Options.Add("rating_low", Convert.ToInt32(form.RatingFilterLow.Value).ToString());
                }

                // Replaces the previous run's filters; the query reads only the first set.
                _parameters.Clear();
                _parameters.Add(parameter);

                IProjectQuery<Task, TaskQueryParameter> get_tasks_query = new TaskByProjectQuery();

                // The query gets the one-item filter list, and its result replaces _results.
                _results = get_tasks_query.Query(_manager, _parameters);

                // Hack
                _results.Sort(new GenericTaskComparerDue());
                // The sorted list itself is passed, so the view and _results refer to the same
                // list object.
                ProjectTaskViewParameter pttp = new ProjectTaskViewParameter();
                pttp.Task = null;
                pttp.TaskList = _results;
                _view.RefreshData(_manager, pttp);

                // The status strip keeps a single item; with 12 rows it reads "Total: 12".
                _rsurface.StatusStripControl.Items.Clear();
                _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));

                ret = true;
            }

            return ret;
        }

        void _rsurface_BeforeClose(object sender, EventArgs e)
        {
            // Closes the view under the same name that Report passed to Open.
            _view.Close("ProjectTaskViewReport");
        }

        void ButtonClose_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region IProjectReport Members


        /// <summary>
        /// Reruns the latest confirmed filter set without the dialog, sorts again by due date, and
        /// updates the view and the total; it always returns true. If Report was cancelled every
        /// time, it queries with the empty filter list.
        /// </summary>
        public bool Refresh()
        {
            IProjectQuery<Task, TaskQueryParameter> get_tasks_query = new TaskByProjectQuery();
            _results = get_tasks_query.Query(_manager, _parameters);

            // Hack
            _results.Sort(new GenericTaskComparerDue());
            ProjectTaskViewParameter pttp = new ProjectTaskViewParameter();
            pttp.Task = null;
            pttp.TaskList = _results;
            _view.RefreshData(_manager, pttp);

            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));
            return true;
        }

        #region Events

        private void ButtonChange_Click(object sender, EventArgs e)
        {
            // The rows of the latest run are changed.
            List<Task> tasks = (null == _results) ? new List<Task>() : new List<Task>(_results);
            // Passing a copy keeps _results unchanged if BulkChange alters the list itself; the
            // Task objects are shared between the two lists.
            BulkChange(tasks);
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        /// <summary>
        /// The identity delegate upcasts each Task to IReportable. Null results are passed on as
        /// null, which ExportToCSV reports as having no results.
        /// </summary>
        void _rsurface_ExportCSV(object sender, EventArgs e)
        {
            // Exports the rows of the latest run, as the HTML export does.
            ExportToCSV(null == _results ? null : _results.ConvertAll<IReportable>(delegate(Task t) { return t; }));
        }

        private void ButtonClipboard_Click(object sender, EventArgs e)
        {
            // With no rows, nothing is copied and no message appears, unlike the two exports.
            if (null != _results && _results.Count > 0)
            {
                List<IReportable> reportables = _results.ConvertAll<IReportable>(delegate(Task t) { return t; });

                ProjectHelper ph = new ProjectHelper(_manager);
                ph.CopyReportablesToClipboard(reportables);
            }
        }
        #endregion
        public bool ExportEnabled
        {
            get { return true; }
        }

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

        /// <summary>
        /// Writes the rows through CSVReportExporter under this report's name and manager; a null
        /// or empty list shows a message instead.
        /// </summary>
        public void ExportToCSV(List<IReportable> reportables)
        {
            if (null != reportables && reportables.Count > 0)
            {
                CSVReportExporter exporter = new CSVReportExporter();
                exporter.ReportName = ReportName;
                exporter.ProjectManager = _manager;
                exporter.Export(_manager, null, reportables);
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
        }

        /// <summary>
        /// HTML export of the latest results, grouped by _groupBy. It returns true once the rows
        /// are handed to the exporter, or false with a message when there are none. The manager
        /// argument, not _manager, goes to the exporter.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            bool ret = false;
            if (null != _results && _results.Count > 0)
            {
                List<IReportable> reportables = new List<IReportable>();
                foreach (Task t in _results)
                {
                    reportables.Add(t as IReportable);
                }
                HTMLReportExporter exporter = new HTMLReportExporter();
                exporter.ReportName = ReportName;
                exporter.ProjectManager = manager;
                // Index 0 gives null for both property and type, which is the ungrouped case.
                exporter.Property = _groupProperties[_groupBy];
                exporter.PropertyType = _groupTypes[_groupBy];
                exporter.Export(manager, null, reportables);
                ret = true;
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
            return ret;
        }

        public bool PrintEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Always returns false, matching PrintEnabled.
        /// </summary>
        public bool Print(ProjectManager manager)
        {
            return false;
        }

        public bool NeedsRefresh
        {
            get { return true; }
        }

        #endregion
        #endregion

    }
}
