/*
 * Keeps a project manager in a local file and controls who may write it through a companion lock
 * file, named as the project file with ".lck" appended. LoadProject and NewProject take the lock
 * if it is free, or otherwise adopt the existing lock's information, and keep it in _info.
 * SaveProject throws when a lock file exists that this store does not hold. A store holds a lock
 * when the token serialized into the lock file equals its SessionID. Each load and save records
 * the file's last write time, which Updated compares with the file to notice writes made
 * elsewhere; listeners join through the loading, loaded, saving and saved events.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ProjectLib;
using PMClientLib;
using CompressionSink;
using SettingsLib;

namespace ProjectSources
{
    public class FileProjectStore : BaseProjectStore, IProjectStore
    {
        #region Constructors...
        /// <summary>
        /// Passed to CompressionHelper both when saving and when loading, so the two must agree for
        /// a saved file to read back through the decompression path.
        /// </summary>
        private const int CompressionType = 0;

        public FileProjectStore()
        {

        }

        #endregion

        #region IProjectStore Members

        private IProjectSource _source;

        /// <summary>
        /// The setter expects a FileProjectSource; a project file that does not exist yet, as for a
        /// new project, counts as writable.
        /// </summary>
        public IProjectSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
                FileProjectSource fileSource = _source as FileProjectSource;
                if (File.Exists(fileSource.FileName))
                {
                    FileInfo dfi = new FileInfo(fileSource.FileName);
                    _readOnly = dfi.IsReadOnly;
                }
                else
                    _readOnly = false;
            }
        }

        /// <summary>
        /// Written into each lock file this store creates and compared by HasLock; while it is
        /// Guid.Empty the store never counts as holding a lock.
        /// </summary>
        private Guid _sessionID = Guid.Empty;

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

        private bool _readOnly;

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        /// <summary>
        /// Reads the lock file beside the current project file; null when there is none or it
        /// cannot be read.
        /// </summary>
        public LockInformation LockInfo
        {
            get
            {
                FileProjectSource fileSource = _source as FileProjectSource;
                return LockInfoByFile(fileSource.FileName + ".lck");
            }
        }

        /// <summary>
        /// Returns null when the file is missing or fails to deserialize, because any exception
        /// from Deserialize is swallowed; the reader is closed in every case.
        /// </summary>
        public LockInformation LockInfoByFile(string filename)
        {
            LockInformation li = null;
            if (File.Exists(filename))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new KnownTypeBinder();
                BinaryReader br;

                FileInfo fi = new FileInfo(filename);
                // A read-only file has to be opened for reading only, since FileMode.Open on its
                // own asks for read-write access and would throw.
                if (fi.IsReadOnly)
                {
                    br = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
                }
                else
                {
                    br = new BinaryReader(new FileStream(filename, FileMode.Open));
                }
                try
                {
                    li = (LockInformation)formatter.Deserialize(br.BaseStream);
                }
                catch { }
                finally
                {
                    br.Close();
                }
            }
            return li;
        }

        /// <summary>
        /// True whenever the lock file exists, whoever holds it, this session included; a project
        /// with an empty file name is never locked.
        /// </summary>
        public bool Locked
        {
            get
            {
                bool bLock = false;
                if (null != _source)
                {
                    FileProjectSource fileSource = _source as FileProjectSource;
                    if ((fileSource.FileName != string.Empty) && File.Exists(fileSource.FileName + ".lck"))
                    {
                        bLock = true;
                    }
                }
                return bLock;
            }
        }

        public bool HasLock()
        {
            return HasLock(_info);
        }

        /// <summary>
        /// True only when the lock file named in lockInfo still exists, deserializes, and carries
        /// this store's non-empty SessionID; another session holding the same LockInformation gets
        /// false because its SessionID differs.
        /// </summary>
        public bool HasLock(LockInformation lockInfo)
        {
            bool bOk = false;
            if (null == lockInfo)
                return false;
            if(File.Exists(lockInfo.LockFile))
            {
                LockInformation li = LockInfoByFile(lockInfo.LockFile);
                if ((null != li) && (_sessionID != Guid.Empty) && (_sessionID == li.LockToken))
                    bOk = true;
            }
            return bOk;
        }

        /// <summary>
        /// FileMode.Create overwrites any existing lock file without checking it, so callers go
        /// through Lock, which first makes sure the file is not locked.
        /// </summary>
        private LockInformation lockFile()
        {
            LockInformation li = new LockInformation();
            FileProjectSource fileSource = _source as FileProjectSource;
            li.LockToken = _sessionID;
            li.LockTime = DateTime.Now;
            li.LockFile = fileSource.FileName + ".lck";
            IFormatter formatter = new BinaryFormatter();
            Stream s = File.Open(fileSource.FileName + ".lck", FileMode.Create, FileAccess.Write);
            try
            {
                formatter.Serialize(s, li);
            }
            finally
            {
                s.Close();
            }
            return li;
        }

        /// <summary>
        /// Returns null when the file is already locked by anyone, this session included, or has no
        /// name yet; the caller stores the result in _info.
        /// </summary>
        public LockInformation Lock()
        {
            LockInformation li = null;
            // A new project has no file name yet, so there is no file to lock.
            if (!Locked && ((_source as FileProjectSource).FileName != string.Empty))
            {
                li = lockFile();
            }
            return li;
        }

        /// <summary>
        /// The lock this store took, or the one it found, on the last load or new project; when
        /// another session holds the lock it carries that session's token, so HasLock() is false.
        /// </summary>
        private LockInformation _info = null;

        public bool Unlock(bool force)
        {
            return Unlock(_info, force);
        }

        /// <summary>
        /// Deletes the lock file only when one exists, lockInfo is given, and this session holds
        /// the token or force is set. It returns true then, even if the file vanished in between,
        /// and false otherwise. _info is left as it was.
        /// </summary>
        public bool Unlock(LockInformation lockInfo, bool force)
        {
            bool bOk = false;
            if (Locked)
            {
                if (null != lockInfo)
                {
                    if ((HasLock(lockInfo)) || (force))
                    {
                        if (File.Exists(lockInfo.LockFile))
                        {
                            FileInfo fi = new FileInfo(lockInfo.LockFile);
                            // A read-only lock file throws instead of being left in place quietly,
                            // so the caller learns that the lock survived.
                            if (!fi.IsReadOnly)
                                File.Delete(lockInfo.LockFile);
                            else
                                throw new Exception("Lock file is read-only.  Cannot unlock.  Change read-only property on .lck file.");
                        }
                        bOk = true;
                    }
                }
            }
            return bOk;
        }

        public void CloseProject()
        {
            //The closeProject method does nothing because it is left up to the client app 
            //to unlock the file if they want to keep a lock.  If the client wants, they can
            //put code to unlock the project file
        }

        /// <summary>
        /// The order of steps is: saving event, lock check, a name prompt for a new project,
        /// read-only check, serialize and compress, write, record the write time, saved event. A
        /// null manager is returned without writing or raising the saved event.
        /// </summary>
        public ProjectManager SaveProject(ProjectManager manager)
        {
            try
            {
                ProjectManagerSavingEvent(this, manager);

                if (Locked)
                {
                    if (!HasLock(_info))
                    {
                        throw new Exception("Do not have lock on file.");
                    }
                }           

                // After the throw above, this reduces to manager != null: only an unlocked file,
                // or one locked by this session, gets here.
                if ((manager != null) && ((!Locked) || ((Locked) && HasLock(_info))))
                {
                    //save manager to filename
                    FileProjectSource tmpSource = _source as FileProjectSource;
                    if (tmpSource.FileName == string.Empty)
                    {
                        //use save file dialog
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.InitialDirectory = tmpSource.FilePath;
                        sfd.RestoreDirectory = true;
                        sfd.Filter = "Project File|*.pmd";
                        sfd.AddExtension = true;
                        // Cancelling leaves FileName empty and returns with nothing written and no
                        // saved event raised, so the next save prompts again.
                        if (sfd.ShowDialog() == DialogResult.Cancel)
                            return manager;
                        tmpSource.FileName = sfd.FileName;
                        // Lock() skips a nameless file, so a new file is locked once it has its name.
                        _info = Lock();
                    }

                    IFormatter formatter = new BinaryFormatter();
                    //check to see if the project file exists and is readonly


                    if (File.Exists(tmpSource.FileName))
                    {
                        FileInfo fi = new FileInfo(tmpSource.FileName);
                        // Checked before the file is opened, so a read-only project file is never
                        // truncated by FileMode.Create.
                        if (fi.IsReadOnly)
                        {
                            throw new Exception("Project Manager data file is Read-Only.");
                        }
                    }

                    // Serialized and compressed before the file is opened, so a failure leaves the saved
                    // file as it was.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    formatter.Serialize(ms, manager);

                    // Replaces ms with its compressed copy; it is this copy that is written to the
                    // file.
                    ms = (System.IO.MemoryStream)CompressionHelper.GetCompressedStreamCopy(ms, CompressionType);
                    Stream s = File.Open(tmpSource.FileName, FileMode.Create, FileAccess.Write);
                    try
                    {
                        // Writes the whole buffer at once; ToArray returns every byte regardless
                        // of the stream's position.
                        s.Write(ms.ToArray(), 0, (int)ms.Length);
                    }
                    finally
                    {
                        s.Close();
                    }
                    // Recording this store's own write time keeps Updated from reporting this save
                    // as a change made elsewhere.
                    _lastWritten = File.GetLastWriteTimeUtc(tmpSource.FileName);
                    
                    ProjectManagerSavedEvent(this, manager);
                }
                return manager;
            }
            catch (Exception e)
            {                
                throw e;
            }
        }

        /// <summary>
        /// Copies the project file into a "backups" subfolder as
        /// "&lt;SerializationVersion&gt;_&lt;name&gt;", then deletes backups of older versions. For
        /// version 25 it writes 25_x.pmd and deletes 15_x.pmd down to 1_x.pmd, which keeps versions
        /// 16 to 25. File.Delete does not throw for a missing file, so the loop normally runs down
        /// to 1; it stops at the first delete that throws.
        /// </summary>
        private void backupFile(string filename, ProjectManager manager)
        {
            FileInfo fi = new FileInfo(filename);
            string backupFolder = fi.DirectoryName + "\\backups";
            string backup_file_name = backupFolder + "\\" + manager.SerializationVersion.ToString() + "_" + fi.Name;
            
            if (!Directory.Exists(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
            }
            try
            {
                // A failed copy is ignored and the pruning still runs.
                File.Copy(filename, backup_file_name, true);
            }
            catch { }
            long nVersion = manager.SerializationVersion;
            nVersion -= 10;
            for (; nVersion >= 1; nVersion--)
            {
                try
                {
                    File.Delete(backupFolder + "\\" + nVersion + "_" + fi.Name);
                }
                catch
                {
                    break;
                }
            }
        }

        /// <summary>
        /// When the project file does not exist, the loading event still fires, but the result is
        /// null, no lock is taken and the loaded event is not raised.
        /// </summary>
        public ProjectManager LoadProject()
        {         
            ProjectManager manager = null;

            ProjectManagerLoadingEvent(this, null);

            FileProjectSource tmpSource = _source as FileProjectSource;
            
            if (File.Exists(tmpSource.FileName))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new KnownTypeBinder();

                BinaryReader br;
                FileInfo fi = new FileInfo(tmpSource.FileName);
                if (fi.IsReadOnly)
                {
                    br = new BinaryReader(new FileStream(tmpSource.FileName, FileMode.Open, FileAccess.Read));
                }
                else
                {
                    br = new BinaryReader(new FileStream(tmpSource.FileName, FileMode.Open));
                }
                // First tries the data as compressed. On any failure it reopens the file at its
                // start and deserializes it raw, so uncompressed files still load. A failure of
                // that second attempt propagates after the reader is closed.
                try
                {
                    //try to decompress it
                    try
                    {
                        //simply try to de-compress it
                        System.IO.Stream s = CompressionHelper.GetUncompressedStreamCopy(br.BaseStream, CompressionType);
                        manager = (ProjectManager)formatter.Deserialize(s);
                    }
                    catch 
                    {
                        //not compressed (or bad data)
                        //so just deserialize it

                        br.Close();
                        if (fi.IsReadOnly)
                        {
                            br = new BinaryReader(new FileStream(tmpSource.FileName, FileMode.Open, FileAccess.Read));
                        }
                        else
                        {
                            br = new BinaryReader(new FileStream(tmpSource.FileName, FileMode.Open));
                        }
                        manager = (ProjectManager)formatter.Deserialize(br.BaseStream);
                    }
                    
                    // Lists are resynchronized before listeners see the manager in the loaded
                    // event.
                    if (null != manager)
                        manager.ReSyncLists();
                }
                finally
                {
                    br.Close();
                }
                // Sets the baseline that Updated compares with, so loading alone is never reported
                // as an update.
                _lastWritten = File.GetLastWriteTimeUtc(tmpSource.FileName);

                // If the file is free, this store locks it. Otherwise it adopts the existing
                // lock's information, and HasLock matches that only when the token is this
                // session's; in any other case a later SaveProject throws.
                if (!Locked)
                {
                    _info = Lock();
                }
                else
                {
                    _info = LockInfo;
                }

                bool success = false;
                // Listeners decide through the ref flag. With no subscriber the flag stays false
                // and the method returns null, while the lock taken above remains in place.
                ProjectManagerLoadedEvent(this, manager, ref success);
                if (!success)
                {
                    manager = null;
                }
                else
                {
                    //if the manager is successfully loaded then update the filename and login.
                    manager.FileName = tmpSource.FileName;
                    LoginProject();
                }
            }
            return manager;
        }

        /// <summary>
        /// Clearing FileName makes Locked false and Lock return null, so _info ends up null; the
        /// new file is locked only when SaveProject gives it a name.
        /// </summary>
        public ProjectManager NewProject(string name)
        {
            FileProjectSource tmpSource = _source as FileProjectSource;
            tmpSource.FileName = string.Empty;
            ProjectManager m = new ProjectManager();
            m.CurrentProject = m.AddProject(name);
            bool success = false;

            if (!Locked)
            {
                _info = Lock();
            }
            else
            {
                _info = LockInfo;
            }

            // As in LoadProject, without a subscriber that sets success the new manager is
            // discarded and null is returned.
            ProjectManagerLoadedEvent(this, m, ref success);
            if(!success)
                m = null;
            return m;
        }

        public void LoginProject()
        {

        }

        /// <summary>
        /// DateTime.MinValue means no baseline yet; Updated then returns false and only stores the
        /// current time.
        /// </summary>
        private DateTime _lastWritten = DateTime.MinValue;

        /// <summary>
        /// True once for each write of the file by another client since this store last loaded,
        /// saved or asked.
        /// </summary>
        public bool Updated()
        {
            FileProjectSource fileSource = _source as FileProjectSource;
            if ((null == fileSource) || !File.Exists(fileSource.FileName))
                return false;
            DateTime written = File.GetLastWriteTimeUtc(fileSource.FileName);
            // Example: a load at T1 sets the baseline; after a write elsewhere at T2, the first
            // call returns true and stores T2, and the next call returns false.
            bool updated = (_lastWritten != DateTime.MinValue) && (written != _lastWritten);
            _lastWritten = written;
            return updated;
        }

        public bool IsAvailable()
        {
            return true;
        }

        #endregion

        #region Events...

        public event ProjectDataEvent ProjectManagerLoading;
        public event ProjectDataEvent ProjectManagerSaving;
        public event ProjectLoadedEvent ProjectManagerLoaded;
        public event ProjectDataEvent ProjectManagerSaved;
        public event EventHandler ProjectStoreConnectionLost;
        public event EventHandler ProjectStoreConnectionRestored;

        public void ProjectManagerLoadingEvent(IProjectStore store, ProjectManager manager)
        {
            if (!(null == ProjectManagerLoading))
                ProjectManagerLoading(store, manager);
        }

        public void ProjectManagerSavingEvent(IProjectStore store, ProjectManager manager)
        {
            if (!(null == ProjectManagerSaving))
                ProjectManagerSaving(store, manager);
        }

        /// <summary>
        /// success is passed by ref so a handler's accept or reject decision comes back to
        /// LoadProject or NewProject.
        /// </summary>
        public void ProjectManagerLoadedEvent(IProjectStore store, ProjectManager manager, ref bool success)
        {
            if (!(null == ProjectManagerLoaded))
                ProjectManagerLoaded(store, manager, ref success);
        }

        public void ProjectManagerSavedEvent(IProjectStore store, ProjectManager manager)
        {
            if (!(null == ProjectManagerSaved))
                ProjectManagerSaved(store, manager);
        }

        public void ProjectStoreConnectionLostEvent(object sender, EventArgs e)
        {
            if (!(null == ProjectStoreConnectionLost))
                ProjectStoreConnectionLost(sender, e);
        }

        public void ProjectStoreConnectionRestoredEvent(object sender, EventArgs e)
        {
            if (!(null == ProjectStoreConnectionRestored))
                ProjectStoreConnectionRestored(sender, e);
        }

        #endregion
    }
}
