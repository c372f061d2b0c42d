using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Ticks the labels of the project file that an item (task, milestone, project or note)
	/// carries. SetSelection takes the item's labels before the dialog shows; after OK,
	/// ApplySelection adds the ticked labels to an item and removes the unticked ones.
	/// </summary>
	public partial class FormLabelSelect : Form
	{
		private ProjectManager _manager;
		private List<ProjectLib.Label> _selection = new List<ProjectLib.Label>();

		public FormLabelSelect()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public void SetSelection( ILabeled labeled )
		{
			_selection = new List<ProjectLib.Label>( labeled.Labels );
		}

		public void ApplySelection( ILabeled labeled )
		{
			for ( int index = 0; index < checkedListBoxLabels.Items.Count; index++ )
			{
				ProjectLib.Label label = checkedListBoxLabels.Items[index] as ProjectLib.Label;
				bool isChecked = checkedListBoxLabels.GetItemChecked( index );

				if ( isChecked && !labeled.HasLabel( label ) )
					labeled.AddLabel( label );
				else if ( !isChecked && labeled.HasLabel( label ) )
					labeled.RemoveLabel( label );
			}
		}

		private void FormLabelSelect_Load( object sender, EventArgs e )
		{
			checkedListBoxLabels.Items.Clear();
			List<ProjectLib.Label> labels = _manager.GetLabelList();
			labels.Sort( new GenericLabelNameComparer() );
			foreach ( ProjectLib.Label label in labels )
				checkedListBoxLabels.Items.Add( label, _selection.Contains( label ) );
		}
	}
}
