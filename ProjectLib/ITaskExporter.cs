/*
 * Defines an exporter for a chosen list of Task objects from a ProjectManager with untyped
 * parameters. It returns an untyped result and has optional configuration and a write-only default
 * path.
 */
using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for ITaskExporter.
/// </summary>

public interface ITaskExporter
{
    ProjectManager ProjectManager
    {
        get; set;
    }

	string Name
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

	object Export(ProjectManager manager, List<Task> tasks, object parameters);

    bool HasConfiguration
    {
        get;
    }

    void Configure(ProjectManager manager);
}
}
