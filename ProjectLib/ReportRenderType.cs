namespace ProjectLib
{
	/// <summary>
	/// Summary description for ReportRenderType.
	/// </summary>
	public enum ReportRenderType
	{
		/// <summary>
		/// Chooses where a report draws: a tab, its own window, or a surface the report supplies
		/// itself.
		/// </summary>
		TabRender, WindowRender, CustomRender
	}
}
