/*
 * Loads the manager's permission definitions into a checklist and every PermissionType value into
 * a drop-down when the form loads; callers set Manager before showing it, then read the checked
 * definitions and chosen type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Picks permission definitions of the file and one permission type, which the Users dialog
	/// then grants to the selected role.
	/// </summary>
	public partial class FormAddPermission : Form
	{
		private ProjectManager _manager;

		public FormAddPermission()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public List<PermissionDefinition> SelectedDefinitions
		{
			get
			{
				// Builds a new list from the checked items on every read; the list is empty when
				// nothing is checked.
				List<PermissionDefinition> result = new List<PermissionDefinition>();
				foreach ( object item in checkedListBoxDefinitions.CheckedItems )
					result.Add( item as PermissionDefinition );
				return result;
			}
		}

		public PermissionType PermissionType
		{
			get { return (PermissionType)comboBoxType.SelectedItem; }
		}

		private void FormAddPermission_Load( object sender, EventArgs e )
		{
			// Manager must already be set here, since Load reads _manager directly.
			foreach ( PermissionDefinition definition in _manager.PermissionDefinitions.Definitions )
				checkedListBoxDefinitions.Items.Add( definition );
			foreach ( PermissionType type in Enum.GetValues( typeof( PermissionType ) ) )
				comboBoxType.Items.Add( type );
			// Preselecting the first type means SelectedItem is set, so the PermissionType cast
			// has a value to unbox.
			comboBoxType.SelectedIndex = 0;
		}
	}
}
