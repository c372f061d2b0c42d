namespace ProjectAbstractVisuals
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;

    using SelroVik;

    using ProjectLib;

    #endregion

    /// <summary>
    /// Column chart visual giving the total estimated hours of open tasks for each known user, plus
    /// one total for unassigned tasks.
    /// </summary>
    internal class HoursByUserColumnChartVisual : ProjectChartBase, IProjectVisual
    {
        #region Class Declarations

        private Dictionary<String, Type> _renderers;
        private ProjectManager _manager;
        private Panel _surface;
        private IVisualRenderer _renderer;

        #endregion

        #region IProjectVisual Members

        /// <summary>
        /// Gets the unique visual id
        /// </summary>
        public string Id
        {
            get { return "HoursByUserColumnChartVisual1"; }
        }

        /// <summary>
        /// Gets the display name
        /// </summary>
        public string Name
        {
            get { return "Assigned Hours by User Chart - Visual"; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Gets a value indicating whether [overview].
        /// </summary>
        /// <value><c>true</c> if [overview]; otherwise, <c>false</c>.</value>
        public bool Overview
        {
            // Counts the tasks of every project (manager.GetEntireTaskList): a roll-up visual for the overview.
            get { return true; }
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="parameters">The parameters.</param>
        public void RefreshData(ProjectManager manager, object parameters)
        {
            double unassignedHours = 0;
            Dictionary<System.Guid, double> hoursByUser = new Dictionary<System.Guid, double>();

            if (null != manager)
            {
                List<User> userList = manager.GetUserList();

                foreach (User user in userList)
                    hoursByUser.Add(user.Id, 0.0);

                List<Task> tasks = manager.GetEntireTaskList();

                foreach (Task task in tasks)
                {
                    // Completed tasks are skipped. A task assigned to a user who is not in the
                    // user list is left out entirely and is not added to the unassigned total.
                    if (false == task.Completed)
                    {
                        if (null != task.AssignedUser)
                        {
                            if (hoursByUser.ContainsKey(task.AssignedUser.Id))
                                hoursByUser[task.AssignedUser.Id] += task.GetEstimatedTime().TotalHours;
                        }
                        else
                            unassignedHours += task.GetEstimatedTime().TotalHours;
                    }
                }
            }

            // The table is one wide row. A string "Hours" column labels the row and each user adds
            // a double column. For example, user hours of 5.5 and 0 with 2 unassigned give the row
            // ("Hours", 5.5, 0, 2).
            DataSet data = new DataSet("DataSetVisual");
            DataTable table = new DataTable("DataTableVisual");
            DataColumn column = new DataColumn("Hours", typeof(String));

            table.Columns.Add(column);

            data.Tables.Add(table);

            DataRow row = table.NewRow();

            row["Hours"] = "Hours";

            foreach (KeyValuePair<Guid, double> kvp in hoursByUser)
            {
                // Names are resolved through the manager stored by Render or RenderPopup. A user
                // the lookup does not find gets no column.
                User user = _manager.GetUserByID(kvp.Key);
                if (null != user) 
                {
                    // Column names must be unique within the table, including "Hours" and
                    // "Unassigned", so a name already taken gets a trailing space and both columns
                    // stay. Users with zero hours still get a column.
                    string name = user.UserName;
                    while (table.Columns.Contains(name) || name == "Unassigned") name += " ";
                    column = new DataColumn(name, typeof(double));
                    table.Columns.Add(column);
                    row[column] = kvp.Value;
                }
            }

            // This column is always added, so with a null manager the row holds only the label and
            // an Unassigned value of 0.
            column = new DataColumn("Unassigned", typeof(double));
            table.Columns.Add(column);
            row["Unassigned"] = unassignedHours;

            table.Rows.Add(row);

            _renderer.RefreshData(data, parameters);
        }

        /// <summary>
        /// Renders the specified project.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="parameters">The parameters.</param>
        public void Render(ProjectManager manager, object parameters)
        {
            _manager = manager;

            // The renderer is created once from the registered type and then reused on later
            // renders.
            if (null == _renderer)
            {
                if (_renderers.ContainsKey("ProjectVisuals.ColumnChartRenderer"))
                {
                    Type t = _renderers["ProjectVisuals.ColumnChartRenderer"];

                    _renderer = (IVisualRenderer)Activator.CreateInstance(t);
                }
            }

            _renderer.Render(_surface);

            RefreshData(manager, parameters);
        }

        /// <summary>
        /// Renders the popup.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="parameters">The parameters.</param>
        public void RenderPopup(ProjectManager manager, object parameters)
        {
            _manager = manager;
        }

        /// <summary>
        /// Sets the exporters.
        /// </summary>
        /// <param name="exporters">The exporters.</param>
        public void SetExporters(List<ITaskExporter> exporters)
        {
        }

        /// <summary>
        /// Sets the renderers.
        /// </summary>
        /// <param name="renderers">The renderers.</param>
        public void SetRenderers(Dictionary<String, Type> renderers)
        {
            _renderers = renderers;
        }

        public void Subscribe(ISubscriber subscriber)
        {
        }

        /// <summary>
        /// Gets or sets the surface.
        /// </summary>
        public Panel Surface
        {
            get { return _surface; }
            set { _surface = value; }
        }

        /// <summary>
        /// Gets the type of the visual.
        /// </summary>
        /// <value>The type of the visual.</value>
        public VisualType VisualType
        {
            get { return VisualType.Chart; }
        }

        EditModeType IProjectVisual.Mode
        {
            get { return base.Mode; }
            set { base.Mode = value; }
        }

        public void Clean()
        {
        }

        #endregion
    }
}
