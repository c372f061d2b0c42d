namespace ProjectLib
{
/// <summary>
/// Summary description for IResetable.
/// </summary>
public interface IResetable
{
	/// <summary>
	/// Takes the manager, so the object can reset itself against the current project.
	/// </summary>
	void Reset(ProjectManager manager);
}
}
