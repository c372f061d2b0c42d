using System;

namespace ProjectLib
{
	/// <summary>
	/// Summary description for MessageType.
	/// </summary>
	[Serializable]
	public enum MessageType
	{
		/// <summary>
		/// Marked serializable because the values are written out and read back by name and number.
		/// </summary>
		DataChanged, DataRetrieve, VersionCheck, NewFile
	}
}
