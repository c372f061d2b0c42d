/*
 * Defines a project exporter with two Export overloads, one that is passed a manager, a target and
 * data, and one with no arguments, beside settable ProjectManager and Target properties.
 */
namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectExporter.
/// </summary>
public interface IProjectExporter
{
	string Name
	{
		get;
	}

	ProjectManager ProjectManager
	{
		get; set;
	}

	IExportTarget Target
	{
		get; set;
	}

	bool Licensed
	{
		get;
	}

	bool Displayed
	{
		get;
	}
	
	string DefaultPath
	{
		set;
	}

	object Export(ProjectManager manager, IExportTarget target, object data);

	object Export();
}
}
