using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for IBulkChanger.
/// </summary>
public interface IBulkChanger<T>
{
	/// <summary>
	/// Applies one change to every item in the list; the bool reports the result.
	/// </summary>
	bool BulkChange(ProjectManager manager, List<T> items);
}
}
