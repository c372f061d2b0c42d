using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ProjectLib
{
    /// <summary>
    /// Lets the user pick a project file among those offered by the configured sources or the
    /// favourites, or open a local file instead.
    /// </summary>
    public partial class FormSelectRemoteFile : Form
    {
        public FormSelectRemoteFile()
        {
            InitializeComponent();
            TSGlobalize.Localizer.Instance.TranslateControls(this);
        }

        private List<PMFileInformation> _favorites = new List<PMFileInformation>();
        /// <summary>
        /// The caller's list of favourite files; the dialog adds to and removes from it.
        /// </summary>
        public List<PMFileInformation> Favorites
        {
            get { return _favorites; }
            set { _favorites = value ?? new List<PMFileInformation>(); }
        }

        private List<PMSourceInformation> _sources = new List<PMSourceInformation>();
        /// <summary>
        /// The files of each source, filled by the caller before the dialog is shown.
        /// </summary>
        public List<PMSourceInformation> Sources
        {
            get { return _sources; }
        }

        private PMFileInformation _selected;
        /// <summary>
        /// The chosen file, or null when none was chosen.
        /// </summary>
        public PMFileInformation Selected
        {
            get { return _selected; }
        }

        private bool _localOpen = false;
        /// <summary>
        /// True when the user chose a local file through the file dialog; Selected then carries only
        /// its FileName.
        /// </summary>
        public bool LocalOpen
        {
            get { return _localOpen; }
        }

        private void FormSelectRemoteFile_Load(object sender, EventArgs e)
        {
            fillTree();
        }

        /// <summary>
        /// One node for the favourites and one per source, each holding its files.
        /// </summary>
        private void fillTree()
        {
            treeViewFiles.BeginUpdate();
            treeViewFiles.Nodes.Clear();
            TreeNode favorites = treeViewFiles.Nodes.Add(TSGlobalize.Localizer.Instance.Translate("Favorites"));
            foreach (PMFileInformation file in _favorites)
                addFileNode(favorites, file);
            foreach (PMSourceInformation info in _sources)
            {
                TreeNode sourceNode = treeViewFiles.Nodes.Add(null == info.Source ? "" : info.Source.SourceName);
                sourceNode.Tag = info;
                if (null != info.Files)
                {
                    foreach (PMFileInformation file in info.Files)
                        addFileNode(sourceNode, file);
                }
            }
            treeViewFiles.ExpandAll();
            treeViewFiles.EndUpdate();
            validateSelection();
        }

        private void addFileNode(TreeNode parent, PMFileInformation file)
        {
            string text = string.IsNullOrEmpty(file.ProjectFileName) ? file.FileName : file.ProjectFileName;
            TreeNode node = parent.Nodes.Add(text);
            node.Tag = file;
            node.ToolTipText = file.FileName;
        }

        private PMFileInformation selectedFile
        {
            get { return null == treeViewFiles.SelectedNode ? null : treeViewFiles.SelectedNode.Tag as PMFileInformation; }
        }

        private void validateSelection()
        {
            PMFileInformation file = selectedFile;
            buttonOK.Enabled = null != file;
            buttonAddFavorite.Enabled = null != file && !_favorites.Contains(file);
            buttonRemoveFavorite.Enabled = null != file && _favorites.Contains(file);
            buttonNew.Enabled = null != treeViewFiles.SelectedNode && treeViewFiles.SelectedNode.Tag is PMSourceInformation;
        }

        private void treeViewFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            validateSelection();
        }

        private void treeViewFiles_DoubleClick(object sender, EventArgs e)
        {
            if (null != selectedFile)
                buttonOK_Click(sender, e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _selected = selectedFile;
            _localOpen = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonLocal_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.RestoreDirectory = true;
            dlgOpen.Filter = "PMNET Data File|*.pmd";
            dlgOpen.DefaultExt = "*.pmd";
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                _selected = new PMFileInformation();
                _selected.FileName = dlgOpen.FileName;
                _selected.ProjectFileName = Path.GetFileName(dlgOpen.FileName);
                _localOpen = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Makes a new file through the selected source's store (which asks for its names and loads
        /// it) and selects it, so the caller opens it from that source.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            IProjectSource source = (treeViewFiles.SelectedNode.Tag as PMSourceInformation).Source;
            ProjectManager manager = source.ProjectStore.NewProject(TSGlobalize.Localizer.Instance.Translate("New Project"));
            if (null != manager)
            {
                _selected = new PMFileInformation();
                _selected.DataID = manager.Id;
                _selected.Source = source;
                // Closing the store finishes sending the new file, so the source lists it.
                source.ProjectStore.CloseProject();
                PMSourceInformation info = source.GetProjectFiles();
                if (null != info.Files)
                {
                    foreach (PMFileInformation file in info.Files)
                    {
                        if (file.DataID == manager.Id)
                            _selected = file;
                    }
                }
                _localOpen = false;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void buttonAddFavorite_Click(object sender, EventArgs e)
        {
            PMFileInformation file = selectedFile;
            if (null != file && !_favorites.Contains(file))
            {
                _favorites.Add(file);
                fillTree();
            }
        }

        private void buttonRemoveFavorite_Click(object sender, EventArgs e)
        {
            PMFileInformation file = selectedFile;
            if (null != file)
            {
                _favorites.Remove(file);
                fillTree();
            }
        }
    }
}
