namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectImporter.
/// </summary>
public interface IProjectImporter
{
	string Name
	{
		get;
	}

	bool Licensed
	{
		get;
	}

	string DefaultPath
	{
		set;
	}

	bool Import(ProjectManager manager);
}
}
