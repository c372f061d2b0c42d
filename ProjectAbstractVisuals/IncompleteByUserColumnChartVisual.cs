/*
 * Builds a single-row column chart of incomplete tasks per user across all of the manager's tasks.
 * RefreshData seeds a zero count for every known user and adds one for each incomplete task by its
 * assigned user's Id. It counts tasks with no assignee separately, then turns each non-zero count
 * into its own column of one row labelled "Incomplete". Render creates the column renderer once
 * from the type map, attaches it to Surface and calls RefreshData. RefreshData relies on the
 * renderer and the manager that Render stores.
 */
namespace ProjectAbstractVisuals
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using ProjectLib;
    using SelroVik;

    internal class IncompleteByUserColumnChartVisual : ProjectChartBase, IProjectVisual
    {
        /// <summary>
        /// Maps renderer names to types. SetRenderers fills it and only Render reads it.
        /// </summary>
        private Dictionary<string, System.Type> _renderers;

        private ProjectManager _manager;

        private Panel _surface;

        private IVisualRenderer _renderer;

        public string Id
        {
            get
            {
                return "IncompleteByUserColumnChartVisual1";
            }
        }

        public string Name
        {
            get
            {
                return "Incomplete Tasks by User Chart - Visual";
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public bool Overview
        {
            get
            {
                // Counts the tasks of every project (manager.GetEntireTaskList): a roll-up visual for the overview.
                return true;
            }
        }

        public void RefreshData(ProjectManager manager, object parameters)
        {
            int unassigned = 0;
            // Keyed by user Id rather than name. Add throws ArgumentException if GetUserList
            // returns the same Id twice.
            Dictionary<System.Guid, int> countByUser = new Dictionary<System.Guid, int>();

            if (null != manager)
            {
                List<User> users = manager.GetUserList();
                foreach (User user in users)
                {
                    countByUser.Add(user.Id, 0);
                }

                List<Task> tasks = manager.GetEntireTaskList();
                foreach (Task task in tasks)
                {
                    if (!task.Completed)
                    {
                        if (null != task.AssignedUser)
                        {
                            // A task assigned to a user missing from GetUserList is skipped; it is
                            // not counted as unassigned.
                            if (countByUser.ContainsKey(task.AssignedUser.Id))
                            {
                                countByUser[task.AssignedUser.Id] = countByUser[task.AssignedUser.Id] + 1;
                            }
                        }
                        else
                        {
                            unassigned++;
                        }
                    }
                }
            }

            // A null manager still reaches this point and sends one row that holds only
            // "Incomplete", with no count columns.
            DataSet visualData = new DataSet("DataSetVisual");

            DataTable dataTable;
            DataColumn dataColumn;
            DataRow dataRow;

            dataTable = new DataTable("DataTableVisual");

            dataColumn = new DataColumn("Tasks", typeof(string));
            dataTable.Columns.Add(dataColumn);

            visualData.Tables.Add(dataTable);

            // Every count becomes a column of this single row, so the chart gets one category with
            // a bar per user.
            dataRow = dataTable.NewRow();
            dataRow["Tasks"] = "Incomplete";

            // Users with no incomplete tasks are dropped so they get no column. Example: ann with
            // 2 incomplete tasks, bob with none and 1 unassigned task give the columns Tasks, ann
            // and Unassigned, holding Incomplete, 2 and 1.
            Dictionary<System.Guid, int> realCounts = new Dictionary<System.Guid, int>();
            foreach (KeyValuePair<System.Guid, int> pair in countByUser)
            {
                if (pair.Value > 0) realCounts.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<System.Guid, int> pair in realCounts)
            {
                // Names are looked up through the manager stored by Render, not the manager
                // argument. An Id it cannot resolve gets no column.
                User user = this._manager.GetUserByID(pair.Key);
                if (null != user)
                {
                    // Columns are named by UserName. DataTable column names must be unique, so a
                    // name already taken (or "Unassigned") gets a trailing space and both columns stay.
                    string name = user.UserName;
                    while (dataTable.Columns.Contains(name) || name == "Unassigned") name += " ";
                    dataColumn = new DataColumn(name, typeof(int));
                    dataTable.Columns.Add(dataColumn);
                    dataRow[dataColumn] = pair.Value;
                }
            }

            // The Unassigned column is added only when at least one incomplete task has no
            // assignee.
            if (unassigned > 0)
            {
                dataColumn = new DataColumn("Unassigned", typeof(double));
                dataTable.Columns.Add(dataColumn);
                dataRow["Unassigned"] = unassigned;
            }

            // The row is added only after all of its columns exist; the renderer then receives the
            // whole table.
            dataTable.Rows.Add(dataRow);

            this._renderer.RefreshData(visualData, parameters);
        }

        public void Render(ProjectManager manager, object parameters)
        {
            this._manager = manager;
            // The renderer is created only on the first Render and reused afterwards. Its type
            // needs a public parameterless constructor and must implement IVisualRenderer.
            if (null == this._renderer)
            {
                if (this._renderers.ContainsKey("ProjectVisuals.ColumnChartRenderer"))
                {
                    System.Type renderer = this._renderers["ProjectVisuals.ColumnChartRenderer"];
                    this._renderer = (IVisualRenderer)System.Activator.CreateInstance(renderer);
                }
            }

            // The renderer gets its surface before RefreshData sends it the first data set.
            this._renderer.Render(this._surface);
            this.RefreshData(manager, parameters);
        }

        public void RenderPopup(ProjectManager manager, object parameters)
        {
            // Only stores the manager; nothing is drawn.
            this._manager = manager;
        }

        public void SetExporters(List<ITaskExporter> exporters)
        {
        }

        public void SetRenderers(Dictionary<string, System.Type> renderers)
        {
            this._renderers = renderers;
        }

        public void Subscribe(ISubscriber subscriber)
        {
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


        public VisualType VisualType
        {
            get { return VisualType.Chart; }
        }

        public void Clean()
        {
        }
    }
}
