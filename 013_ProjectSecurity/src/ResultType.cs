namespace ProjectSecurity
{
	/// <summary>
	/// Outcome of an update check: the installed version compared with the latest one the site
	/// service reports.
	/// </summary>
	public enum ResultType
	{
		CurrentVersion,
		NewerVersion,
		OlderVersion,
		NotAvailable
	}
}
