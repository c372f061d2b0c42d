using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The label manager: adds, renames and deletes the labels of the project file. A deleted
	/// label is also taken off every project, milestone, task and note that carried it.
	/// LabelChanged is raised after each change so the views can filter and show labels anew.
	/// </summary>
	public partial class FormLabels : Form
	{
		private ProjectManager _manager;
		private EditModeType _editMode;
		private List<IAttachment> _attachmentPlugins;

		public event EventHandler LabelChanged;

		public FormLabels()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public EditModeType EditMode
		{
			set
			{
				_editMode = value;
				bool edit = _editMode != EditModeType.ReadOnly;
				textBoxName.Enabled = edit;
				buttonAdd.Enabled = edit;
				buttonRename.Enabled = edit;
				buttonDelete.Enabled = edit;
			}
		}

		public List<IAttachment> AttachmentPlugins
		{
			set { _attachmentPlugins = value; }
		}

		/// <summary>
		/// Lists the labels of the current file again, keeping the selected one selected.
		/// </summary>
		public void RefreshData()
		{
			ProjectLib.Label selected = listBoxLabels.SelectedItem as ProjectLib.Label;
			listBoxLabels.Items.Clear();
			if ( null == _manager )
				return;

			List<ProjectLib.Label> labels = _manager.GetLabelList();
			labels.Sort( new GenericLabelNameComparer() );
			foreach ( ProjectLib.Label label in labels )
				listBoxLabels.Items.Add( label );
			if ( null != selected && listBoxLabels.Items.Contains( selected ) )
				listBoxLabels.SelectedItem = selected;
		}

		private void onLabelChanged()
		{
			RefreshData();
			if ( null != LabelChanged )
				LabelChanged( this, EventArgs.Empty );
		}

		private void FormLabels_Load( object sender, EventArgs e )
		{
			RefreshData();
		}

		private void listBoxLabels_SelectedIndexChanged( object sender, EventArgs e )
		{
			ProjectLib.Label label = listBoxLabels.SelectedItem as ProjectLib.Label;
			if ( null != label )
				textBoxName.Text = label.Name;
		}

		/// <summary>
		/// A label name is needed, and no two labels share one.
		/// </summary>
		private bool validName( string name, ProjectLib.Label renamed )
		{
			if ( name.Length == 0 )
			{
				MessageBox.Show( Localizer.Instance.Translate( "You need to enter a Label name." ) );
				return false;
			}
			foreach ( ProjectLib.Label label in _manager.GetLabelList() )
			{
				if ( label != renamed && String.Compare( label.Name, name, true ) == 0 )
				{
					MessageBox.Show( Localizer.Instance.Translate( "A Label with this name already exists." ) );
					return false;
				}
			}
			return true;
		}

		private void buttonAdd_Click( object sender, EventArgs e )
		{
			string name = textBoxName.Text.Trim();
			if ( null == _manager || !validName( name, null ) )
				return;

			ProjectLib.Label label = _manager.AddLabel( name );

			RefreshData();
			listBoxLabels.SelectedItem = label;
			onLabelChanged();
		}

		private void buttonRename_Click( object sender, EventArgs e )
		{
			ProjectLib.Label label = listBoxLabels.SelectedItem as ProjectLib.Label;
			string name = textBoxName.Text.Trim();
			if ( null == label || name == label.Name || !validName( name, label ) )
				return;

			label.Name = name;
			onLabelChanged();
		}

		private void buttonDelete_Click( object sender, EventArgs e )
		{
			ProjectLib.Label label = listBoxLabels.SelectedItem as ProjectLib.Label;
			if ( null == label )
				return;

			if ( MessageBox.Show( Localizer.Instance.Translate( "Delete the selected Label? It is removed from every item that carries it." ), Localizer.Instance.Translate( "Confirmation" ), MessageBoxButtons.OKCancel ) != DialogResult.OK )
				return;

			_manager.DeleteLabel( label );

			textBoxName.Text = "";
			onLabelChanged();
		}

		private void buttonClose_Click( object sender, EventArgs e )
		{
			Close();
		}
	}
}
