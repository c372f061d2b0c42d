namespace ProjectLib
{
	/// <summary>
	/// Summary description for PostType.
	/// </summary>
	public enum PostType
	{
		/// <summary>
		/// Stored or compared values depend on this order, so append new kinds at the end.
		/// </summary>
		Record, Property, Bulk, Other, Resumed, Suspended, Manager, ProjectRemoteChanged
	}
}
