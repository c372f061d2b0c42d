/*
 * Lists one commentable's comments, each row keeping its Comment in Tag. The host sets Manager,
 * Commentable and Mode and then calls RefreshData. Add goes through
 * ProjectMainForm.AddCommentToTask and Edit through a FormComment dialog, both given the manager
 * and mode. After an OK result or a confirmed delete, onDataChanged reloads the list and then
 * raises DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The comments of one commentable (a task) with Add, Edit and Delete. DataChanged is raised
	/// after each change, so the host can update its comment count.
	/// </summary>
	public partial class UserControlCommentsList : UserControl
	{
		private ProjectManager _manager;
		private ICommentable _commentable;
		private EditModeType _mode;

		public event EventHandler DataChanged;

		public UserControlCommentsList()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		public ICommentable Commentable
		{
			get { return _commentable; }
			set { _commentable = value; }
		}

		public EditModeType Mode
		{
			get { return _mode; }
			set
			{
				_mode = value;
				// Edit stays enabled in ReadOnly because it only opens FormComment, which is given
				// the mode; double-click opens it too.
				toolStripButtonAdd.Enabled = _mode != EditModeType.ReadOnly;
				toolStripButtonDelete.Enabled = _mode != EditModeType.ReadOnly;
			}
		}

		/// <summary>
		/// Lists the comments again, last changed first, keeping the selected one selected.
		/// </summary>
		public void RefreshData()
		{
			// The selection is read before Items.Clear, which would drop it; the comment is then
			// matched with == against each comment listed.
			Comment selected = selectedComment();
			listViewComments.BeginUpdate();
			listViewComments.Items.Clear();
			if ( null != _commentable )
			{
				List<Comment> comments = _commentable.GetComments();
				comments.Sort( new GenericCommentLastUpdateComparer() );
				foreach ( Comment comment in comments )
				{
					ListViewItem item = listViewComments.Items.Add( comment.ToString() );
					// A comment with no CreatedBy gets an empty cell.
					item.SubItems.Add( null != comment.CreatedBy ? comment.CreatedBy.ToString() : "" );
					item.SubItems.Add( comment.CreatedOn.ToString() );
					item.Tag = comment;
					item.Selected = ( comment == selected );
				}
			}
			listViewComments.EndUpdate();
		}

		private Comment selectedComment()
		{
			if ( listViewComments.SelectedItems.Count > 0 )
				return listViewComments.SelectedItems[0].Tag as Comment;
			return null;
		}

		private void onDataChanged()
		{
			RefreshData();
			if ( null != DataChanged )
				DataChanged( this, EventArgs.Empty );
		}

		private void toolStripButtonAdd_Click( object sender, EventArgs e )
		{
			if ( null == _commentable )
				return;

			// The null passed last is forwarded as is; only an OK result counts as a change.
			if ( ProjectMainForm.AddCommentToTask( _manager, _commentable, _mode, null ) == DialogResult.OK )
				onDataChanged();
		}

		private void toolStripButtonEdit_Click( object sender, EventArgs e )
		{
			Comment comment = selectedComment();
			if ( null == comment )
				return;

			// The dialog works on the listed Comment object; the list is reloaded only when it
			// closes with OK.
			FormComment f = new FormComment();
			f.Comment = comment;
			f.Manager = _manager;
			f.Mode = _mode;
			if ( f.ShowDialog() == DialogResult.OK )
				onDataChanged();
		}

		private void toolStripButtonDelete_Click( object sender, EventArgs e )
		{
			Comment comment = selectedComment();
			if ( null == comment )
				return;

			if ( MessageBox.Show( Localizer.Instance.Translate( "Delete the selected Comment?" ), Localizer.Instance.Translate( "Confirmation" ), MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				// Removal happens only after OK in the confirmation box; Cancel leaves the list
				// untouched.
				_commentable.RemoveComment( comment );
				onDataChanged();
			}
		}
	}
}
