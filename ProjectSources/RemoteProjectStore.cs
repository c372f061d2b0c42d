/*
 * Implements IProjectStore over a PMClient connection, where loading and saving go through the
 * client. Locking and read-only are fixed answers: the store is never locked, every lock check
 * passes and no lock information exists. The client's connection-lost and connection-restored
 * events are logged to the console and raised again as the store's own events. LoadProject and
 * NewProject restart the client with the session ID and a data ID, and ProjectManagerLoaded
 * handlers then decide success through a ref flag. Source must be a RemoteProjectSource set before
 * loading or creating, since both use its DataID.
 */
using System;
using ProjectLib;
using PMClientLib;
using System.IO;
using System.Windows.Forms;

namespace ProjectSources
{
    public class RemoteProjectStore : IProjectStore
    {
        PMClient _client = null;
        /// <summary>
        /// Only a RemoteProjectSource can be held; the Source setter stores null for any other
        /// type.
        /// </summary>
        RemoteProjectSource _source = null;
        /// <summary>
        /// A new random ID for each store, given to the client as ClientID on every start;
        /// SessionID can replace it.
        /// </summary>
        Guid _sessionID = Guid.NewGuid();

        public RemoteProjectStore()
        {
            _client = new PMClient();
            _client.ConnectionLost += new EventHandler(_client_ConnectionLost);
            _client.ConnectionRestored += new EventHandler(_client_ConnectionRestored);
        }

        void _client_ConnectionRestored(object sender, EventArgs e)
        {
            Console.WriteLine("Connection has been restored in RemoteProjectStore.");
            // Raised again with the client as sender.
            ProjectStoreConnectionRestoredEvent(sender, e);
        }

        void _client_ConnectionLost(object sender, EventArgs e)
        {
            Console.WriteLine("Connection has been lost in RemoteProjectStore.");
            ProjectStoreConnectionLostEvent(sender, e);
        }

        public PMClient Client
        {
            get { return _client; }
        }

        #region IProjectStore Members

        public event ProjectDataEvent ProjectManagerLoading;

        public event ProjectLoadedEvent ProjectManagerLoaded;

        public event ProjectDataEvent ProjectManagerSaving;

        public event ProjectDataEvent ProjectManagerSaved;

        public event EventHandler ProjectStoreConnectionLost;

        public event EventHandler ProjectStoreConnectionRestored;

        public IProjectSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value as RemoteProjectSource;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return false;
            }

            // Assignments are ignored, and ReadOnly always reads false.
            set
            {
            }
        }

        public bool Locked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Every lock member returns a constant, so callers always find the lock held and never get
        /// LockInformation.
        /// </summary>
        public bool HasLock(LockInformation lockInfo)
        {
            return true;
        }

        public bool HasLock()
        {
            return true;
        }

        public LockInformation LockInfo
        {
            get
            {
                return null;
            }
        }

        public Guid SessionID
        {
            get
            {
                return _sessionID;
            }

            set
            {
                _sessionID = value;
            }
        }

        public LockInformation Lock()
        {
            return null;
        }

        public bool Unlock(bool force)
        {
            return true;
        }

        public bool Unlock(LockInformation lockInfo, bool force)
        {
            return true;
        }

        public void ProjectManagerLoadingEvent(IProjectStore store, ProjectManager manager)
        {
            if (null != ProjectManagerLoading)
                ProjectManagerLoading(store, manager);
        }

        public void ProjectManagerSavingEvent(IProjectStore store, ProjectManager manager)
        {
            if (null != ProjectManagerSaving)
                ProjectManagerSaving(store, manager);
        }

        /// <summary>
        /// The ref flag lets handlers report back whether the loaded manager was accepted.
        /// </summary>
        public void ProjectManagerLoadedEvent(IProjectStore store, ProjectManager manager, ref bool success)
        {
            if (null != ProjectManagerLoaded)
                ProjectManagerLoaded(store, manager, ref success);
        }

        public void ProjectManagerSavedEvent(IProjectStore store, ProjectManager manager)
        {
            if (null != ProjectManagerSaved)
                ProjectManagerSaved(store, manager);
        }

        public void ProjectStoreConnectionLostEvent(object sender, EventArgs e)
        {
            if (null != ProjectStoreConnectionLost)
                ProjectStoreConnectionLost(sender, e);
        }

        public void ProjectStoreConnectionRestoredEvent(object sender, EventArgs e)
        {
            if (null != ProjectStoreConnectionRestored)
                ProjectStoreConnectionRestored(sender, e);
        }


        public void CloseProject()
        {
            _client.Stop();
        }

        public ProjectManager LoadProject()
        {
            // Stops any running session so that the new ClientID and DataID apply to a fresh
            // start.
            _client.Stop();

            _client.ClientID = _sessionID;

            _client.DataID = _source.DataID;

            // Only a ProjectManagerLoaded handler can set this to true; with no handler, or when
            // Start fails or the server has no such file, no login follows and no manager is returned.
            bool success = false;
            // Handlers run only when Start returns true and the client holds a manager.
            if (_client.Start() && null != _client.Manager)
            {
                ProjectManagerLoadedEvent(this, _client.Manager, ref success);
            }

            if (success)
                LoginProject();
            else
                return null;

            return _client.Manager;
        }

        public ProjectManager SaveProject(ProjectManager manager)
        {
            // The changes are sent through the client; the returned manager is the client's own,
            // not the argument.
            _client.SendChangeMessage();
            return _client.Manager;
        }

        /// <summary>
        /// Reads LoggedInUser from the client's manager, so a manager must be present, as after a
        /// successful load.
        /// </summary>
        public void LoginProject()
        {
            _client.Login(_client.Manager.LoggedInUser);
        }

        /// <summary>
        /// name becomes the first project, while the manager's own name comes from the dialog's
        /// ProjectName.
        /// </summary>
        public ProjectManager NewProject(string name)
        {
            ProjectManager manager = null;

            FormNewRemoteProjectFile newProject = new FormNewRemoteProjectFile();
            if (newProject.ShowDialog() == DialogResult.OK)
            {
                string fileName = newProject.FileName;
                // An empty name is replaced by a random one, and a name without an extension gets
                // ".pmd": "plan" becomes "plan.pmd", while "plan.xml" is kept.
                if (fileName == String.Empty)
                    fileName = Path.GetRandomFileName();

                string extension = Path.GetExtension(fileName);
                if (extension == String.Empty)
                    fileName += ".pmd";

                _client.Stop();
                manager = new ProjectManager();
                manager.Name = newProject.ProjectName;
                manager.CurrentProject = manager.AddProject(name);

                _client.ClientID = _sessionID;
                // The new manager's Id serves as the data ID for both the client and the source.
                _client.DataID = manager.Id;
                _client.Start();
                _client.SendNewProjectFile(manager, fileName);

                _source.DataID = manager.Id;

                // Points the source at the newly sent file, so later loads use it.
                PMFileInformation info = new PMFileInformation();
                info.DataID = manager.Id;
                info.FileName = fileName;
                _source.SelectProjectFile(info);

                bool success = false;
                // As in LoadProject, a handler must set success or null is returned; no login
                // happens on this path.
                ProjectManagerLoadedEvent(this, manager, ref success);
                if (!success)
                    manager = null;
            }
            // The dialog is disposed whether or not it was confirmed.
            newProject.Dispose();

            return manager;
        }

        public bool Updated()
        {
            return false;
        }

        /// <summary>
        /// Reports the client's Connected state at the moment of the call.
        /// </summary>
        public bool IsAvailable()
        {
            if (_client.Connected)
                return true;
            else
                return false;
        }

        #endregion
    }
}
