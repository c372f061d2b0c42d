using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Writes or shows one comment. A null Comment makes a new one, created by the logged-in user,
	/// which the caller then adds to its commentable; an existing comment takes the text on OK and
	/// posts the change.
	/// </summary>
	public partial class FormComment : Form
	{
		private Comment _comment;
		private ProjectManager _manager;
		private EditModeType _mode;

		public FormComment()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public Comment Comment
		{
			get { return _comment; }
			set { _comment = value; }
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormComment_Load( object sender, EventArgs e )
		{
			if ( null != _comment )
			{
				textBoxComment.Text = _comment.Text;
				if ( null != _comment.CreatedBy )
					labelCreated.Text = _comment.CreatedBy.ToString() + ", " + _comment.CreatedOn.ToString();
			}

			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxComment.ReadOnly = true;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormComment_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			bool added = ( null == _comment );
			if ( added )
			{
				_comment = new Comment();
				if ( null != _manager )
					_comment.CreatedBy = _manager.LoggedInUser;
			}
			_comment.Text = textBoxComment.Text;
			if ( !added )
				_comment.Post( PostType.Record, EditType.Modify );
		}
	}
}
