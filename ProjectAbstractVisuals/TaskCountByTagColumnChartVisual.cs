/*
 * Builds a single-row column chart of how many tasks carry each label, across all of the manager's
 * tasks. RefreshData seeds a zero count for every label from GetLabelList and matches each task's
 * labels to them by Id. It drops labels that no task carries and writes each remaining count as a
 * column of one row labelled "Count". Render creates the column renderer once from the type map,
 * attaches it to Surface and calls RefreshData, which sends its data to that renderer.
 */
namespace ProjectAbstractVisuals
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using ProjectLib;
    using Label = ProjectLib.Label;
    using SelroVik;

    internal class TaskCountByTagColumnChartVisual : ProjectChartBase, IProjectVisual
    {
        private Dictionary<string, System.Type> _renderers;

        private ProjectManager _manager;

        private Panel _surface;

        private IVisualRenderer _renderer;

        public string Id
        {
            get
            {
                return "TaskCountByTagColumnChartVisual";
            }
        }

        public string Name
        {
            get
            {
                return "Task Count by Tags Chart - Visual";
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
            // Keyed by the Label objects from GetLabelList. Task labels are matched to them by Id
            // and are never used to look up this dictionary.
            Dictionary<Label, int> countByTag = new Dictionary<Label, int>();

            if (null != manager)
            {
                List<Label> labels = manager.GetLabelList();
                foreach (Label label in labels)
                {
                    countByTag.Add(label, 0);
                }

                List<Task> tasks = manager.GetEntireTaskList();
                foreach (Task task in tasks)
                {
                    // Each task is checked against every listed label, so the work grows with the
                    // number of tasks times the number of labels times each task's own label
                    // count.
                    foreach (Label label in labels)
                    {
                        foreach (Label tagLabel in task.Labels)
                        {
                            // The break stops at the first match, so a task counts once per label
                            // even if it carries that label more than once. Task labels not in
                            // GetLabelList are ignored.
                            if (tagLabel.Id == label.Id)
                            {
                                countByTag[label] = countByTag[label] + 1;
                                break;
                            }
                        }
                    }
                }
            }

            // Labels that no task carries are dropped so they get no column. Example: labels whose
            // text is bug and ui, with tasks {bug}, {bug, ui} and {}, give the columns Count, bug
            // and ui holding Count, 2 and 1.
            Dictionary<Label, int> realTags = new Dictionary<Label, int>();
            foreach (KeyValuePair<Label, int> pair in countByTag)
            {
                if (pair.Value > 0) realTags.Add(pair.Key, pair.Value);
            }

            DataSet visualData = new DataSet("DataSetVisual");

            DataTable dataTable;
            DataColumn dataColumn;
            DataRow dataRow;

            dataTable = new DataTable("DataTableVisual");

            // This string column holds the row's category text, here "Count", ahead of the numeric
            // label columns.
            dataColumn = new DataColumn("Count", typeof(string));
            dataTable.Columns.Add(dataColumn);

            visualData.Tables.Add(dataTable);

            // With a null manager or no labelled tasks, this row is sent holding only its "Count"
            // text.
            dataRow = dataTable.NewRow();
            dataRow["Count"] = "Count";

            foreach (KeyValuePair<Label, int> pair in realTags)
            {
                // A label with null or empty text gets no column. Column names must be unique in a
                // DataTable, so a text already taken gets a trailing space and both columns stay.
                if (!string.IsNullOrEmpty(pair.Key.ToString()))
                {
                    string name = pair.Key.ToString();
                    while (dataTable.Columns.Contains(name)) name += " ";
                    dataColumn = new DataColumn(name, typeof(int));
                    dataTable.Columns.Add(dataColumn);
                    dataRow[dataColumn] = pair.Value;
                }
            }

            dataTable.Rows.Add(dataRow);

            // Sent only after the row has been added to the table.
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
