namespace ProjectLib
{
/// <summary>
/// Summary description for IExportTarget.
/// </summary>
public interface IExportTarget
{
	/// <summary>
	/// Receives what an exporter produces and returns an object back to it.
	/// </summary>
	object ReceiveExport(object export);
}
}
