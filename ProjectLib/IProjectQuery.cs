/*
 * Defines a generic query that returns a list of T from a ProjectManager, either unfiltered or
 * from a list of U parameters, and that can render itself and export through an IProjectExporter.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectQuery.
/// </summary>
public interface IProjectQuery<T, U>
{
	string QueryName
	{
		get;
	}

	List<T> Query(ProjectManager manager, List<U> parameters);
	
	List<T> Query(ProjectManager manager);

	void RenderQuery(ProjectManager manager);

	void Export(ProjectManager manager, IProjectExporter exporter);
}
}
