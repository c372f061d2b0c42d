using System;
using System.Data;

namespace ProjectSummaries
{
	/// <summary>
	/// The tasks of a task summary, one row each, in the table TaskSummary: Task (name), Assigned
	/// (user name, empty when unassigned), Due.
	/// </summary>
	public class DataSetTaskSummary : DataSet
	{
		public DataSetTaskSummary() : base("DataSetTaskSummary")
		{
			DataTable table = Tables.Add("TaskSummary");
			table.Columns.Add("Task", typeof(string));
			table.Columns.Add("Assigned", typeof(string));
			table.Columns.Add("Due", typeof(DateTime));
		}

		public DataTable TaskSummary
		{
			get { return Tables["TaskSummary"]; }
		}
	}
}
