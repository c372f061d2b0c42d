/*
 * Describes a serializable source of local project files: a chosen folder, the selected file
 * within it, a display name and an enabled flag. ConfigureSource sets the folder through a folder
 * browser, GetProjectFiles lists the folder's .pmd files, and SelectProjectFile records one of
 * them as the selected file. Loading, saving and availability are handed to a FileProjectStore,
 * which ProjectStore creates only when first asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ProjectLib;
using ProjectSettings;

namespace ProjectSources
{
    /// <summary>
    /// Source for local project files: FilePath is the folder, FileName the selected file, which
    /// its FileProjectStore loads, saves and locks.
    /// </summary>
    [Serializable]
    public class FileProjectSource : IProjectSource
    {
        #region Constructors...

        public FileProjectSource()
        {
            // A fresh Guid per instance; since _id is serialized, a saved and reloaded source
            // keeps its identity.
            _id = Guid.NewGuid();
            _fileName = string.Empty;
            // An empty folder fails Directory.Exists, so an unconfigured source lists no files.
            _filePath = string.Empty;
            _sourceName = string.Empty;
            _enabled = true;
        }

        /// <summary>
        /// The store is made on first use, after FileName is set, and again after deserializing.
        /// Its session is this client's ID, the token its locks carry.
        /// </summary>
        private void createStore()
        {
            _projectStore = new FileProjectStore();
            _projectStore.SessionID = ProjectManagerSettings.Settings.ClientID;
            // Gives the store a reference back to this source.
            _projectStore.Source = this;
        }

        #endregion

        #region Properties...

        private string _fileName;
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        private string _filePath;
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        public override string ToString()
        {
            return _filePath;
        }

        #endregion

        #region IProjectSource Members

        /// <summary>
        /// Not serialized, so after deserializing this is null and the ProjectStore getter builds a
        /// new store.
        /// </summary>
        [NonSerialized()]
        IProjectStore _projectStore;
        public IProjectStore ProjectStore
        {
            get
            {
                if (null == _projectStore)
                    createStore();
                return _projectStore;
            }
        }

        private Guid _id;
        public Guid Id
        {
            get
            {
                return _id;
            }
        }

        public string SourceAssemblyName
        {
            get
            {
                return "Local Project Files";
            }
        }

        private string _sourceName;
        public string SourceName
        {
            get
            {
                return _sourceName;
            }
            set
            {
                _sourceName = value;
            }
        }

        public string SelectedProjectFile
        {
            get
            {
                // Returns the same field as FileName, which SelectProjectFile sets.
                return _fileName;
            }
        }

        public bool HasConfiguration
        {
            get { return true; }
        }

        private bool _enabled;
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// Lists the project files (*.pmd) in the source's folder.
        /// </summary>
        public PMSourceInformation GetProjectFiles()
        {
            PMSourceInformation info = new PMSourceInformation();
            List<PMFileInformation> files = new List<PMFileInformation>();
            if (Directory.Exists(_filePath))
            {
                // Directory.GetFiles with a three-letter extension pattern also matches longer
                // extensions that start with pmd.
                foreach (string name in Directory.GetFiles(_filePath, "*.pmd"))
                {
                    PMFileInformation fi = new PMFileInformation();
                    fi.FileName = name;
                    // Only the last path segment, e.g. "C:\Work\a.pmd" gives "a.pmd", while
                    // FileName keeps the whole path.
                    fi.ProjectFileName = Path.GetFileName(name);
                    fi.Source = this;
                    files.Add(fi);
                }
            }
            info.Source = this;
            info.Files = files;
            return info;
        }

        public void SelectProjectFile(PMFileInformation file)
        {
            // A null file throws here; the name is stored without checking that it is in the
            // current folder.
            _fileName = file.FileName;
        }

        /// <summary>
        /// Asks for the folder the source lists.
        /// </summary>
        public bool ConfigureSource()
        {
            bool bOk = false;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = _filePath;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                bOk = true;
                _filePath = fbd.SelectedPath;
                // Named after the chosen folder only while no name is set, e.g. "C:\Work\Plans"
                // gives "Plans"; a drive root such as "C:\" gives an empty name.
                if (_sourceName == string.Empty)
                    _sourceName = Path.GetFileName(_filePath);
            }
            // False on cancel, with folder and name unchanged.
            return bOk;
        }

        public bool IsAvailable()
        {
            // Reads the property, not the field, so a store that has not been built yet is created
            // first.
            return ProjectStore.IsAvailable();
        }

        #endregion
    }
}
