namespace ProjectLib
{
/// <summary>
/// Summary description for PermissionType.
/// </summary>
public enum PermissionType
{
	/// <summary>
	/// None is last, so a zero default grants Edit rather than no access.
	/// </summary>
	Edit, Read, None
}
}
