using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Class that holds information about files opened from UNC ProjectSources.
	/// </summary>
	[Serializable]
	public class PMFileInformation
	{
		/// <summary>
		/// A serializable record, so the source is serialized together with it.
		/// </summary>
		public string			ProjectFileName;
		public string			FileName;
		public Guid				DataID;
		public IProjectSource   Source;
	}

	/// <summary>
	/// Class used to hold information about what files are opened
	/// for a given project source.
	/// </summary>
	public class PMSourceInformation
	{
		public IProjectSource			Source;
		/// <summary>
		/// The list is not created here and starts as null.
		/// </summary>
		public List<PMFileInformation>	Files;
	}
}
