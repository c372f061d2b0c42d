/*
 * Shows one task query as a list with a title, an optional data column and a rating column, plus a
 * context menu for the selected task. RefreshData runs TaskByProjectQuery through Manager with
 * Parameter, sorts with Comparer, stops at Limit and reselects the last selected task. That task,
 * kept in _currentTask, drives the summary tooltip, comments, attachments and menu opening; export
 * and clipboard work on the current selection. Column widths are stored in settings under the
 * control's Name, on Load and Dispose when AutoSave is on. Popup float forms live in one static
 * list shared by every instance. Manager must be set before Load and RefreshData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ProjectLib;
using ProjectQueries;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	public class UserControlTaskSummary : System.Windows.Forms.UserControl
	{
		private TSControls.AutoListView listViewTasks;
		private System.Windows.Forms.ColumnHeader columnHeaderTaskName;
		private System.Windows.Forms.ColumnHeader columnHeaderTaskRating;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelTitle;

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.ColumnHeader columnHeaderData;
		private System.Windows.Forms.ToolTip toolTipMain;
		private LinkLabel linkLabelFloat;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem seeTaskDetailsToolStripMenuItem;
		private ToolStripMenuItem commentsToolStripMenuItem;
		private ToolStripMenuItem attachmentsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem exportSelectedToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem copyToClipboardToolStripMenuItem;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// When null, RefreshData runs the query with no parameter list.
		/// </summary>
		private TaskQueryParameter _parameter;
		private ProjectLib.ProjectManager _manager;
		private IComparer<Task> _comparer;
		/// <summary>
		/// Zero or negative means no cap on the number of rows.
		/// </summary>
		private int _limit = 0;
		/// <summary>
		/// Key looked up in each task's ReportDataHash; when empty, RefreshData removes the data
		/// column.
		/// </summary>
		private string _dataProperty = "";
		private EditModeType _mode;
		private List<IAttachment> _attachmentPlugins;
		/// <summary>
		/// While true, every selection change re-shows the summary tooltip for the new task.
		/// </summary>
		private bool _showingTaskDetails = false;
		/// <summary>
		/// Last task the user selected. It is kept when the selection is cleared and across
		/// RefreshData, and it is set to null only when a query returns no tasks.
		/// </summary>
		private Task _currentTask = null;
		private bool _hideCompleted = false;
		private bool _autoSave = true;
		private bool _showFloatOption = false;
		/// <summary>
		/// Static, so every instance shares it; a float is found by the name this control's Name
		/// plus "Float".
		/// </summary>
		public static List<FormTaskSummaryFloat> Floats;

		/// <summary>
		/// Column widths are written to settings after base disposal, only when AutoSave is set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);

			if (_autoSave)
			{
				ProjectManagerSettings.Settings.GetSummaryColumnSizes(this.Name).ColumnWidthTaskName = columnHeaderTaskName.Width;
				ProjectManagerSettings.Settings.GetSummaryColumnSizes(this.Name).ColumnWidthTaskData = columnHeaderData.Width;
			}
		}

		/// <summary>
		/// The list view is owner-drawn, so the DrawSubItem and DrawColumnHeader handlers wired
		/// here do its painting. The export item has no Click handler; loadTaskExportPlugins fills
		/// its drop-down.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listViewTasks = new TSControls.AutoListView();
			this.columnHeaderTaskName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderData = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTaskRating = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( this.components);
			this.seeTaskDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.commentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.attachmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exportSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelData = new System.Windows.Forms.Panel();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.linkLabelFloat = new System.Windows.Forms.LinkLabel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.toolTipMain = new System.Windows.Forms.ToolTip( this.components);
			this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStrip1.SuspendLayout();
			this.panelData.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewTasks
			// 
			this.listViewTasks.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderTaskName,
			this.columnHeaderData,
			this.columnHeaderTaskRating});
			this.listViewTasks.ContextMenuStrip = this.contextMenuStrip1;
			this.listViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTasks.DoubleClickDoesCheck = false;
			this.listViewTasks.FullRowSelect = true;
			this.listViewTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewTasks.HideSelection = false;
			this.listViewTasks.Location = new System.Drawing.Point( 0, 0);
			this.listViewTasks.Name = "listViewTasks";
			this.listViewTasks.OwnerDraw = true;
			this.listViewTasks.ShowItemToolTips = true;
			this.listViewTasks.Size = new System.Drawing.Size( 354, 251);
			this.listViewTasks.TabIndex = 2;
			this.listViewTasks.UseCompatibleStateImageBehavior = false;
			this.listViewTasks.View = System.Windows.Forms.View.Details;
			this.listViewTasks.DoubleClick += new System.EventHandler( this.listViewTasks_DoubleClick);
			this.listViewTasks.SelectedIndexChanged += new System.EventHandler( this.listViewTasks_SelectedIndexChanged);
			this.listViewTasks.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler( this.listViewTasks_DrawSubItem);
			this.listViewTasks.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler( this.listViewTasks_DrawColumnHeader);
			this.listViewTasks.Leave += new System.EventHandler( this.listViewTasks_Leave);
			// 
			// columnHeaderTaskName
			// 
			this.columnHeaderTaskName.Text = "Task";
			this.columnHeaderTaskName.Width = 218;
			// 
			// columnHeaderData
			// 
			this.columnHeaderData.Text = "Data";
			// 
			// columnHeaderTaskRating
			// 
			this.columnHeaderTaskRating.Text = "Rating";
			this.columnHeaderTaskRating.Width = 100;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.seeTaskDetailsToolStripMenuItem,
			this.toolStripSeparator2,
			this.commentsToolStripMenuItem,
			this.toolStripSeparator1,
			this.attachmentsToolStripMenuItem,
			this.toolStripSeparator3,
			this.exportSelectedToolStripMenuItem,
			this.toolStripSeparator4,
			this.copyToClipboardToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size( 172, 160);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip1_Opening);
			// 
			// seeTaskDetailsToolStripMenuItem
			// 
			this.seeTaskDetailsToolStripMenuItem.Name = "seeTaskDetailsToolStripMenuItem";
			this.seeTaskDetailsToolStripMenuItem.Size = new System.Drawing.Size( 171, 22);
			this.seeTaskDetailsToolStripMenuItem.Text = "Task Summary";
			this.seeTaskDetailsToolStripMenuItem.Click += new System.EventHandler( this.seeTaskDetailsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 168, 6);
			// 
			// commentsToolStripMenuItem
			// 
			this.commentsToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.comment;
			this.commentsToolStripMenuItem.Name = "commentsToolStripMenuItem";
			this.commentsToolStripMenuItem.Size = new System.Drawing.Size( 171, 22);
			this.commentsToolStripMenuItem.Text = "Comments";
			this.commentsToolStripMenuItem.Click += new System.EventHandler( this.commentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 168, 6);
			// 
			// attachmentsToolStripMenuItem
			// 
			this.attachmentsToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.attachment;
			this.attachmentsToolStripMenuItem.Name = "attachmentsToolStripMenuItem";
			this.attachmentsToolStripMenuItem.Size = new System.Drawing.Size( 171, 22);
			this.attachmentsToolStripMenuItem.Text = "Attachments";
			this.attachmentsToolStripMenuItem.Click += new System.EventHandler( this.attachmentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 168, 6);
			// 
			// exportSelectedToolStripMenuItem
			// 
			this.exportSelectedToolStripMenuItem.Name = "exportSelectedToolStripMenuItem";
			this.exportSelectedToolStripMenuItem.Size = new System.Drawing.Size( 171, 22);
			this.exportSelectedToolStripMenuItem.Text = "Export Selected";
			// 
			// panelData
			// 
			this.panelData.Controls.Add( this.listViewTasks);
			this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelData.Location = new System.Drawing.Point( 0, 20);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size( 354, 251);
			this.panelData.TabIndex = 7;
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.Add( this.linkLabelFloat);
			this.panelTitle.Controls.Add( this.labelTitle);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point( 0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size( 354, 20);
			this.panelTitle.TabIndex = 8;
			// 
			// linkLabelFloat
			// 
			this.linkLabelFloat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelFloat.AutoSize = true;
			this.linkLabelFloat.Location = new System.Drawing.Point( 314, 3);
			this.linkLabelFloat.Name = "linkLabelFloat";
			this.linkLabelFloat.Size = new System.Drawing.Size( 37, 13);
			this.linkLabelFloat.TabIndex = 0;
			this.linkLabelFloat.TabStop = true;
			this.linkLabelFloat.Text = "popup";
			this.linkLabelFloat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0)));
			this.labelTitle.Location = new System.Drawing.Point( 0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size( 308, 20);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Title";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelTitle.MouseHover += new System.EventHandler( this.labelTitle_MouseHover);
			// 
			// copyToClipboardToolStripMenuItem
			// 
			this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
			this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size( 171, 22);
			this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
			this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler( this.copyToClipboardToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 168, 6);
			// 
			// UserControlTaskSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.panelData);
			this.Controls.Add( this.panelTitle);
			this.Name = "UserControlTaskSummary";
			this.Size = new System.Drawing.Size( 354, 271);
			this.Load += new System.EventHandler( this.UserControlTaskSummary_Load);
			this.contextMenuStrip1.ResumeLayout( false);
			this.panelData.ResumeLayout( false);
			this.panelTitle.ResumeLayout( false);
			this.panelTitle.PerformLayout();
			this.ResumeLayout( false);
		}

		public bool AutoSave
		{
			get
			{
				return _autoSave;
			}
			set
			{
				_autoSave = value;
			}
		}

		/// <summary>
		/// The click event occurs when an item is double clicked.
		/// </summary>
		public event EventHandler ItemDoubleClick;

		public UserControlTaskSummary()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this);
			Localizer.Instance.TranslateContextMenuStrip( contextMenuStrip1);

			// Created once, by whichever instance is constructed first.
			if (UserControlTaskSummary.Floats == null) UserControlTaskSummary.Floats = new List<FormTaskSummaryFloat>();
			// _showFloatOption starts false, so the popup link starts hidden until ShowFloatOption
			// is set.
			this.setFloatOption();
	
			listViewTasks.KeyDown +=new KeyEventHandler(listViewTasks_KeyDown);

			linkLabelFloat.LinkClicked +=new LinkLabelLinkClickedEventHandler( linkLabelFloat_LinkClicked);
			foreach (ColumnHeader ch in listViewTasks.Columns)
			{
				ch.Text = Localizer.Instance.Translate( ch.Text);
			}
		}

		/// <summary>
		/// Rebuilds the export drop-down from ProjectMainForm.TaskExportPlugins, one item per
		/// exporter, with the exporter kept in the item's Tag. When no exporter exists, the export
		/// item and its separator are hidden. This runs after Load's permission check, so it can
		/// hide the item again.
		/// </summary>
		private void loadTaskExportPlugins()
		{
			if (DesignMode) return;

			exportSelectedToolStripMenuItem.DropDownItems.Clear();
			ToolStripItem mi;
			foreach (ITaskExporter exporter in ProjectMainForm.TaskExportPlugins)
			{
				mi = exportSelectedToolStripMenuItem.DropDownItems.Add( Localizer.Instance.Translate( "Export to ")+Localizer.Instance.Translate( exporter.Name));
				mi.Tag = exporter;
				mi.Click += new EventHandler( item_Click);
			}

			if (exportSelectedToolStripMenuItem.DropDownItems.Count <= 0)
			{
				toolStripSeparator3.Visible = false;
				exportSelectedToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Asks for confirmation, then hands every selected task to the exporter from the clicked
		/// item's Tag. Any exception ends up in a message box, not in the caller.
		/// </summary>
		private void item_Click(object sender, EventArgs e)
		{
			if (listViewTasks.SelectedItems.Count > 0 && (sender is ToolStripItem))
			{
				ToolStripItem mi = sender as ToolStripItem;
				if (mi.Tag is ITaskExporter)
				{
					try
					{
						ITaskExporter exporter = mi.Tag as ITaskExporter;
						if (MessageBox.Show( string.Format( Localizer.Instance.Translate( "Export the selected Tasks to {0}?"), exporter.Name), Localizer.Instance.Translate( "Export"), MessageBoxButtons.OKCancel) == DialogResult.OK)
						{
							List<Task> list = new List<Task>();
							foreach (ListViewItem item in listViewTasks.SelectedItems)
							{
								list.Add( item.Tag as Task);
							}

							exporter.ProjectManager = _manager;
							exporter.DefaultPath = ProjectManagerSettings.Settings.GetString( "DefaultExportFolderPath", "");
							exporter.Export( _manager, list, null);
						}
					}
					catch (Exception ex) { MessageBox.Show( ex.Message, Localizer.Instance.Translate( "Export")); }
				}
			}
		}

		/// <summary>
		/// Export is visible only when the "exports" permission is exactly Edit; a null Manager
		/// also hides it.
		/// </summary>
		private void UserControlTaskSummary_Load(object sender, EventArgs e)
		{
			if (_manager == null || _manager.LoggedInUser.Role.GetPermission( "exports") != PermissionType.Edit)
			{
				exportSelectedToolStripMenuItem.Visible = false;
				toolStripSeparator4.Visible = false;
			}
			else
			{
				exportSelectedToolStripMenuItem.Visible = true;
				toolStripSeparator4.Visible = true;
			}

			if (_autoSave)
			{
				columnHeaderTaskName.Width = ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskName;
				columnHeaderData.Width = ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskData;
			}

			loadTaskExportPlugins();
		}

		/// <summary>
		/// Esc hides the task summary tooltip; Ctrl+Alt+S shows it.
		/// </summary>
		private void listViewTasks_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.hideTaskDetails();
			}
			else if (e.Control && e.Alt && e.KeyCode == Keys.S)
			{
				this.showTaskDetails();
			}
		}

		/// <summary>
		/// Reuses a float from the shared list whose Name matches; if several match, the last one
		/// wins. A new float copies this control's mode, attachment plugins and HideCompleted, and
		/// is removed from the list when it closes.
		/// </summary>
		private void linkLabelFloat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FormTaskSummaryFloat form = null;
			foreach (FormTaskSummaryFloat f in Floats)
			{
				if (f.Name == this.Name+"Float")
				{
					form = f;
				}
			}

			if (null == form)
			{
				form = new FormTaskSummaryFloat();

				form.SummaryList = this;
				form.Mode = this._mode;
				form.AttachmentPlugins = this._attachmentPlugins;
				form.HideCompleted = this._hideCompleted;

				form.FormClosed +=new FormClosedEventHandler( form_FormClosed);

				Floats.Add( form);
			}
			form.Show();
			form.BringToFront();
		}

		/// <summary>
		/// Removing the closed form lets the next link click create a new one.
		/// </summary>
		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (sender is FormTaskSummaryFloat)
			{
				Floats.Remove( sender as FormTaskSummaryFloat);
			}
		}

		public string Title
		{
			get
			{
				return labelTitle.Text;
			}
			set
			{
				labelTitle.Text = value;
			}
		}

		/// <summary>
		/// Used by the comments and attachments dialogs and passed to new floats; the comment and
		/// attachment handlers can raise it to Edit.
		/// </summary>
		public EditModeType Mode
		{
			set
			{
				this._mode = value;
			}
		}

		/// <summary>
		/// Only passed on to new float forms; RefreshData does not read it.
		/// </summary>
		public bool HideCompleted
		{
			set
			{
				this._hideCompleted = value;
			}
		}

		public List<IAttachment> AttachmentPlugins
		{
			set
			{
				this._attachmentPlugins = value;
			}
		}

		public ProjectLib.ProjectManager Manager
		{
			get
			{
				return _manager;
			}
			set
			{
				_manager = value;
			}
		}

		public TaskQueryParameter Parameter
		{
			get
			{
				return _parameter;
			}
			set
			{
				_parameter = value;
			}
		}

		public IComparer<Task> Comparer
		{
			get
			{
				return _comparer;
			}
			set
			{
				_comparer = value;
			}
		}

		public int Limit
		{
			get
			{
				return _limit;
			}
			set
			{
				_limit = value;
			}
		}

		public bool ShowFloatOption
		{
			get
			{
				return _showFloatOption;
			}
			set
			{
				_showFloatOption = value;
				// Applies the new visibility at once, without waiting for a refresh.
				setFloatOption();
			}
		}

		private void setFloatOption()
		{
			if (_showFloatOption)
			{
				linkLabelFloat.Visible = true;
			}
			else
			{
				linkLabelFloat.Visible = false;
			}
		}

		public string DataProperty
		{
			get
			{
				return _dataProperty;
			}
			set
			{
				_dataProperty = value;
			}
		}

		public string ColumnTitleTaskData
		{
			get
			{
				return columnHeaderData.Text;
			}
			set
			{
				columnHeaderData.Text = value;
			}
		}

		public int ColumnWidthTaskRating
		{
			get
			{
				return columnHeaderTaskRating.Width;
			}
			set
			{
				columnHeaderTaskRating.Width = value;
			}
		}

		/// <summary>
		/// Same writes as Dispose and Load, but done whether or not AutoSave is set.
		/// </summary>
		public void SaveSizes()
		{
			ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskName = columnHeaderTaskName.Width;
			ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskData = columnHeaderData.Width;
		}

		public void LoadSizes()
		{
			columnHeaderTaskName.Width = ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskName;
			columnHeaderData.Width = ProjectManagerSettings.Settings.GetSummaryColumnSizes( this.Name).ColumnWidthTaskData;
		}

		/// <summary>
		/// Clears and refills the list between BeginUpdate and EndUpdate; the finally block makes
		/// sure the list redraws even when the query throws.
		/// </summary>
		public void RefreshData()
		{
			listViewTasks.BeginUpdate();
			try
			{
				listViewTasks.Items.Clear();
				TaskByProjectQuery query = new TaskByProjectQuery();
				List<TaskQueryParameter> list = new List<TaskQueryParameter>();
				list.Add( _parameter);
				List<Task> tasks = null;
				if (null != _parameter)
				{
					tasks = query.Query( _manager, list);
				}
				else
				{
					tasks = query.Query( _manager);
				}
				if (null != tasks)
				{
					if (null != _comparer) tasks.Sort( _comparer);
					int cnt = 0;
					// An empty result drops the remembered task, so no stale selection survives.
					if (tasks.Count == 0) _currentTask = null;
					foreach (Task task in tasks)
					{
						// Deleted tasks are skipped and do not count toward Limit.
						if (task.Deleted)
						{
						}
						else
						{
							// The item key is the task Id as a string, which the reselection Find
							// below searches on.
							ListViewItem item = listViewTasks.Items.Add( task.Id.ToString(), task.TaskName, 0);
							if (_dataProperty.Length > 0)
							{
								SortedList<string, ReportData> hash = task.ReportDataHash();
								ReportData data = hash.ContainsKey( _dataProperty) ? hash[_dataProperty] : null;
								if (null != data)
								{
									// The data column header takes the title of the last task that
									// has the property, translated.
									columnHeaderData.Text = data.Title;
									columnHeaderData.Text = Localizer.Instance.Translate( columnHeaderData.Text);
									item.SubItems.Add( data.Data);
								}
							}
							else
							{
								// With no DataProperty, the data column is removed, so the rating
								// sub-item sits directly after the name.
								if (listViewTasks.Columns.Contains( columnHeaderData)) listViewTasks.Columns.Remove( columnHeaderData);
							}
							// The rating text is the level that Manager derives from its HighValue
							// and LowValue for this task's Rating.
							item.SubItems.Add( _manager.GetRatingLevel( _manager.HighValue, _manager.LowValue, task.Rating).ToString());
							item.Tag = task;
							if (task.Completed)
							{
								item.ForeColor = Color.Gray;
							}
							else
							{
								item.ForeColor = Color.Black;
							}

							cnt++;
							// For example, with _limit = 5 the loop stops right after the fifth
							// non-deleted task is added.
							if (_limit > 0 && _limit <= cnt)
							{
								break;
							}
						}
					}

					//set selection to last selected item
					ListViewItem[] items;
					// If the remembered task is not among the new rows, nothing is selected; with
					// no remembered task, the first row is selected.
					if (null != _currentTask)
					{
						items = listViewTasks.Items.Find( _currentTask.Id.ToString(), true);
						if (items.Length > 0)
						{
							items[0].Selected = true;
						}
					}
					else
					{
						if (listViewTasks.Items.Count > 0) listViewTasks.Items[0].Selected = true;
					}
				}
			}
			finally
			{
				listViewTasks.EndUpdate();
			}
		}

		private void listViewTasks_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void listViewTasks_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			// Delegates painting to the shared task list drawing routine, passing the rating
			// column's index.
			UserControlTaskListView.DrawSubItems( e, columnHeaderTaskRating.Index, -1);
		}

		/// <summary>
		/// Raises ItemDoubleClick with the first selected task as sender, and only when a handler
		/// is attached.
		/// </summary>
		private void listViewTasks_DoubleClick(object sender, EventArgs e)
		{
			if (null != ItemDoubleClick)
			{
				if (listViewTasks.SelectedItems.Count > 0)
				{
					ListViewItem item = listViewTasks.SelectedItems[0];
					ItemDoubleClick( item.Tag, new EventArgs());
				}
			}
		}

		private void labelTitle_MouseHover(object sender, EventArgs e)
		{
			toolTipMain.Show( Title, labelTitle);
		}

		/// <summary>
		/// Deselecting leaves _currentTask unchanged; when the summary is showing, the tooltip
		/// moves to the current task.
		/// </summary>
		private void listViewTasks_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewTasks.SelectedItems.Count > 0)
			{
				if (listViewTasks.SelectedItems[0] != null)
				{
					Task task = listViewTasks.SelectedItems[0].Tag as Task;
					if (task != null)
					{
						_currentTask = task;
					}
				}
			}
			if (_showingTaskDetails)
			{
				showTaskDetails();
			}
		}

		private void seeTaskDetailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showTaskDetails();
		}

		/// <summary>
		/// The flag is set first so later selection changes keep the summary showing. The tooltip
		/// appears 60 pixels right of the item and one row height below it, for 30 seconds. With no
		/// current task, it hides and clears the flag.
		/// </summary>
		private void showTaskDetails()
		{
			_showingTaskDetails = true;

			if (_currentTask != null && listViewTasks.SelectedItems.Count > 0)
			{
				ListViewItem item = listViewTasks.SelectedItems[0];

				ProjectHelper helper = new ProjectHelper( _manager);
				string summary = helper.GetTaskSummaryString( _currentTask);

				Point point = new Point( item.Position.X + 60, item.Position.Y + item.Bounds.Height);

				if (!_currentTask.IsSubTask())
					toolTipMain.ToolTipTitle = Localizer.Instance.Translate( "Task Summary (ESC Key to Close)");
				else
					toolTipMain.ToolTipTitle = Localizer.Instance.Translate( "Subtask Summary (ESC Key to Close)");

				toolTipMain.Show( summary, listViewTasks, point, 30000);

				toolTipMain.Show( summary, listViewTasks, point, 30000);
			}
			if (_currentTask == null) hideTaskDetails();
		}

		private void hideTaskDetails()
		{
			_showingTaskDetails = false;

			toolTipMain.Hide( listViewTasks);
		}

		private void listViewTasks_Leave(object sender, EventArgs e)
		{
			this.hideTaskDetails();
		}

		private void commentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (null != _currentTask)
			{
				// Users whose edit_tasks permission is not None get Edit mode. This changes
				// _mode for the panel, not only for this dialog.
				if (_manager.LoggedInUser.Role.GetPermission( "edit_tasks") != PermissionType.None) _mode = EditModeType.Edit;

				FormComments form = new FormComments();
				form.Manager = _manager;
				form.Commentable = _currentTask;
				form.Mode = _mode;

				form.ShowDialog();
			}
		}

		private void attachmentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (null != _currentTask)
			{
				if (_manager.LoggedInUser.Role.GetPermission( "edit_tasks") != PermissionType.None) _mode = EditModeType.Edit;

				FormAttachments form = new FormAttachments();
				form.Mode = this._mode;
				form.Attachable = this._currentTask;

				form.ShowDialog();
			}
		}

		/// <summary>
		/// The menu still opens when no row is selected, as long as a task was selected before,
		/// because _currentTask is not cleared on deselection.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (listViewTasks.Items.Count <= 0 || _currentTask == null)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Copies every selected task, possibly none, through ProjectHelper; nothing happens
		/// without a Manager.
		/// </summary>
		private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (null == _manager) return;
			List<Task> list = new List<Task>();
			foreach (ListViewItem item in listViewTasks.SelectedItems)
			{
				list.Add( item.Tag as Task);
			}
			ProjectHelper helper = new ProjectHelper( _manager);
			helper.CopyTaskToClipboard( list);
		}
	}
}
