/*
 * Defines a typed DataSet with a single MilestoneView table whose rows are MilestoneViewRow
 * objects. The table overrides GetRowType and NewRowFromBuilder so every row it creates is a
 * MilestoneViewRow, which lets the casts in NewMilestoneViewRow and the indexer succeed. Callers
 * create a row with NewMilestoneViewRow, set its properties and add it with AddMilestoneViewRow.
 */
using System;
using System.Data;

namespace ProjectDataLayer {
    /// <summary>
    /// Typed data set holding the flat milestone view (one row per milestone) that
    /// DataLayerMilestones fills.
    /// </summary>
    [Serializable]
    public class DataSetMilestonesView : DataSet {
        private MilestoneViewDataTable _milestoneView;

        public DataSetMilestonesView() {
            this.DataSetName = "DataSetMilestonesView";
            // Created once and kept in a field, so MilestoneView returns the same instance that is
            // registered in Tables.
            _milestoneView = new MilestoneViewDataTable();
            this.Tables.Add(_milestoneView);
        }

        public MilestoneViewDataTable MilestoneView {
            get { return _milestoneView; }
        }

        /// <summary>
        /// The MilestoneView table; its columns are named like the row properties.
        /// </summary>
        public class MilestoneViewDataTable : DataTable {
            public MilestoneViewDataTable() : base("MilestoneView") {
                // Column names must match the strings the row properties index by; renaming only
                // one side makes that property throw.
                Columns.Add("Id", typeof(Guid));
                Columns.Add("Name", typeof(string));
                Columns.Add("Tags", typeof(string));
                Columns.Add("Due", typeof(DateTime));
                Columns.Add("Completed", typeof(bool));
                Columns.Add("Group", typeof(string));
                Columns.Add("Priority", typeof(int));
                Columns.Add("Index", typeof(string));
                Columns.Add("Archived", typeof(bool));
                Columns.Add("Notes", typeof(string));
            }

            public int Count {
                // Counts every row in the table, including rows marked deleted whose changes have
                // not been accepted.
                get { return Rows.Count; }
            }

            public MilestoneViewRow this[int index] {
                // Rows[index] throws for an index outside 0 to Count-1.
                get { return (MilestoneViewRow)Rows[index]; }
            }

            public MilestoneViewRow NewMilestoneViewRow() {
                return (MilestoneViewRow)NewRow();
            }

            public void AddMilestoneViewRow(MilestoneViewRow row) {
                // The row must come from this table's NewMilestoneViewRow; adding a row that
                // already belongs to a table throws an ArgumentException.
                Rows.Add(row);
            }

            protected override Type GetRowType() {
                return typeof(MilestoneViewRow);
            }

            /// <summary>
            /// NewRow calls this, so every row the table builds is a MilestoneViewRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MilestoneViewRow(builder);
            }
        }

        /// <summary>
        /// One milestone of the view.
        /// </summary>
        public class MilestoneViewRow : DataRow {
            internal MilestoneViewRow(DataRowBuilder builder) : base(builder) {
            }

            /// <summary>
            /// Value-type properties cast straight from the column, so reading one that was never
            /// set (DBNull) throws InvalidCastException; the string properties use as and read null
            /// instead.
            /// </summary>
            public Guid Id { get { return (Guid)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string Tags { get { return this["Tags"] as string; } set { this["Tags"] = value; } }
            public DateTime Due { get { return (DateTime)this["Due"]; } set { this["Due"] = value; } }
            public bool Completed { get { return (bool)this["Completed"]; } set { this["Completed"] = value; } }
            public string Group { get { return this["Group"] as string; } set { this["Group"] = value; } }
            public int Priority { get { return (int)this["Priority"]; } set { this["Priority"] = value; } }
            public string Index { get { return this["Index"] as string; } set { this["Index"] = value; } }
            public bool Archived { get { return (bool)this["Archived"]; } set { this["Archived"] = value; } }
            public string Notes { get { return this["Notes"] as string; } set { this["Notes"] = value; } }
        }
    }
}
