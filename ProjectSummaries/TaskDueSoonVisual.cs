using System;
using System.Windows.Forms;
using ProjectLib;
using ProjectQueries;

namespace ProjectSummaries
{
	/// <summary>
	/// TaskDueSoonVisual - shows a list of tasks that are due soon (within 7 days)
	/// </summary>
	public class TaskDueSoonVisual : TaskSummaryBase, IProjectVisual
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
				return "TaskDueSoonVisual1";
			}
		}

		/// <summary>
		/// Visual name
		/// </summary>
		public string Name
		{
			get
			{
				return "Tasks Due Soon (Next 7 Days)";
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
			// Render hands off to RefreshData, so the first display and every later refresh take
			// the same path. The parameters are not used.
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
				// As in the overdue visual, this runs only when the list is missing, and it
				// replaces every other control on the surface.
				_surface.Controls.Clear();
				_surface.Controls.Add(_visualControl);
				// A null manager leaves the placed list showing its earlier data.
				_visualControl.Dock = DockStyle.Fill;
			}

			// refresh data
			if (manager != null)
			{
				// create parameters
				TaskQueryParameter param = new TaskQueryParameter();
				param.Projects.Add(manager.CurrentProject);

				// set incomplete
				param.Options.Add("completed", "false");

				// set due range
				param.Options.Add("due_begin", DateTime.Now.Date.ToString());
				// Both bounds are dates at midnight. If today is 10 March, the range runs from 10
				// March 00:00 to 17 March 00:00.
				param.Options.Add("due_end", DateTime.Now.Date.AddDays(7).ToString());

				// get tasks
				DataSetTaskSummary ds = GetData(manager, param, "Due", string.Empty, new GenericTaskComparerDue());

				// refresh
				_visualControl.RefreshData(ds);
			}
		}
	}
}
