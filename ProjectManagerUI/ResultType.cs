namespace ProjectManagerUI
{
	/// <summary>
	/// Outcome of an update check: the running version against the one the site offers.
	/// </summary>
	public enum ResultType
	{
		NotAvailable,
		CurrentVersion,
		NewerVersion,
		OlderVersion
	}
}
