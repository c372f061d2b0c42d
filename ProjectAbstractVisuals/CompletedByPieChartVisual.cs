/*
 * Builds a pie chart of how many completed tasks each user finished in the current project. Render
 * creates the pie renderer once from the type map passed to SetRenderers, attaches it to Surface,
 * then calls RefreshData. RefreshData walks every milestone's tasks, tallies completions per user
 * name in a sorted list and sends a one-table DataSet to that renderer. SetRenderers and Surface
 * must be set before the first Render. Render must run before any direct RefreshData call, because
 * RefreshData sends its data through the renderer that Render creates.
 */
namespace ProjectAbstractVisuals
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using ProjectLib;
    using SelroVik;

    internal class CompletedByPieChartVisual : ProjectChartBase, IProjectVisual
    {
        /// <summary>
        /// Maps renderer names to types. SetRenderers fills it and only Render reads it.
        /// </summary>
        private Dictionary<string, System.Type> _renderers;

        private ProjectManager _manager;

        private Panel _surface;

        /// <summary>
        /// Created on the first Render and reused on every later call.
        /// </summary>
        private IVisualRenderer _renderer;

        /// <summary>
        /// A fixed string that differs from the Id of each other visual shown here.
        /// </summary>
        public string Id
        {
            get
            {
                return "CompletedByPieChartVisual1";
            }
        }

        public string Name
        {
            get
            {
                return "Percentage Completed by User - Visual";
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public Panel Surface
        {
            get
            {
                return this._surface;
            }

            set
            {
                this._surface = value;
            }
        }

        /// <summary>
        /// False because the counts come only from manager.CurrentProject, not from every project.
        /// </summary>
        public bool Overview
        {
            get
            {
                return false;
            }
        }

        public VisualType VisualType
        {
            get { return VisualType.Chart; }
        }

        public void SetRenderers(Dictionary<string, System.Type> renderers)
        {
            this._renderers = renderers;
        }

        /// <summary>
        /// Exporters are ignored and nothing is stored.
        /// </summary>
        public void SetExporters(List<ITaskExporter> exporters)
        {
        }

        public void Render(ProjectManager manager, object parameters)
        {
            this._manager = manager;
            // The lookup runs only while no renderer exists, so a later SetRenderers call does not
            // replace a renderer that is already built.
            if (null == this._renderer)
            {
                if (this._renderers.ContainsKey("ProjectVisuals.PieChartRenderer"))
                {
                    System.Type renderer = this._renderers["ProjectVisuals.PieChartRenderer"];
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // type. The cast throws InvalidCastException if the type does not implement
                    // IVisualRenderer.
                    this._renderer = (IVisualRenderer)System.Activator.CreateInstance(renderer);
                }
            }

            // The renderer is attached to the surface before the first data set reaches it.
            this._renderer.Render(this._surface);
            this.RefreshData(manager, parameters);
        }

        public void RenderPopup(ProjectManager manager, object parameters)
        {
            // Only stores the manager; nothing is drawn.
            this._manager = manager;
        }

        public void RefreshData(ProjectManager manager, object parameters)
        {
            this._manager = manager;
            // A null manager returns before any data is sent, so the chart keeps whatever it
            // showed before.
            if (null == this._manager)
            {
                return;
            }

            DataSet visualData = new DataSet("DataSetVisual");

            DataTable dataTable;
            DataColumn dataColumn;
            DataRow dataRow;

            dataTable = new DataTable("DataTableVisual");

            dataColumn = new DataColumn("User", typeof(string));
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Completed", typeof(int));
            dataTable.Columns.Add(dataColumn);

            visualData.Tables.Add(dataTable);
 
            // Keyed by user name, so rows come out in the order of the default string comparer,
            // and two users with the same UserName share one count.
            SortedList<string, int> completedByUser = new SortedList<string,int>();

            if (null != manager.CurrentProject)
            {
                List<Milestone> milestones = manager.CurrentProject.GetMilestoneList(null);
                foreach (Milestone milestone in milestones)
                {
                    List<Task> tasks = milestone.GetEntireTaskList(null);
                    foreach (Task task in tasks)
                    {
                        if (task.Completed)
                        {
                            // Completed tasks with no CompletedBy are counted under "Unknown", so
                            // a user whose UserName is "Unknown" lands in that same row.
                            if (null != task.CompletedBy)
                            {
                                if (completedByUser.ContainsKey(task.CompletedBy.UserName))
                                {
                                    completedByUser[task.CompletedBy.UserName] = completedByUser[task.CompletedBy.UserName] + 1;
                                }
                                else
                                {
                                    completedByUser.Add(task.CompletedBy.UserName, 1);
                                }
                            }
                            else
                            {
                                if (completedByUser.ContainsKey("Unknown"))
                                {
                                    completedByUser["Unknown"] = completedByUser["Unknown"] + 1;
                                }
                                else
                                {
                                    completedByUser.Add("Unknown", 1);
                                }
                            }
                        }
                    }
                }

                // Example: two tasks completed by ann and one by bob give the rows ann 2 and bob
                // 1. Incomplete tasks add nothing.
                foreach (KeyValuePair<string, int> pair in completedByUser)
                {
                    dataRow = dataTable.NewRow();
                    dataRow["User"] = pair.Key;
                    dataRow["Completed"] = pair.Value;
                    dataTable.Rows.Add(dataRow);
                }

                // With no completed tasks the pie still gets one row, Unknown with 0, instead of
                // an empty table.
                if (0 == dataTable.Rows.Count)
                {
                    dataRow = dataTable.NewRow();
                    dataRow["User"] = "Unknown";
                    dataRow["Completed"] = 0;
                    dataTable.Rows.Add(dataRow);
                }
            }

            // When CurrentProject is null, the table reaches the renderer with its two columns and
            // no rows, because the placeholder row is added only inside the project branch.
            this._renderer.RefreshData(visualData, parameters);
        }

        public void Subscribe(ISubscriber subscriber)
        {
        }

        public void Clean()
        {
        }
    }
}
