/*
 * Builds a chart table of how many tasks were open on each day, averaged over trailing windows,
 * and hands it to a renderer. GetChartData sorts the tasks into one bucket per day, from the first
 * task's creation date up to three days past today. It then adds one integer column per seven-day
 * step and fills one row per entry in days. GetAverageTaskCount supplies each cell from those day
 * buckets. The renderer is refreshed even when there is no manager or no task, and then gets a
 * table with no columns.
 */
using System;
using System.Collections.Generic;
using ProjectLib;
using System.Data;


namespace ProjectAbstractVisuals
{
    public class ProjectActivityBase : ProjectChartBase
    {
        /// <summary>
        /// Each entry in days becomes a row labelled like "7 days", whose cells average the
        /// open-task counts over that many preceding days.
        /// </summary>
        protected void GetChartData(ProjectManager manager, object parameters, int[] days, IVisualRenderer renderer)
        {
            DataSet dataSet = new DataSet("VisualDataSet");
            DataTable dataTable = new DataTable("VisualDataTable");
            dataSet.Tables.Add(dataTable);

            if (null != manager)
            {
                List<Task> taskList = manager.GetEntireTaskList();
                if (taskList.Count > 0)
                {
                    // Sorting with the created-on comparer lets the first task's creation date
                    // serve as the start of the timeline.
                    taskList.Sort(new GenericTaskComparerCreatedOn());

                    DateTime startTime = taskList[0].CreatedOn.Date;
                    DateTime endTime = DateTime.UtcNow.Date.AddDays(3);

                    DataColumn dataColumn = new DataColumn("Value");
                    dataColumn.DataType = typeof(string);
                    dataTable.Columns.Add(dataColumn);

                    // Keys run from startTime for span.Days days, so endTime itself gets no
                    // bucket; ten days of history gives a 13-day span and keys for days 0 through
                    // 12.
                    TimeSpan span = endTime.Subtract(startTime);

                    Dictionary<DateTime, List<Task>> taskDictionary = new Dictionary<DateTime, List<Task>>();
                    for (int dateCounter = 0; dateCounter < span.Days; dateCounter++)
                    {
                        DateTime theTime = startTime.AddDays(dateCounter);
                        List<Task> activityList = new List<Task>();
                        taskDictionary.Add(theTime, activityList);
                    }

                    foreach (DateTime theTime in taskDictionary.Keys)
                    {
                        List<Task> activityList = taskDictionary[theTime];
                        foreach (Task task in taskList)
                        {
                            // A task counts as open on a day if it was created by then and, when
                            // completed, was finished after that day.
                            if (task.Completed)
                            {
                                if ((task.CreatedOn.Date <= theTime) && ((task.CompletedOn.Date.ToUniversalTime() > theTime)))
                                {
                                    activityList.Add(task);
                                }
                            }
                            else
                            {
                                if (task.CreatedOn.Date <= theTime)
                                {
                                    activityList.Add(task);
                                }
                            }
                        }
                    }

                    // Columns step a week from startTime up to endTime, so a 13-day span gives
                    // columns on days 0 and 7. Each column is named by the short date string that
                    // the row cells below are keyed by.
                    for (DateTime theTime = startTime; theTime <= endTime.Date; theTime = theTime.AddDays(7))
                    {
                        dataColumn = new DataColumn(theTime.Date.ToShortDateString());
                        dataColumn.DataType = typeof(int);
                        dataTable.Columns.Add(dataColumn);
                    }

                    List<int> dayList = new List<int>(days);
                    foreach (int day in dayList)
                    {
                        DateTime runningTime = startTime;
                        DataRow row = dataTable.NewRow();
                        row[0] = day + " days";
                        while (runningTime <= endTime.Date)
                        {
                            int averageTaskCount = GetAverageTaskCount(day, runningTime, taskDictionary);
                            row[runningTime.Date.ToShortDateString()] = averageTaskCount;
                            runningTime = runningTime.AddDays(7);
                        }
                        dataTable.Rows.Add(row);
                    }
                }
            }
            renderer.RefreshData(dataSet, parameters);
        }

        /// <summary>
        /// Averages the bucket at startDate with each of the nosOfDays preceding buckets that
        /// exist, using integer division; counts 4 and 2 with nosOfDays 1 give 3. A date with no
        /// bucket instead takes the count of the nearest earlier bucket.
        /// </summary>
        private int GetAverageTaskCount(int nosOfDays, DateTime startDate, Dictionary<DateTime, List<Task>> dictionary)
        {
            int result = 0;
            if (dictionary.ContainsKey(startDate))
            {
                int taskCount = dictionary[startDate].Count;
                int dayCounter = 1, divider = 1;
                for (; dayCounter <= nosOfDays; dayCounter++)
                {
                    if (dictionary.ContainsKey(startDate.Subtract(new TimeSpan(dayCounter, 0, 0, 0))))
                    {
                        taskCount = taskCount + dictionary[startDate.Subtract(new TimeSpan(dayCounter, 0, 0, 0))].Count;
                        divider++;
                    }
                }
                taskCount = taskCount / divider;
                result = taskCount;
            }
            else
            {
                int dayCounter = 1;
                DateTime newTimeMark = startDate.Subtract(new TimeSpan(dayCounter, 0, 0, 0));
                while (!dictionary.ContainsKey(newTimeMark))
                {
                    dayCounter++;
                    newTimeMark = startDate.Subtract(new TimeSpan(dayCounter, 0, 0, 0));
                }
                result = dictionary[newTimeMark].Count;
            }
            return result;
        }
    }
}
