using System;

namespace ProjectLib
{
	/// <summary>
	/// Pretty simple class to describe a message.
	/// </summary>
	[Serializable]
	public class PMMessage
	{
		/// <summary>
		/// A serializable change message; it carries the changed ProjectManager itself along with
		/// the data id and version.
		/// </summary>
		public Guid 			ClientID;
		public Guid				DataID;
		public MessageType      MessageType;
		public long				Version;
		public string           FileName;
		public ProjectManager   ChangedObject;
	}
}
