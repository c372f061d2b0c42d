using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// View › Monitor: one diagnostic window for the whole program. It logs the messages sent to
	/// Message and the change posts of the current project file. Closing it only hides it, so the
	/// log is kept for the next Show.
	/// </summary>
	public partial class FormMonitor : Form
	{
		private static FormMonitor _instance;
		private ProjectManager _manager;

		public FormMonitor()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		/// <summary>
		/// The single monitor window, created on first use.
		/// </summary>
		public static FormMonitor Instance
		{
			get
			{
				if ( null == _instance || _instance.IsDisposed )
					_instance = new FormMonitor();
				return _instance;
			}
		}

		/// <summary>
		/// The project file whose change posts are logged; the previous one is let go.
		/// </summary>
		public ProjectManager Manager
		{
			set
			{
				if ( null != _manager )
					_manager.ProjectDataChanged -= new ProjectDataChangedEvent( _manager_ProjectDataChanged );
				_manager = value;
				if ( null != _manager )
					_manager.ProjectDataChanged += new ProjectDataChangedEvent( _manager_ProjectDataChanged );
				Message( "Project file: " + ( null == _manager ? "(none)" : _manager.Name ) );
			}
		}

		/// <summary>
		/// Adds a time-stamped line to the log.
		/// </summary>
		public static void Message( string text )
		{
			FormMonitor monitor = Instance;
			string line = DateTime.Now.ToString( "HH:mm:ss.fff" ) + "  " + text + Environment.NewLine;
			if ( monitor.InvokeRequired )
				monitor.BeginInvoke( new MethodInvoker( delegate { monitor.textBoxLog.AppendText( line ); } ) );
			else
				monitor.textBoxLog.AppendText( line );
		}

		void _manager_ProjectDataChanged( Guid id, long internalVersion, PostType postType, EditType editType, object data )
		{
			Message( String.Format( "Post {0}/{1} id {2} version {3} {4}", postType, editType, id, internalVersion, data ) );
		}

		private void buttonClear_Click( object sender, EventArgs e )
		{
			textBoxLog.Clear();
		}

		private void FormMonitor_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( e.CloseReason == CloseReason.UserClosing )
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
