/*
 * Defines an exporter that runs by itself against a ProjectManager, with an on/off switch, a flag
 * for the logged-in user only, and optional configuration.
 */
namespace ProjectLib
{
/// <summary>
/// Summary description for IAutoExporter.
/// </summary>
public interface IAutoExporter
{
	string Id
	{
		get;
	}

	string Name
	{
		get;
	}

	bool Enabled
	{
		get; set;
	}

	bool LoggedInUserOnly
	{
		get; set;
	}

	/// <summary>
	/// Write-only, so callers can set a default path but cannot read it back through this
	/// interface.
	/// </summary>
	string DefaultPath
	{
		set;
	}

	void AutoExport(ProjectManager manager);

	bool HasConfiguration
	{
		get;
	}

	void Configure(ProjectManager manager);
}
}
