namespace ProjectLib
{
	/// <summary>
	/// Summary description for EditModeType.
	/// </summary>
	public enum EditModeType
	{
		/// <summary>
		/// ReadOnly is the second value, so the default of zero is Edit.
		/// </summary>
		Edit, ReadOnly
	}
}
