namespace ProjectLib
{
	/// <summary>
	/// Summary description for ShowDetailType.
	/// </summary>
    public enum ShowDetailType
    {
        /// <summary>
        /// Ordered from most to least detail, so a lower underlying value shows more.
        /// </summary>
        ShowMost, ShowMore, ShowLeast
    }
}
