using System.Collections.Generic;
using System.Data;
using Infragistics.UltraChart.Shared.Styles;
using ProjectLib;

namespace ProjectVisuals
{
    /// <summary>
    /// Column chart of the tasks assigned to each user, open and completed, with the unassigned
    /// tasks last.
    /// </summary>
    public class UserControlTaskAssignmentVisual : UserControlChartRenderer
    {
        public UserControlTaskAssignmentVisual()
        {
            UltraChartControl.ChartType = ChartType.ColumnChart;
        }

        public void RefreshData(ProjectManager manager)
        {
            DataSet data = new DataSet("DataSetVisual");
            DataTable table = new DataTable("DataTableVisual");
            data.Tables.Add(table);
            table.Columns.Add("Tasks", typeof(string));
            DataRow open = table.NewRow();
            open["Tasks"] = "Open";
            DataRow completed = table.NewRow();
            completed["Tasks"] = "Completed";

            if (null != manager)
            {
                // A column per user, keyed by id because user names may repeat.
                Dictionary<System.Guid, string> columns = new Dictionary<System.Guid, string>();
                foreach (User user in manager.GetUserList())
                {
                    string name = user.UserName;
                    for (int i = 2; table.Columns.Contains(name) || name == "Unassigned"; i++) name = user.UserName + " (" + i + ")";
                    table.Columns.Add(name, typeof(int));
                    open[name] = 0;
                    completed[name] = 0;
                    columns.Add(user.Id, name);
                }
                table.Columns.Add("Unassigned", typeof(int));
                open["Unassigned"] = 0;
                completed["Unassigned"] = 0;

                foreach (Task task in manager.GetEntireTaskList())
                {
                    // A task whose user is no longer in the user list counts as unassigned.
                    string column = "Unassigned";
                    if (null != task.AssignedUser && columns.ContainsKey(task.AssignedUser.Id)) column = columns[task.AssignedUser.Id];
                    DataRow row = task.Completed ? completed : open;
                    row[column] = (int)row[column] + 1;
                }
            }

            table.Rows.Add(open);
            table.Rows.Add(completed);
            RefreshData(data, null);
        }
    }
}
