namespace ProjectLib
{
/// <summary>
/// Summary description for IMergeable.
/// </summary>
public interface IMergeable
{
	/// <summary>
	/// Differences found in the merge are written into mergeResult.
	/// </summary>
	void Merge(object sourceObject, ProjectManager target, ProjectManager source, MergeResult mergeResult);
}
}
