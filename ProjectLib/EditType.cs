namespace ProjectLib
{
/// <summary>
/// Summary description for EditType.
/// </summary>
public enum EditType
{
	/// <summary>
	/// Later values are not plain edits: Locked and Unlocked report a change in lock state.
	/// </summary>
	Add, 
	Modify,
	Delete,
	Other,
	Locked,
	Unlocked
}
}
