/*
 * Shows an attachable's attachments in a details list and changes them only through the
 * IAttachment objects themselves: each row keeps its attachment in Tag, and Open, Edit and Delete
 * act on the selected row's object. The host sets Attachable and Mode, then calls RefreshData,
 * which also rebuilds the Add drop-down from ProjectMainForm.AttachmentPlugins. Every successful
 * change goes through onAttachmentChanged, which reloads the list before raising
 * AttachmentChanged, so handlers see the new state.
 */
using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The attachments of one attachable (task, project or the whole file). New ones are made from
	/// the attachment plug-ins the main window found; each plug-in asks for its own data.
	/// AttachmentChanged is raised after each change.
	/// </summary>
	public partial class UserControlAttachmentList : UserControl
	{
		/// <summary>
		/// Set by the host; while it is null the list stays empty and Add returns at once.
		/// </summary>
		private IAttachable _attachable;
		private EditModeType _mode;

		public event EventHandler AttachmentChanged;

		public UserControlAttachmentList()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public IAttachable Attachable
		{
			get { return _attachable; }
			set { _attachable = value; }
		}

		public EditModeType Mode
		{
			get { return _mode; }
			set
			{
				_mode = value;
				// ReadOnly disables Add, Edit and Delete but leaves Open, so attachments can still
				// be viewed; setting Mode does not reload the list.
				toolStripDropDownButtonAdd.Enabled = _mode != EditModeType.ReadOnly;
				toolStripButtonEdit.Enabled = _mode != EditModeType.ReadOnly;
				toolStripButtonDelete.Enabled = _mode != EditModeType.ReadOnly;
			}
		}

		public void RefreshData()
		{
			// Rebuilding the Add entries on every refresh picks up the plug-in list as
			// ProjectMainForm holds it now.
			fillAddItems();
			listViewAttachments.BeginUpdate();
			listViewAttachments.Items.Clear();
			if ( null != _attachable )
			{
				foreach ( IAttachment attachment in _attachable.GetAttachments() )
				{
					// Columns are the plug-in name as type, DataString and Description.
					ListViewItem item = listViewAttachments.Items.Add( attachment.Name );
					item.SubItems.Add( attachment.DataString );
					item.SubItems.Add( attachment.Description );
					item.Tag = attachment;
				}
			}
			listViewAttachments.EndUpdate();
		}

		private IAttachment selectedAttachment()
		{
			// MultiSelect is off, so this is the one selected row; null when nothing is selected.
			if ( listViewAttachments.SelectedItems.Count > 0 )
				return listViewAttachments.SelectedItems[0].Tag as IAttachment;
			return null;
		}

		private void onAttachmentChanged()
		{
			RefreshData();
			if ( null != AttachmentChanged )
				AttachmentChanged( this, EventArgs.Empty );
		}

		/// <summary>
		/// One Add entry per attachment plug-in, rebuilt with the list.
		/// </summary>
		private void fillAddItems()
		{
			toolStripDropDownButtonAdd.DropDownItems.Clear();
			// Until the plug-ins are loaded the Add drop-down stays empty.
			if ( null == ProjectMainForm.AttachmentPlugins )
				return;
			foreach ( IAttachment plugin in ProjectMainForm.AttachmentPlugins )
			{
				ToolStripItem item = toolStripDropDownButtonAdd.DropDownItems.Add( plugin.Name );
				item.Tag = plugin;
				item.Click += new EventHandler( addItem_Click );
			}
		}

		/// <summary>
		/// A fresh attachment of the plug-in's type is added once the plug-in has taken its data.
		/// </summary>
		private void addItem_Click( object sender, EventArgs e )
		{
			IAttachment plugin = ( sender as ToolStripItem ).Tag as IAttachment;
			if ( null == _attachable || null == plugin )
				return;

			// A new instance is made through the plug-in type's parameterless constructor, so the
			// menu's plug-in object is never stored in the attachable.
			IAttachment attachment = Activator.CreateInstance( plugin.GetType() ) as IAttachment;
			// The source check comes before SetSource, so an unsupported attachment never receives
			// the source.
			if ( !attachment.SourceSupported( ProjectMainForm.Source ) )
			{
				MessageBox.Show( Localizer.Instance.Translate( "This attachment type is not supported by the current project source." ) );
				return;
			}
			attachment.SetSource( ProjectMainForm.Source );

			// SetData(null) lets the attachment ask for its own data; false, such as a cancel,
			// adds nothing.
			if ( attachment.SetData( null ) )
			{
				_attachable.AddAttachment( attachment );
				onAttachmentChanged();
			}
		}

		private void toolStripButtonOpen_Click( object sender, EventArgs e )
		{
			IAttachment attachment = selectedAttachment();
			if ( null != attachment )
				attachment.GetData();
		}

		private void toolStripButtonEdit_Click( object sender, EventArgs e )
		{
			IAttachment attachment = selectedAttachment();
			// Edit reuses SetData(null) on the existing attachment; the list is refreshed only
			// when it returns true.
			if ( null != attachment && attachment.SetData( null ) )
				onAttachmentChanged();
		}

		private void toolStripButtonDelete_Click( object sender, EventArgs e )
		{
			IAttachment attachment = selectedAttachment();
			if ( null == attachment )
				return;

			if ( MessageBox.Show( Localizer.Instance.Translate( "Delete the selected Attachment?" ), Localizer.Instance.Translate( "Confirmation" ), MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				// The attachment deletes its own data first; only when that returns true is it
				// removed from the attachable, so a failed delete keeps the row.
				if ( attachment.DeleteData() )
				{
					_attachable.RemoveAttachment( attachment );
					onAttachmentChanged();
				}
			}
		}
	}
}
