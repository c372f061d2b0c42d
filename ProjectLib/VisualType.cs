namespace ProjectLib
{
/// <summary>
/// Summary description for VisualType.
/// </summary>
public enum VisualType
{
	/// <summary>
	/// Reported by IProjectVisual.VisualType to tell a chart from a listing.
	/// </summary>
	Chart, Listing
}
}
