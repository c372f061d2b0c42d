/*
 * Lists the current project's notes by creation date and shows the selected note's title and text
 * in two boxes, writing edits back to that note. RefreshData fills the list while _populating is
 * set, then showNote loads the selection into _note and the boxes. saveNote copies the boxes back
 * into _note and must run before _note changes, which is why the selection, New, Label and Close
 * paths call it first. setMode derives each button's enabled state and the boxes' read-only state
 * from the mode and whether a note is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ProjectLib;
using ProjectSettings;
using TSGlobalize;

namespace ProjectUserControls
{
    /// <summary>
    /// The notes of the current project: a list on the left and the selected note's title and text
    /// on the right, editable in Edit mode. Labelling a note is left to the host through
    /// AddTagEvent, raised with the note's id as sender.
    /// </summary>
    public class UserControlNoteView : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStripNotes;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonLabel;
        private ToolStripButton toolStripButtonCopy;
        private SplitContainer splitContainerNotes;
        private ListView listViewNotes;
        private ColumnHeader columnHeaderDate;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderLabels;
        private TextBox textBoxName;
        private TextBox textBoxDescription;

        private ProjectManager _manager;
        private EditModeType _mode;
        /// <summary>
        /// The note whose title and text are in the boxes. It is null when nothing is selected,
        /// which makes setMode lock the boxes and disable Delete, Label and Copy.
        /// </summary>
        private Note _note;
        /// <summary>
        /// True only while RefreshData rebuilds the list. Clearing items and setting Selected raise
        /// SelectedIndexChanged, and without this flag each of those events would save, reload and
        /// reset CurrentNote in the middle of the rebuild.
        /// </summary>
        private bool _populating = false;

        public event EventHandler AddTagEvent;

        public UserControlNoteView()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);
            // Column headers are components rather than child controls, so their texts are
            // translated here one by one.
            foreach (ColumnHeader ch in listViewNotes.Columns)
            {
                ch.Text = Localizer.Instance.Translate(ch.Text);
            }
            setMode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripNotes = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.splitContainerNotes = new System.Windows.Forms.SplitContainer();
            this.listViewNotes = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLabels = new System.Windows.Forms.ColumnHeader();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.toolStripNotes.SuspendLayout();
            this.splitContainerNotes.Panel1.SuspendLayout();
            this.splitContainerNotes.Panel2.SuspendLayout();
            this.splitContainerNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripNotes
            // 
            this.toolStripNotes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonDelete,
            this.toolStripButtonLabel,
            this.toolStripButtonCopy});
            this.toolStripNotes.Location = new System.Drawing.Point(0, 0);
            this.toolStripNotes.Name = "toolStripNotes";
            this.toolStripNotes.Size = new System.Drawing.Size(600, 25);
            this.toolStripNotes.TabIndex = 0;
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Text = "New Note";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "Delete Note";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonLabel
            // 
            this.toolStripButtonLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLabel.Name = "toolStripButtonLabel";
            this.toolStripButtonLabel.Text = "Add Label...";
            this.toolStripButtonLabel.Click += new System.EventHandler(this.toolStripButtonLabel_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Text = "Copy to Clipboard";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // splitContainerNotes
            // 
            this.splitContainerNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNotes.Location = new System.Drawing.Point(0, 25);
            this.splitContainerNotes.Name = "splitContainerNotes";
            this.splitContainerNotes.Panel1.Controls.Add(this.listViewNotes);
            this.splitContainerNotes.Panel2.Controls.Add(this.textBoxDescription);
            this.splitContainerNotes.Panel2.Controls.Add(this.textBoxName);
            this.splitContainerNotes.Size = new System.Drawing.Size(600, 375);
            this.splitContainerNotes.SplitterDistance = 300;
            this.splitContainerNotes.TabIndex = 1;
            // 
            // listViewNotes
            // 
            this.listViewNotes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderName,
            this.columnHeaderLabels});
            this.listViewNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewNotes.FullRowSelect = true;
            this.listViewNotes.HideSelection = false;
            this.listViewNotes.MultiSelect = false;
            this.listViewNotes.Name = "listViewNotes";
            this.listViewNotes.TabIndex = 0;
            this.listViewNotes.UseCompatibleStateImageBehavior = false;
            this.listViewNotes.View = System.Windows.Forms.View.Details;
            this.listViewNotes.SelectedIndexChanged += new System.EventHandler(this.listViewNotes_SelectedIndexChanged);
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Created";
            this.columnHeaderDate.Width = 80;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Note";
            this.columnHeaderName.Width = 130;
            // 
            // columnHeaderLabels
            // 
            this.columnHeaderLabels.Text = "Labels";
            this.columnHeaderLabels.Width = 80;
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TabIndex = 0;
            this.textBoxName.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.AcceptsReturn = true;
            this.textBoxDescription.AcceptsTab = true;
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.TabIndex = 1;
            this.textBoxDescription.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // UserControlNoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerNotes);
            this.Controls.Add(this.toolStripNotes);
            this.Name = "UserControlNoteView";
            this.Size = new System.Drawing.Size(600, 400);
            this.toolStripNotes.ResumeLayout(false);
            this.toolStripNotes.PerformLayout();
            this.splitContainerNotes.Panel1.ResumeLayout(false);
            this.splitContainerNotes.Panel2.ResumeLayout(false);
            this.splitContainerNotes.Panel2.PerformLayout();
            this.splitContainerNotes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ProjectManager Manager
        {
            set { _manager = value; }
        }

        /// <summary>
        /// Edit mode allows adding, changing, deleting and labelling notes; any other mode only
        /// shows them.
        /// </summary>
        public EditModeType Mode
        {
            set
            {
                _mode = value;
                // Reapplies the enabled and read-only states at once, so switching out of Edit
                // locks the boxes of the note already shown.
                setMode();
            }
        }

        /// <summary>
        /// Restores the splitter and column widths saved under settingsName.
        /// </summary>
        public void Open(string settingsName)
        {
            // Each key is settingsName plus a fixed suffix, so Close must get the same name for
            // Open to find the widths. For example, at width 600 with the default Panel2MinSize of
            // 25 and SplitterWidth of 4, a saved 1 to 570 is applied and a saved 580 is skipped.
            int distance = ProjectManagerSettings.Settings.GetInteger(settingsName + ".SplitterDistance", splitContainerNotes.SplitterDistance);
            // A width the control cannot take yet is left for the user to set again.
            if (distance > 0 && distance < splitContainerNotes.Width - splitContainerNotes.Panel2MinSize - splitContainerNotes.SplitterWidth)
                splitContainerNotes.SplitterDistance = distance;
            columnHeaderDate.Width = ProjectManagerSettings.Settings.GetInteger(settingsName + ".ColumnDate", columnHeaderDate.Width);
            columnHeaderName.Width = ProjectManagerSettings.Settings.GetInteger(settingsName + ".ColumnName", columnHeaderName.Width);
            columnHeaderLabels.Width = ProjectManagerSettings.Settings.GetInteger(settingsName + ".ColumnLabels", columnHeaderLabels.Width);
        }

        /// <summary>
        /// Keeps a pending edit and saves the splitter and column widths under settingsName.
        /// </summary>
        public void Close(string settingsName)
        {
            // Runs first so that text still pending in the boxes reaches the note even if no Leave
            // has fired since the last edit.
            saveNote();
            ProjectManagerSettings.Settings.SetInteger(settingsName + ".SplitterDistance", splitContainerNotes.SplitterDistance);
            ProjectManagerSettings.Settings.SetInteger(settingsName + ".ColumnDate", columnHeaderDate.Width);
            ProjectManagerSettings.Settings.SetInteger(settingsName + ".ColumnName", columnHeaderName.Width);
            ProjectManagerSettings.Settings.SetInteger(settingsName + ".ColumnLabels", columnHeaderLabels.Width);
        }

        /// <summary>
        /// Lists the notes of the current project, oldest first, keeping the current note selected.
        /// </summary>
        public void RefreshData(ProjectManager manager)
        {
            _manager = manager;
            _populating = true;
            listViewNotes.BeginUpdate();
            try
            {
                listViewNotes.Items.Clear();
                if (null != _manager && null != _manager.CurrentProject)
                {
                    foreach (Note note in _manager.CurrentProject.GetNoteList(new GenericaNoteCreateDateComparer()))
                    {
                        // The note's id string is the item key, and the note itself goes in Tag,
                        // which getSelectedNote reads back.
                        ListViewItem item = listViewNotes.Items.Add(note.Id.ToString(), note.CreatedOn.ToLocalTime().ToShortDateString(), 0);
                        item.SubItems.Add(note.Name);
                        item.SubItems.Add(note.GetLabelString());
                        item.Tag = note;
                        // Matches the manager's CurrentNote by reference. If it is not in this
                        // list, nothing is selected, and showNote then clears _note and the boxes.
                        if (note == _manager.CurrentNote) item.Selected = true;
                    }
                }
            }
            finally
            {
                listViewNotes.EndUpdate();
                _populating = false;
            }
            // Called after _populating is reset. It reloads the boxes from the selection,
            // replacing any typed text that no Leave has saved.
            showNote();
        }

        private Note getSelectedNote()
        {
            if (listViewNotes.SelectedItems.Count > 0) return listViewNotes.SelectedItems[0].Tag as Note;
            return null;
        }

        private void showNote()
        {
            _note = getSelectedNote();
            textBoxName.Text = (null != _note) ? _note.Name : string.Empty;
            textBoxDescription.Text = (null != _note) ? _note.Description : string.Empty;
            setMode();
        }

        private void setMode()
        {
            // For example, Edit mode with no note shown enables only New, while any other mode
            // with a note shown enables only Copy.
            bool edit = (_mode == EditModeType.Edit);
            bool any = (null != _note);

            textBoxName.ReadOnly = !(edit && any);
            textBoxDescription.ReadOnly = !(edit && any);
            toolStripButtonNew.Enabled = edit;
            toolStripButtonDelete.Enabled = edit && any;
            toolStripButtonLabel.Enabled = edit && any;
            toolStripButtonCopy.Enabled = any;
        }

        /// <summary>
        /// Writes the edited title and text back to the shown note, and posts the change.
        /// </summary>
        private void saveNote()
        {
            if (null == _note || _mode != EditModeType.Edit) return;
            // Posts only on a real change, so leaving a box untouched sends no modify record.
            if (_note.Name != textBoxName.Text || _note.Description != textBoxDescription.Text)
            {
                _note.Name = textBoxName.Text;
                _note.Description = textBoxDescription.Text;
                _note.Post(PostType.Record, EditType.Modify);
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            saveNote();
        }

        private void listViewNotes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_populating) return;
            Note note = getSelectedNote();
            // A cleared selection keeps the note shown, as the next selection follows right away.
            if (null == note) return;

            // When the selection moves from note A to note B, saveNote runs while _note is still
            // A, so A's edits go to A before showNote loads B.
            saveNote();
            showNote();
            if (null != _manager) _manager.CurrentNote = note;
        }

        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            if (null == _manager || null == _manager.CurrentProject) return;
            saveNote();
            Note note = _manager.CurrentProject.AddNote(Localizer.Instance.Translate("New Note"), string.Empty);
            // Making the new note current is what lets RefreshData select it and showNote load it.
            _manager.CurrentNote = note;
            RefreshData(_manager);
            textBoxName.Focus();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            if (null == _note || null == _manager || null == _manager.CurrentProject) return;
            if (MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the selected Note?"), Localizer.Instance.Translate("Delete Note"), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Note note = _note;
                // Cleared first so that the deleted note is no longer the one the boxes write to.
                _note = null;
                _manager.CurrentProject.DeleteNote(note);
                if (_manager.CurrentNote == note) _manager.CurrentNote = null;
                RefreshData(_manager);
            }
        }

        private void toolStripButtonLabel_Click(object sender, EventArgs e)
        {
            if (null == _note) return;
            saveNote();
            // The note's id is passed as sender, and the refresh afterwards makes the Labels
            // column show what the handler changed.
            if (null != AddTagEvent) AddTagEvent(_note.Id, EventArgs.Empty);
            RefreshData(_manager);
        }

        private void toolStripButtonCopy_Click(object sender, EventArgs e)
        {
            if (null == _note) return;
            ProjectHelper helper = new ProjectHelper(_manager);
            helper.CopyNoteToClipboard(_note);
        }
    }
}
