/*
 * Fills a details list with one item per row of a DataSetTaskSummary, reading through the table's
 * DefaultView so the sort and row filter set on that view decide the order and which rows show.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TSGlobalize;

namespace ProjectSummaries
{
	/// <summary>
	/// The list a task summary visual shows: task, assigned user and due date, in the order of the
	/// summary's view.
	/// </summary>
	public class UserControlTaskSummaryList : UserControl
	{
		private ListView listViewTasks;

		public UserControlTaskSummaryList()
		{
			InitializeComponent();
			foreach (ColumnHeader ch in listViewTasks.Columns)
				ch.Text = Localizer.Instance.Translate(ch.Text);
		}

		private void InitializeComponent()
		{
			this.listViewTasks = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listViewTasks
			// 
			this.listViewTasks.Columns.Add("Task", 220);
			this.listViewTasks.Columns.Add("Assigned", 100);
			this.listViewTasks.Columns.Add("Due", 80);
			this.listViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTasks.FullRowSelect = true;
			this.listViewTasks.Name = "listViewTasks";
			this.listViewTasks.View = System.Windows.Forms.View.Details;
			// 
			// UserControlTaskSummaryList
			// 
			this.Controls.Add(this.listViewTasks);
			this.Name = "UserControlTaskSummaryList";
			this.Size = new System.Drawing.Size(400, 300);
			this.ResumeLayout(false);
		}

		public void RefreshData(DataSetTaskSummary ds)
		{
			listViewTasks.BeginUpdate();
			listViewTasks.Items.Clear();
			foreach (DataRowView row in ds.TaskSummary.DefaultView)
			{
				ListViewItem item = listViewTasks.Items.Add((string)row["Task"]);
				// Assigned must hold a string, not DBNull, and the summary data stores an empty
				// string for unassigned tasks.
				item.SubItems.Add((string)row["Assigned"]);
				item.SubItems.Add(((DateTime)row["Due"]).ToShortDateString());
			}
			listViewTasks.EndUpdate();
		}
	}
}
