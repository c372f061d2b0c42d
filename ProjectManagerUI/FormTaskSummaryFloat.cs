using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ProjectLib;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Form for displaying a link in a form, no button
	/// </summary>
	public class FormTaskSummaryFloat : Form
	{
        private ProjectManagerUI.UserControlTaskSummary taskSummaryView;
		private UserControlTaskSummary _summaryList;
		private EditModeType _mode;
		private List<IAttachment> _attachmentPlugins;

		private System.ComponentModel.IContainer components = null;
		private bool _hideCompleted = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormTaskSummaryFloat()
		{
			InitializeComponent();

            taskSummaryView.AutoSave = false;
			Localizer.Instance.TranslateControls(this);
			//when the form is closing, we will like to save the position
			FormClosed += new FormClosedEventHandler(FormTaskSummaryFloat_FormClosed);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskSummaryFloat));
			this.taskSummaryView = new ProjectManagerUI.UserControlTaskSummary();
			this.SuspendLayout();
			// 
			// taskSummaryView
			// 
			this.taskSummaryView.ColumnTitleTaskData = "Data";
			this.taskSummaryView.ColumnWidthTaskRating = 233;
			this.taskSummaryView.Comparer = null;
			this.taskSummaryView.DataProperty = "";
			this.taskSummaryView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.taskSummaryView.Limit = 0;
			this.taskSummaryView.Location = new System.Drawing.Point(0, 0);
			this.taskSummaryView.Manager = null;
			this.taskSummaryView.Name = "taskSummaryView";
			this.taskSummaryView.Parameter = null;
			this.taskSummaryView.ShowFloatOption = false;
			this.taskSummaryView.Size = new System.Drawing.Size(761, 357);
			this.taskSummaryView.TabIndex = 0;
			this.taskSummaryView.Title = "Title";
			// 
			// FormTaskSummaryFloat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(761, 357);
			this.Controls.Add(this.taskSummaryView);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormTaskSummaryFloat";
			this.Text = "Task Summary Float";
			this.Load += new System.EventHandler(this.FormTaskSummaryFloat_Load);
			this.ResumeLayout(false);

        }

		/// <summary>
		/// Get the summary link used
		/// </summary>
		public UserControlTaskSummary SummaryList
		{
			get { return _summaryList; }
			set { _summaryList = value; }
		}

		/// <summary>
		/// Set the mode so we can ask user for info (e..g, Text, if needed)
		/// </summary>
		public EditModeType Mode
		{
			set { _mode = value; }
		}

		/// <summary>
		/// Set wheterh to hide completed task by default
		/// </summary>
		public bool HideCompleted
		{
			set { _hideCompleted = value; }
		}

		/// <summary>
		/// Set the list of plugins interested in attachments
		/// </summary>
		public List<IAttachment> AttachmentPlugins
		{
			set { _attachmentPlugins = value; }
		}

		/// <summary>
		/// Handle for when the editing of the data needs to happen and we need to show it
		/// after the whole screen is displayed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormTaskSummaryFloat_Load(object sender, EventArgs e)
		{
			//get the name and the data needed maybe the caller of this form will need it
			this.Name = _summaryList.Name + Localizer.Instance.Translate("Float");
			this.Text = _summaryList.Title;
			this.taskSummaryView.Name = this.Name; //use the name for the user control so we know the size
			this.taskSummaryView.Mode = _mode;
			// The Tag from the source list is handed over as-is, so both lists share it.
			this.taskSummaryView.Tag = _summaryList.Tag;
			this.taskSummaryView.Title = _summaryList.Title;
			this.taskSummaryView.Manager = _summaryList.Manager;
			this.taskSummaryView.Parameter = _summaryList.Parameter;
			this.taskSummaryView.Comparer = _summaryList.Comparer;
			// Limit 0 here, unlike the source list's Limit, which is never copied.
			this.taskSummaryView.Limit = 0;
			this.taskSummaryView.DataProperty = _summaryList.DataProperty;
			this.taskSummaryView.ColumnTitleTaskData = _summaryList.ColumnTitleTaskData;
			// Wired in Load, so each Load adds another handler.
			this.taskSummaryView.ItemDoubleClick += new EventHandler(taskSummaryView_ItemDoubleClick);

			// Manager, Parameter, Comparer and DataProperty must be set before this refresh.
			this.taskSummaryView.RefreshData();

			// Settings keys use the localized Name set above, so each source list keeps its own
			// saved bounds and a change of language starts fresh at (50, 50), 800x600.
			Location = ProjectManagerSettings.Settings.GetPoint(this.Name + "_Location", new Point(50, 50));
			Size = ProjectManagerSettings.Settings.GetSize(this.Name + "_Size", new Size(800, 600));
			// Column widths load after the bounds and use the control Name, which must already
			// equal the form Name.
			taskSummaryView.LoadSizes();

			// Run after Location and Size are restored so a saved spot off the current screens is
			// brought back into view.
			ProjectMainForm.EnsureFormVisible(this);
		}

		/// <summary>
		/// Refresh the data on this form
		/// </summary>
		public void RefreshData()
		{
			// The current _mode is pushed before refreshing, as Mode has no getter and may change
			// after Load.
			if (null != taskSummaryView)
			{
				taskSummaryView.Mode = _mode;
				taskSummaryView.RefreshData();
			}
		}

		/// <summary>
		/// Handle for when the form is being closed, we save the location so it shows where it's expected 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormTaskSummaryFloat_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Saved under the same keys that Load reads, so Name must not change between Load and
			// close.
			ProjectManagerSettings.Settings.SetPoint(this.Name + "_Location", this.Location);
			ProjectManagerSettings.Settings.SetSize(this.Name + "_Size", this.Size);
			taskSummaryView.SaveSizes();
		}

		/// <summary>
		/// Handle item being double clicked - edit it
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void taskSummaryView_ItemDoubleClick(object sender, EventArgs e)
		{
			// The control raises this with the clicked Task as sender; other senders are ignored.
			if (sender is Task)
			{
				Task task = sender as Task;
				ProjectMainForm.EditTask(taskSummaryView.Manager, _attachmentPlugins, task, _mode, null, _hideCompleted);
			}
		}
	}	// end of class FormTaskSummaryFloat
}	// end of namespace ProjectManagerUI
