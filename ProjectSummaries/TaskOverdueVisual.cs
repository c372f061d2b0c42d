using System;
using System.Windows.Forms;
using ProjectLib;
using ProjectQueries;

namespace ProjectSummaries
{
	/// <summary>
	/// TaskOverDueVisual - shows a list of overdue tasks
	/// </summary>
	public class TaskOverDueVisual : TaskSummaryBase, IProjectVisual
	{
		/// <summary>
		/// Visual title
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Visual unique ID
		/// </summary>
		public string Id
		{
			get
			{
				return "TaskOverDueVisual1";
			}
		}

		/// <summary>
		/// Visual name
		/// </summary>
		public string Name
		{
			get
			{
				return "Tasks Overdue";
			}
		}

		/// <summary>
		/// Whether this should be shown in the display.
		/// </summary>
		public bool Overview
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Visual type
		/// </summary>
		public VisualType VisualType
		{
			get
			{
				return VisualType.Listing;
			}
		}

		/// <summary>
		/// Renders the visual on the surface and sets the parameters
		/// </summary>
		/// <param name="manager">ProjectManager</param>
		/// <param name="parameters">Render parameters</param>
		public void Render(ProjectManager manager, object parameters)
		{
			RefreshData(manager, parameters);
		}

		/// <summary>
		/// Renders the visual in the popup
		/// </summary>
		/// <param name="manager">ProjectManager</param>
		/// <param name="parameters">Render parameters</param>
		public void RenderPopup(ProjectManager manager, object parameters)
		{
			// no popup rendering available. will be rendered in the standard form
		}

		/// <summary>
		/// Refreshes the data
		/// </summary>
		/// <param name="manager">ProjectManager.</param>
		/// <param name="parameters">Refresh parameters</param>
		public void RefreshData(ProjectManager manager, object parameters)
		{
			// add control if necessary
			if (!_surface.Controls.Contains(_visualControl))
			{
				// Runs only when the list is not already on the surface, so repeated refreshes
				// keep a single instance. Anything else on the surface is removed first.
				_surface.Controls.Clear();
				_surface.Controls.Add(_visualControl);
				// If manager is null, the list is still placed but its earlier data is left
				// unchanged.
				_visualControl.Dock = DockStyle.Fill;
			}

			// refresh data
			if (manager != null)
			{
				// create parameters
				TaskQueryParameter param = new TaskQueryParameter();
				// The query covers only the current project. The cutoff added below is yesterday's
				// date, so if today is 10 March, only unfinished tasks due by 9 March are
				// requested.
				param.Projects.Add(manager.CurrentProject);

				// set incomplete
				param.Options.Add("completed", "false");

				// set due range
				param.Options.Add("due_end", DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0)).ToShortDateString());

				// get tasks
				DataSetTaskSummary ds = GetData(manager, param, "Due", string.Empty, new GenericTaskComparerDue());

				// refresh
				_visualControl.RefreshData(ds);
			}
		}
	}
}
