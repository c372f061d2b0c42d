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
    using Label = ProjectLib.Label;

    #endregion

    /// <summary>
    /// Pie chart visual with one row per tag that at least one task carries, holding the number of
    /// such tasks.
    /// </summary>
    internal class TaskCountByTagPieChartVisual : ProjectChartBase, IProjectVisual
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
            get { return "TaskCountByTagPieChartVisual"; }
        }

        /// <summary>
        /// Gets the display name
        /// </summary>
        public string Name
        {
            get { return "Task Tags Pie Chart - Visual"; }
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
            // Builds a two-column table (Tag, Count) for the pie renderer. With a null manager the
            // table stays empty but is still passed to the renderer.
            DataSet data = new DataSet("DataSetVisual");
            DataTable table = new DataTable("DataTableVisual");
            DataColumn column = new DataColumn("Tag", typeof(String));

            table.Columns.Add(column);

            column = new DataColumn("Count", typeof(Int32));
            table.Columns.Add(column);

            data.Tables.Add(table);

            Dictionary<Label, int> labels = new Dictionary<Label, int>();

            if (null != manager)
            {
                // Every known label starts at zero, so a task label that is not in this list is
                // never counted.
                List<Label> labelList = manager.GetLabelList();

                foreach (Label label in labelList)
                    labels.Add(label, 0);

                List<Task> tasks = manager.GetEntireTaskList();

                foreach (Task task in tasks)
                {
                    // Labels are matched by Id, not by object. The break counts a task at most
                    // once per label, even if the task lists the same tag twice. For example,
                    // three tasks with two carrying the same label give that label a count of 2.
                    foreach (Label label in labelList)
                    {
                        foreach (Label tlabel in task.Labels)
                        {
                            if (tlabel.Id == label.Id)
                            {
                                labels[label]++;
                                break;
                            }
                        }
                    }
                }
            }

            // Labels with a count of zero are dropped, so the pie shows no empty slices.
            Dictionary<Label, int> fLabels = new Dictionary<Label, int>();

            foreach (KeyValuePair<Label, int> kvp in labels)
            {
                if (kvp.Value > 0)
                    fLabels.Add(kvp.Key, kvp.Value);
            }

            foreach (KeyValuePair<Label, int> kvp in fLabels)
            {
                DataRow row = table.NewRow();

                row["Tag"] = kvp.Key.Name;
                row["Count"] = kvp.Value;

                table.Rows.Add(row);
            }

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
                if (_renderers.ContainsKey("ProjectVisuals.PieChartRenderer"))
                {
                    Type t = _renderers["ProjectVisuals.PieChartRenderer"];

                    _renderer = (IVisualRenderer)Activator.CreateInstance(t);
                }
            }

            // The surface is handed to the renderer before any data is pushed to it.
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
