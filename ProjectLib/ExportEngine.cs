namespace ProjectLib
{
	/// <summary>
	/// This is the ExportEngine class.  This really doesn't do anything yet,
	/// other than call the export interface
	/// </summary>
	public class ExportEngine
	{
		/// <summary>
		/// Export to the defined exporter.
		/// </summary>
		public object Export(IProjectExporter exporter)
		{
			// A null exporter throws here.
			return exporter.Export();
		}
	}
}
