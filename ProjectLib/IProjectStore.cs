/*
 * Defines the store that loads, saves, creates and closes a ProjectManager, with events before and
 * after loading and saving and when the connection is lost or restored. Each event has a matching
 * method that takes the same arguments, so an implementation can raise it through that method.
 * Locking goes through LockInformation: Lock returns one, and HasLock and Unlock can be called
 * with or without one. Unlock also takes a force flag.
 */
using System;

namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectStore.
/// </summary>
public interface IProjectStore
{
	 event ProjectDataEvent ProjectManagerLoading;
	 event ProjectLoadedEvent ProjectManagerLoaded;
	 event ProjectDataEvent ProjectManagerSaving;
	 event ProjectDataEvent ProjectManagerSaved;
	 event EventHandler ProjectStoreConnectionLost;
	 event EventHandler ProjectStoreConnectionRestored;

	IProjectSource Source
	{
		get; set;
	}

	bool ReadOnly
	{
		get; set;
    }

    bool Locked
    {
        get;
    }

    bool HasLock(LockInformation lockInfo);

    bool HasLock();

    LockInformation LockInfo
    {
        get;
    }

    Guid SessionID
    {
        get; set;
    }

    LockInformation Lock();

    bool Unlock(bool force);

    bool Unlock(LockInformation lockInfo, bool force);

	void ProjectManagerLoadingEvent(IProjectStore store, ProjectManager manager);

	void ProjectManagerSavingEvent(IProjectStore store, ProjectManager manager);

	/// <summary>
	/// The success flag is passed by reference, so handlers called through this method can change
	/// the value the caller sees once it returns.
	/// </summary>
	void ProjectManagerLoadedEvent(IProjectStore store, ProjectManager manager, ref bool success);

	void ProjectManagerSavedEvent(IProjectStore store, ProjectManager manager);

	void ProjectStoreConnectionLostEvent(object sender, EventArgs e);

	void ProjectStoreConnectionRestoredEvent(object sender, EventArgs e);

	void LoginProject();

	void CloseProject();
    
    ProjectManager LoadProject();

	ProjectManager SaveProject(ProjectManager manager);

    ProjectManager NewProject(string name);

	bool IsAvailable();

	bool Updated();
}
}
