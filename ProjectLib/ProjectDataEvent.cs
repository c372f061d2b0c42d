namespace ProjectLib
{
/// <summary>
/// Summary description for ProjectDataEvent.
/// </summary>

public delegate void ProjectDataEvent(IProjectStore store, ProjectManager manager);
/// <summary>
/// The ref flag lets any handler mark the load as failed.
/// </summary>
public delegate void ProjectLoadedEvent(IProjectStore store, ProjectManager manager, ref bool success);
}
