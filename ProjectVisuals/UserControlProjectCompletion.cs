using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.UltraChart.Shared.Styles;
using ProjectLib;

namespace ProjectVisuals
{
    /// <summary>
    /// Column chart of the percentage of tasks completed in each project, counted over the tasks of
    /// its milestones as the project tree counts them.
    /// </summary>
    public class UserControlProjectCompletion : UserControlChartRenderer
    {
        public UserControlProjectCompletion()
        {
            UltraChartControl.ChartType = ChartType.ColumnChart;
        }

        public void RefreshData(ProjectManager manager)
        {
            DataSet data = new DataSet("DataSetVisual");
            DataTable table = new DataTable("DataTableVisual");
            data.Tables.Add(table);
            table.Columns.Add("Progress", typeof(string));
            DataRow row = table.NewRow();
            row["Progress"] = "% Complete";

            if (null != manager)
            {
                foreach (Project project in manager.GetProjectList())
                {
                    float total = 0;
                    float complete = 0;
                    foreach (Milestone milestone in project.GetMilestoneList(null))
                    {
                        MilestoneCountStruct counts = milestone.MilestoneCounts;
                        total += counts.TotalNumberTasks;
                        complete += counts.TotalNumberComplete;
                    }

                    // Column names must be unique, so a repeated project name gets a number.
                    string name = project.ToString();
                    for (int i = 2; table.Columns.Contains(name); i++) name = project.ToString() + " (" + i + ")";
                    table.Columns.Add(name, typeof(double));
                    row[name] = total > 0 ? Math.Round(complete / total * 100, 1) : 0;
                }
            }

            table.Rows.Add(row);
            RefreshData(data, null);
        }
    }
}
