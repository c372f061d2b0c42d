/*
 * Exercises chart visuals end to end. RenderChart builds a renderer map by scanning an assembly
 * for IVisualRenderer types, loads a visual by its full type name, renders the manager's projects
 * onto a fresh panel and returns the first table of the chart's bound data set. Each test then
 * checks rows, cells or column counts of that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ProjectAbstractVisuals;
using ProjectLib;
using ProjectVisuals;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// A summary page creates each visual, hands it the renderers the plug-in scan found (keyed by full
	// type name) and renders it onto its panel; the chart on the panel holds the data the visual built.
	public class VisualsTests
	{
		static DataTable RenderChart(string visual, ProjectManager manager)
		{
			Dictionary<string, Type> renderers = new Dictionary<string, Type>();
			// Keys come from Type.ToString, the full type name, which is the key the visuals use
			// to look up their renderer.
			foreach (Type type in typeof(ColumnChartRenderer).Assembly.GetTypes())
				if (type.GetInterface("IVisualRenderer") != null) renderers.Add(type.ToString(), type);

			// GetType returns null for a name not in that assembly, so a misspelled visual makes
			// CreateInstance throw.
			IProjectVisual v = (IProjectVisual)Activator.CreateInstance(typeof(ProjectActivityBase).Assembly.GetType(visual));
			Panel surface = new Panel();
			v.Surface = surface;
			v.SetRenderers(renderers);
			v.Render(manager, null);
			// Takes the panel's first child; if the visual put anything else there, the cast
			// throws.
			UserControlChartRenderer chart = (UserControlChartRenderer)surface.Controls[0];
			return ((DataSet)chart.UltraChartControl.DataSource).Tables[0];
		}

		[Fact]
		public void ChartVisualsHandTheirRendererCountsOfOpenTasks()
		{
			ProjectManager manager = NewManager();
			User alice = new User();
			alice.UserName = "alice";
			manager.AddUser(alice);
			Milestone milestone = manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today);
			// The tasks are one assigned open task, one unassigned open task and one completed
			// task, which is left out of the counts.
			milestone.AddTask("open", alice).AssignedUser = alice;
			milestone.AddTask("nobody's", alice);
			milestone.AddTask("done", alice).SetCompleted(true, alice);

			DataTable incomplete = RenderChart("ProjectAbstractVisuals.IncompleteByUserColumnChartVisual", manager);
			Assert.Equal(1, incomplete.Rows.Count);
			// Alice's cell holds an int but the Unassigned cell holds a double, so the expected
			// values differ in type.
			Assert.Equal(1, incomplete.Rows[0]["alice"]);
			Assert.Equal(1.0, incomplete.Rows[0]["Unassigned"]);

			// The volatility visuals find their spline area renderer by name.
			DataTable activity = RenderChart("ProjectAbstractVisuals.ProjectActivitySplineChartVisual", manager);
			Assert.Equal("50 days", activity.Rows[0][0]);
			Assert.Equal(DateTime.Today.ToShortDateString(), activity.Columns[1].ColumnName);
		}

		[Fact]
		public void ColumnChartsKeepAColumnForEachSameNamedUserAndTag()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("Apollo").AddMilestone("M1", DateTime.Today);
			// Two users share the name bob, and a third is named Unassigned, matching the chart's
			// own column. Their tags repeat too, and one is named Count.
			foreach (string name in new[] { "bob", "bob", "Unassigned" })
			{
				User user = new User();
				user.UserName = name;
				manager.AddUser(user);
				Task task = milestone.AddTask("open", user);
				task.AssignedUser = user;
				task.AddLabel(manager.AddLabel(name == "bob" ? "x" : "Count"));
			}
			// Adds one more open task that nobody is assigned to.
			milestone.AddTask("nobody's", manager.GetUserList()[0]);

			// Each user still gets a separate column even when names collide, so three users give
			// five columns here.
			Assert.Equal(manager.GetUserList().Count + 2, RenderChart("ProjectAbstractVisuals.HoursByUserColumnChartVisual", manager).Columns.Count);
			Assert.Equal(5, RenderChart("ProjectAbstractVisuals.IncompleteByUserColumnChartVisual", manager).Columns.Count);
			Assert.Equal(4, RenderChart("ProjectAbstractVisuals.TaskCountByTagColumnChartVisual", manager).Columns.Count);
		}
	}
}
