namespace ProjectLib
{
/// <summary>
/// Summary description for ViewModeType.
/// </summary>
public enum ViewModeType
{
	/// <summary>
	/// Values are compared by name and position, so inserting one in the middle shifts every later
	/// underlying integer.
	/// </summary>
	Personal, ProTrial, Pro, Executive
}
}
