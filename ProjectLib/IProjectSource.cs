/*
 * Defines a source of project files identified by a Guid. It lists its files, selects one from a
 * PMFileInformation, exposes the selected file and its IProjectStore, and can be configured,
 * enabled and checked for availability.
 */
using System;

namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectSource.
/// </summary>
public interface IProjectSource
{
	Guid Id
	{
		get;
	}

	string SourceAssemblyName
	{
        get;
    }

	string SourceName
	{
        get; set;
	}


	string SelectedProjectFile
	{
		get;
	}
	
	IProjectStore ProjectStore
	{
		get;
	}

    bool HasConfiguration
    {
        get;
    }

    bool Enabled
    {
        get; set;
    }

    PMSourceInformation GetProjectFiles();

	void SelectProjectFile(PMFileInformation file);

    bool ConfigureSource();

    bool IsAvailable();
}
}
