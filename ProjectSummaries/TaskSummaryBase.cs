using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using ProjectQueries;
using SelroVik;

namespace ProjectSummaries
{
	/// <summary>
	/// Base of the task summary visuals: holds the surface and the list shown on it, and runs the
	/// task query whose result the list shows.
	/// </summary>
	public class TaskSummaryBase
	{
		protected Panel _surface;
		protected UserControlTaskSummaryList _visualControl = new UserControlTaskSummaryList();
		private EditModeType _mode;

		public Panel Surface
		{
			get { return _surface; }
			set { _surface = value; }
		}

		public EditModeType Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		/// <summary>
		/// The summaries draw their own list, so they take no renderers, exporters or subscriber.
		/// </summary>
		public void SetRenderers(Dictionary<string, Type> renderers) { }

		public void SetExporters(List<ITaskExporter> exporters) { }

		public void Subscribe(ISubscriber subscriber) { }

		public void Clean() { }

		/// <summary>
		/// Runs the task query with the parameter, puts the tasks in comparer order and returns them
		/// with the table's view sorted by sortColumn and filtered by filter (empty: none).
		/// </summary>
		protected DataSetTaskSummary GetData(ProjectManager manager, TaskQueryParameter parameter, string sortColumn, string filter, IComparer<Task> comparer)
		{
			List<TaskQueryParameter> parameters = new List<TaskQueryParameter>();
			parameters.Add(parameter);
			List<Task> tasks = new TaskByProjectQuery().Query(manager, parameters);
			if (null != comparer) tasks.Sort(comparer);

			DataSetTaskSummary ds = new DataSetTaskSummary();
			foreach (Task task in tasks)
			{
				ds.TaskSummary.Rows.Add(task.TaskName, null == task.AssignedUser ? string.Empty : task.AssignedUser.UserName, task.Due);
			}
			ds.TaskSummary.DefaultView.Sort = sortColumn;
			ds.TaskSummary.DefaultView.RowFilter = filter;
			return ds;
		}
	}
}
