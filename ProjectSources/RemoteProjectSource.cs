/*
 * Holds the settings for reaching a project server (address, port, protocol, data ID, security
 * key, poll time, timeout, retry count, compression), together with a store obtained by name from
 * ProjectStoreFactory. The store is not serialized, so both the constructor and deserialization
 * build a new one and copy the current settings into its client before calling Initialize. Listing
 * files, selecting a file and the configuration dialog all go through that store's client.
 */
using System;
using System.Collections.Generic;
using ProjectLib;
using PMClientLib;

namespace ProjectSources
{
    [Serializable]
    public class RemoteProjectSource : IProjectSource
    {
        #region Constructors...

        /// <summary>
        /// The defaults are assigned before createStore, because createStore copies these fields
        /// into the client.
        /// </summary>
        public RemoteProjectSource()
        {
            _id = Guid.NewGuid();
            _dataID = Guid.Empty;
            _address = "localhost";
            _port = 13500;
            _sourceName = string.Empty;
            _securityKey = string.Empty;
            _pollTime = 3000;
            _enabled = true;
            _useCompression = false;
            _timeOut = 10000;
            _retryCount = 1;
            createStore();
        }

        /// <summary>
        /// Deserialization does not run the constructor or field initializers, so zero or null
        /// values are replaced with the constructor defaults here. _projectStore is NonSerialized
        /// and therefore always null at this point, so a fresh store is built every time; an
        /// existing non-empty _id is kept.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        internal void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            if (_id == Guid.Empty)
                _id = Guid.NewGuid();
            
            if(_pollTime == 0)
                _pollTime = 3000;
            if(_timeOut == 0)
                _timeOut = 10000;
            if(_retryCount == 0)
                _retryCount = 1;
            if (null == _securityKey)
                _securityKey = string.Empty;
            if (null == _projectStore)
            {
                createStore();
            }
        }

        /// <summary>
        /// Each store gets a new SessionID, and setting Source to this lets it read back these
        /// settings. The cast requires the factory to return a RemoteProjectStore for this name.
        /// Initialize runs only after every setting, DataID included, has been assigned.
        /// </summary>
        private void createStore()
        {
            string storeName = "ProjectSources.RemoteProjectStore";
            ProjectStoreFactory factory = new ProjectStoreFactory();
            factory.Load();
            _projectStore = factory.GetProjectStore(storeName);
            _projectStore.SessionID = Guid.NewGuid();
            _projectStore.Source = this;
            RemoteProjectStore rps = _projectStore as RemoteProjectStore;
            rps.Client.Protocol = _protocol;
            rps.Client.Address = _address;
            rps.Client.Port = _port;
            rps.Client.DataID = _dataID;
            rps.Client.SecurityKey = _securityKey;
            rps.Client.SleepTime = _pollTime;
            rps.Client.UseCompression = _useCompression;
            rps.Client.TimeOut = _timeOut;
            rps.Client.RetryCount = _retryCount;
            rps.Client.Initialize();
        }

        
        #endregion

        #region IProjectSource Members

        [NonSerialized()]
        IProjectStore _projectStore;
        public IProjectStore ProjectStore
        {
            get
            {
                return _projectStore;
            }
        }

        private string _securityKey;
        public string SecurityKey
        {
            get
            {
                return _securityKey;
            }
            set
            {
                _securityKey = value;
            }
        }

        private Guid _dataID;

        public Guid DataID
        {
            get
            {
                return _dataID;
            }
            set
            {
                _dataID = value;
            }
        }

        private string _address;
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        private int _pollTime;

        public int PollTime
        {
            get
            {
                return _pollTime;
            }
            set
            {
                _pollTime = value;
            }
        }

        private int _protocol;
        public int Protocol
        {
            get
            {
                return _protocol;
            }
            set
            {
                _protocol = value;
            }
        }

        private int _port;

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        private int _timeOut = 10000;
        public int TimeOut
        {
            get
            {
                return _timeOut;
            }
            set
            {
                _timeOut = value;
            }
        }

        private int _retryCount = 1;
        public int RetryCount
        {
            get
            {
                return _retryCount;
            }
            set
            {
                _retryCount = value;
            }
        }

        private bool _useCompression;

        public bool UseCompression
        {
            get
            {
                return _useCompression;
            }
            set
            {
                _useCompression = value;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", _address, _port);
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
                return "Remote Project Server";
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

        /// <summary>
        /// Example: address "localhost", port 13500 and file "C:\p\a.pmd" give
        /// "localhost:13500:a.pmd"; before any file is selected, GetFileName(null) yields null and
        /// the result is just "localhost:13500:".
        /// </summary>
        public string SelectedProjectFile
        {
            get
            {
                string address = string.Format("{0}:{1}:", _address, _port);
                string name = System.IO.Path.GetFileName(_fileName);
                return address + name;
            }
        }

        public bool HasConfiguration
        {
            get { return true; }
        }

        private bool _enabled = true;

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
        /// Files is null when the client is not connected or returns no list; each listed file gets
        /// Source set to this, so a selection made from the list can be routed back here.
        /// </summary>
        public PMSourceInformation GetProjectFiles()
        {
            PMSourceInformation info = new PMSourceInformation();
            RemoteProjectStore store = _projectStore as RemoteProjectStore;
            List<PMFileInformation> files = null;
            if (store.Client.Connected)
            {
                files = store.Client.GetFileList();
                if (null != files)
                {
                    foreach (PMFileInformation fi in files)
                    {
                        fi.Source = this;
                    }
                }
            }
            info.Source = this;
            info.Files = files;
            return info;
        }

        private string _fileName;

        /// <summary>
        /// Stores the selected file's DataID and name; the DataID reaches the client only when
        /// createStore runs.
        /// </summary>
        public void SelectProjectFile(PMFileInformation file)
        {
            this._dataID = file.DataID;
            _fileName = file.FileName;
        }

        /// <summary>
        /// The dialog edits this object through rpc.Source. On OK the edited settings are copied
        /// into the existing client, which is initialized again; TimeOut, RetryCount and DataID are
        /// not copied here. The dialog is disposed whatever the result.
        /// </summary>
        public bool ConfigureSource()
        {
            bool bOk = false;
            FormRemoteProjectSourceConfigure rpc = new FormRemoteProjectSourceConfigure();
            rpc.Source = this;
            if (rpc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bOk = true;
                RemoteProjectStore store = _projectStore as RemoteProjectStore;
                store.Client.Protocol = _protocol;
                store.Client.Address = _address;
                store.Client.Port = _port;
                store.Client.SecurityKey = this.SecurityKey;
                store.Client.SleepTime = _pollTime;
                store.Client.UseCompression = _useCompression;
                store.Client.Initialize();
            }
            rpc.Dispose();
            return bOk;
        }

        /// <summary>
        /// Availability is whatever the store reports.
        /// </summary>
        public bool IsAvailable()
        {
            return _projectStore.IsAvailable();
        }

        #endregion
    }
}
