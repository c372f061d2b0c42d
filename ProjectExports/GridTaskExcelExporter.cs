/*
 * Exports the rows of an UltraGrid to an Excel file the user picks, as a task exporter that always
 * shows and needs no setup. Export ignores the manager and task list, uses the grid passed as
 * parameters, and returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace ProjectExports
{
	public class GridTaskExcelExporter : ITaskExporter
	{
		//////////////////////////////////////////////////
		private string _defaultPath = String.Empty;

		//////////////////////////////////////////////////
		#region ITaskExporter Members

		private ProjectManager _manager;
		public ProjectManager ProjectManager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		public string Name { get { return "Excel..."; } }
		public override string ToString() { return Name; }

		public bool Displayed { get { return true; } }

		public string DefaultPath { set { _defaultPath = value; } }

		public object Export( ProjectManager manager, List<Task> tasks, object parameters )
		{
			// Any other parameters object skips the dialog, so nothing is written.
			if( parameters != null && parameters is UltraGrid )
			{
				UltraGrid grid = parameters as UltraGrid;
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.InitialDirectory = _defaultPath;
				dialog.Filter = "Excel|*.xls";
				// Cancelling the dialog leaves no file written.
				if( dialog.ShowDialog() == DialogResult.OK )
				{
					UltraGridExcelExporter exporter = new UltraGridExcelExporter();
					exporter.Export( grid, dialog.FileName );
				}
			}

			// no object returned
			return null;
		}

		public bool HasConfiguration { get { return false; } }
		/// <summary>
		/// Does nothing, matching HasConfiguration returning false.
		/// </summary>
		public void Configure( ProjectManager manager )
		{
		}

		#endregion
	}
}
