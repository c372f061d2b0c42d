/*
 * Edits a caller-supplied list of project sources in place, so Sources must be set before the form
 * loads; loadSources throws when it is null. On load the form restores its position, size and
 * column widths from ProjectManagerSettings. It then fills the Add drop-down with one entry per
 * type in ProjectSourceHelper.SourceTypes and lists the sources. The add, edit, delete and move
 * handlers change _sources and then call loadSources, which rebuilds every row and reselects
 * _selected, or else the first row. Sources created here are also gathered in NewSources, and
 * closing the form writes the placement and widths back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProjectLib;
using ProjectSettings;

namespace ProjectSources
{
    public partial class FormProjectSourceConfigure : Form
    {
        /// <summary>
        /// The caller's list, changed directly; its order is the order shown and the order the move
        /// commands change.
        /// </summary>
        private List<IProjectSource> _sources = null;
        /// <summary>
        /// Starts empty for each form instance; only sources created through the Add drop-down are
        /// appended.
        /// </summary>
        private List<IProjectSource> _newSources = null;
        private ProjectSourceHelper _sourceHelper = null;
        /// <summary>
        /// Source to highlight after each rebuild; set when the list selection changes or when a
        /// new source is created.
        /// </summary>
        private IProjectSource _selected = null;

        public FormProjectSourceConfigure()
        {
            ///
            /// Required for Windows Form Designer support
            ///
            InitializeComponent();

            _sourceHelper = new ProjectSourceHelper();
            _newSources = new List<IProjectSource>();
        }

        public List<IProjectSource> Sources
        {
            get { return _sources; }
            set { _sources = value; }
        }

        public List<IProjectSource> NewSources
        {
            get { return _newSources; }
        }

        private void FormProjectSourceConfigure_Load(object sender, EventArgs e)
        {
            // Falls back to (50, 50) when no location is stored; size and widths fall back to
            // their designer values.
            Location = ProjectManagerSettings.Settings.GetPoint("FormProjectSourceConfigureLocation", new Point(50, 50));
            Size = ProjectManagerSettings.Settings.GetSize("FormProjectSourceConfigureSize", Size);
            columnHeaderSourceName.Width = ProjectManagerSettings.Settings.GetInteger("FormProjectSourceConfigure_columnHeaderSourceName.Width", columnHeaderSourceName.Width);
            columnHeaderSource.Width = ProjectManagerSettings.Settings.GetInteger("FormProjectSourceConfigure_columnHeaderSource.Width", columnHeaderSource.Width);

            loadSourceAssemblies();
            loadSources();
        }


        private void loadSourceAssemblies()
        {
            foreach (IProjectSource source in _sourceHelper.SourceTypes.Values)
            {
                // Each entry keeps the Type of the registered source in Tag, so item_Click creates
                // a fresh instance instead of reusing the registered one.
                ToolStripItem item = buttonAddSource.DropDownItems.Add(source.SourceAssemblyName);
                item.Tag = source.GetType();
                item.Click += new EventHandler(item_Click);
            }
        }

        void item_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Activator.CreateInstance needs a public parameterless constructor on the source
                // type.
                IProjectSource source = (IProjectSource)Activator.CreateInstance(item.Tag as Type);
                if (null != source)
                {
                    // Set before configuring, so that the rebuilt list highlights the new row.
                    _selected = source;
                    if (source.HasConfiguration)
                    {
                        // A configurable source is added only when ConfigureSource returns true;
                        // otherwise the new instance is dropped.
                        if (source.ConfigureSource())
                        {
                            _sources.Add(source);
                            _newSources.Add(source);
                            loadSources();
                        }
                    }
                    else
                    {
                        _sources.Add(source);
                        _newSources.Add(source);
                        loadSources();
                    }
                }
            }
        }

        private void loadSources()
        {
            // Every change rebuilds all rows; each row's Tag holds the source object itself, which
            // the other handlers read back.
            listViewSources.Items.Clear();

            if (null != _sources)
            {
                foreach (IProjectSource source in _sources)
                {
                    ListViewItem item = listViewSources.Items.Add(source.SourceName);
                    item.SubItems.Add(source.ToString());

                    if(source.Enabled)
                        item.SubItems.Add("Yes");
                    else
                        item.SubItems.Add("No");

                    item.Tag = source;
                }

                // The rebuild drops the old selection, so it has to be restored here.
                selectItem(_selected, listViewSources);
            }
            else
            {
                throw new Exception("No Source List provided.");
            }
        }

        private void selectItem(IProjectSource source, ListView list)
        {
            // Matching is by reference on Tag. When the source is null or no longer in the list,
            // the first row is selected, and an empty list ends with nothing selected.
            list.SelectedItems.Clear();

            foreach (ListViewItem item in list.Items)
            {
                if (item.Tag == source)
                {
                    item.Selected = true;
                    break;
                }
            }

            if (list.SelectedItems.Count == 0)
            {
                if (list.Items.Count > 0)
                    list.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Also runs on a double-click in the list. The list is rebuilt only when ConfigureSource
        /// returns true.
        /// </summary>
        private void buttonEditSource_Click(object sender, EventArgs e)
        {
            if (listViewSources.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewSources.SelectedItems[0];
                IProjectSource source = item.Tag as IProjectSource;

                if (source.HasConfiguration)
                {
                    if (source.ConfigureSource())
                    {
                        loadSources();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps _selected in step with the list and enables Edit only for sources whose
        /// HasConfiguration is true.
        /// </summary>
        private void listViewSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewSources.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewSources.SelectedItems[0];
                IProjectSource source = item.Tag as IProjectSource;
                _selected = source;

                if (source.HasConfiguration)
                {
                    buttonEditSource.Enabled = true;
                }
                else
                {
                    buttonEditSource.Enabled = false;
                }
            }
            else
            {
                buttonEditSource.Enabled = false;
            }
        }

        private void buttonAddSource_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same keys that the Load handler reads.
        /// </summary>
        private void FormProjectSourceConfigure_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProjectManagerSettings.Settings.SetPoint("FormProjectSourceConfigureLocation", Location);
            ProjectManagerSettings.Settings.SetSize("FormProjectSourceConfigureSize", Size);
            ProjectManagerSettings.Settings.SetInteger("FormProjectSourceConfigure_columnHeaderSourceName.Width", columnHeaderSourceName.Width);
            ProjectManagerSettings.Settings.SetInteger("FormProjectSourceConfigure_columnHeaderSource.Width", columnHeaderSource.Width);
        }

        private void buttonDeleteSource_Click(object sender, EventArgs e)
        {
            if (listViewSources.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Delete the selected Source?", "Confirmation", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    ListViewItem selectedItem = listViewSources.SelectedItems[0];
                    IProjectSource source = selectedItem.Tag as IProjectSource;
                    // After removal _selected no longer matches any row, so the rebuild selects
                    // the first row.
                    _sources.Remove(source);
                    loadSources();
                }
            }
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewSources.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listViewSources.SelectedItems[0];
                IProjectSource source = selectedItem.Tag as IProjectSource;
                int index = _sources.IndexOf(source);

                // Reverse(index - 1, 2) swaps the source with the one before it; for [A, B, C]
                // with B at 1, Reverse(0, 2) gives [B, A, C], and B stays selected through
                // _selected.
                if (index > 0)
                {
                    _sources.Reverse(index - 1, 2);
                    loadSources();
                }
            }
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewSources.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listViewSources.SelectedItems[0];
                IProjectSource source = selectedItem.Tag as IProjectSource;
                int index = _sources.IndexOf(source);

                // Reverse(index, 2) swaps with the next source; for [A, B, C] with B at 1 it gives
                // [A, C, B]. The last item cannot move down.
                if (index < _sources.Count - 1)
                {
                    _sources.Reverse(index, 2);
                    loadSources();
                }
            }
        }
    }
}
