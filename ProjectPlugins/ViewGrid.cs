namespace ProjectPlugins
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using TSGlobalize;

	/// <summary>
	/// The read-only, whole-row grid, its columns and its context menu items, as the milestone
	/// and task views both build them.
	/// </summary>
	static class ViewGrid
	{
		public static void Setup(DataGridView grid, string name, bool multiSelect, ContextMenuStrip menu)
		{
			grid.AutoGenerateColumns = false;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = multiSelect;
			grid.BackgroundColor = SystemColors.Window;
			grid.Dock = DockStyle.Fill;
			grid.Name = name;
			grid.ContextMenuStrip = menu;
			// Bound even before the grid has a parent, so the rows are there as soon as the data is.
			grid.BindingContext = new BindingContext();
		}

		public static ToolStripMenuItem AddMenuItem(ContextMenuStrip menu, string text, EventHandler click)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			if (null != click) item.Click += click;
			menu.Items.Add(item);
			return item;
		}

		public static DataGridViewColumn AddColumn(DataGridView grid, DataGridViewColumn column, string property, string header, int width)
		{
			column.DataPropertyName = property;
			column.Name = property;
			column.HeaderText = Localizer.Instance.Translate(header);
			column.Width = width;
			grid.Columns.Add(column);
			return column;
		}
	}
}
