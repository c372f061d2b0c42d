/*
 * Defines a typed DataSet with a single TaskView table of 28 columns, one TaskViewRow per task. As
 * in the milestone view, the table overrides GetRowType and NewRowFromBuilder so NewRow yields
 * TaskViewRow objects, which lets the casts in NewTaskViewRow and the indexer succeed. Rows are
 * filled by setting their properties, which write through to the columns of the same name, and are
 * then added with AddTaskViewRow.
 */
using System;
using System.Data;

namespace ProjectDataLayer {
    /// <summary>
    /// Typed data set holding the flat task view (one row per task) that DataLayerTasks fills.
    /// </summary>
    [Serializable]
    public class DataSetTasksView : DataSet {
        private TaskViewDataTable _taskView;

        public DataSetTasksView() {
            this.DataSetName = "DataSetTasksView";
            // Created once and registered in Tables, so TaskView and Tables["TaskView"] are the
            // same object.
            _taskView = new TaskViewDataTable();
            this.Tables.Add(_taskView);
        }

        public TaskViewDataTable TaskView {
            get { return _taskView; }
        }

        /// <summary>
        /// The TaskView table; its columns are named like the row properties.
        /// </summary>
        public class TaskViewDataTable : DataTable {
            public TaskViewDataTable() : base("TaskView") {
                // The columns set no AllowDBNull=false and no default, so any column not set
                // before AddTaskViewRow holds DBNull.
                Columns.Add("Id", typeof(Guid));
                Columns.Add("TaskName", typeof(string));
                // Rating, PercentComplete and Sequence are plain ints; the table checks no range
                // on them.
                Columns.Add("Rating", typeof(int));
                Columns.Add("Assigned", typeof(string));
                Columns.Add("Start", typeof(DateTime));
                Columns.Add("Due", typeof(DateTime));
                Columns.Add("PercentComplete", typeof(int));
                Columns.Add("Completed", typeof(bool));
                Columns.Add("CompletedBy", typeof(string));
                // CompletionDate is a DateTime column like Start and Due; nothing in the table
                // ties it to Completed.
                Columns.Add("CompletionDate", typeof(DateTime));
                Columns.Add("Tags", typeof(string));
                Columns.Add("Indicators", typeof(string));
                Columns.Add("ClockStatus", typeof(string));
                // Durations are stored as TimeSpan and costs as decimal, the same types the row
                // properties cast back to.
                Columns.Add("EstimatedTime", typeof(TimeSpan));
                Columns.Add("ActualTime", typeof(TimeSpan));
                Columns.Add("EstimatedCost", typeof(decimal));
                Columns.Add("ActualCost", typeof(decimal));
                Columns.Add("Milestone", typeof(string));
                Columns.Add("Project", typeof(string));
                // Key and Index are plain strings; nothing in the table makes them unique.
                Columns.Add("Key", typeof(string));
                Columns.Add("Index", typeof(string));
                Columns.Add("Sequence", typeof(int));
                Columns.Add("CreatedBy", typeof(string));
                Columns.Add("CreationDate", typeof(DateTime));
                Columns.Add("LastUpdatedBy", typeof(string));
                Columns.Add("LastUpdateDate", typeof(DateTime));
                Columns.Add("Archived", typeof(bool));
                Columns.Add("Notes", typeof(string));
            }

            public int Count {
                // Counts every row in the table, including rows marked deleted whose changes have
                // not been accepted.
                get { return Rows.Count; }
            }

            public TaskViewRow this[int index] {
                // Throws when index is outside 0 to Count-1.
                get { return (TaskViewRow)Rows[index]; }
            }

            public TaskViewRow NewTaskViewRow() {
                // The new row is detached; it joins the table only when passed to AddTaskViewRow.
                return (TaskViewRow)NewRow();
            }

            public void AddTaskViewRow(TaskViewRow row) {
                // Adding a row that already belongs to a table, this one included, throws an
                // ArgumentException.
                Rows.Add(row);
            }

            protected override Type GetRowType() {
                return typeof(TaskViewRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // NewRow calls this, which is why every row the table makes is a TaskViewRow.
                return new TaskViewRow(builder);
            }
        }

        /// <summary>
        /// One task of the view. A column the data layer leaves unset stays DBNull; its string
        /// property then reads null.
        /// </summary>
        public class TaskViewRow : DataRow {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only through NewTaskViewRow.
            /// </summary>
            internal TaskViewRow(DataRowBuilder builder) : base(builder) {
            }

            /// <summary>
            /// Reading Id on a row whose Id was never set throws InvalidCastException, since DBNull
            /// cannot be unboxed to Guid; the same holds for every DateTime, int, bool, TimeSpan
            /// and decimal property below.
            /// </summary>
            public Guid Id { get { return (Guid)this["Id"]; } set { this["Id"] = value; } }
            public string TaskName { get { return this["TaskName"] as string; } set { this["TaskName"] = value; } }
            public int Rating { get { return (int)this["Rating"]; } set { this["Rating"] = value; } }
            public string Assigned { get { return this["Assigned"] as string; } set { this["Assigned"] = value; } }
            public DateTime Start { get { return (DateTime)this["Start"]; } set { this["Start"] = value; } }
            public DateTime Due { get { return (DateTime)this["Due"]; } set { this["Due"] = value; } }
            public int PercentComplete { get { return (int)this["PercentComplete"]; } set { this["PercentComplete"] = value; } }
            public bool Completed { get { return (bool)this["Completed"]; } set { this["Completed"] = value; } }
            public string CompletedBy { get { return this["CompletedBy"] as string; } set { this["CompletedBy"] = value; } }
            /// <summary>
            /// CompletionDate is read like the other dates, so it throws if left unset; check
            /// IsNull("CompletionDate") before reading it on a row that may lack one.
            /// </summary>
            public DateTime CompletionDate { get { return (DateTime)this["CompletionDate"]; } set { this["CompletionDate"] = value; } }
            public string Tags { get { return this["Tags"] as string; } set { this["Tags"] = value; } }
            public string Indicators { get { return this["Indicators"] as string; } set { this["Indicators"] = value; } }
            public string ClockStatus { get { return this["ClockStatus"] as string; } set { this["ClockStatus"] = value; } }
            public TimeSpan EstimatedTime { get { return (TimeSpan)this["EstimatedTime"]; } set { this["EstimatedTime"] = value; } }
            public TimeSpan ActualTime { get { return (TimeSpan)this["ActualTime"]; } set { this["ActualTime"] = value; } }
            public decimal EstimatedCost { get { return (decimal)this["EstimatedCost"]; } set { this["EstimatedCost"] = value; } }
            public decimal ActualCost { get { return (decimal)this["ActualCost"]; } set { this["ActualCost"] = value; } }
            public string Milestone { get { return this["Milestone"] as string; } set { this["Milestone"] = value; } }
            public string Project { get { return this["Project"] as string; } set { this["Project"] = value; } }
            public string Key { get { return this["Key"] as string; } set { this["Key"] = value; } }
            public string Index { get { return this["Index"] as string; } set { this["Index"] = value; } }
            public int Sequence { get { return (int)this["Sequence"]; } set { this["Sequence"] = value; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } set { this["CreatedBy"] = value; } }
            public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
            public string LastUpdatedBy { get { return this["LastUpdatedBy"] as string; } set { this["LastUpdatedBy"] = value; } }
            public DateTime LastUpdateDate { get { return (DateTime)this["LastUpdateDate"]; } set { this["LastUpdateDate"] = value; } }
            /// <summary>
            /// Archived and Completed are bools and follow the same DBNull rule as the other
            /// value-type properties.
            /// </summary>
            public bool Archived { get { return (bool)this["Archived"]; } set { this["Archived"] = value; } }
            public string Notes { get { return this["Notes"] as string; } set { this["Notes"] = value; } }
        }
    }
}
