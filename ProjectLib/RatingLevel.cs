namespace ProjectLib
{
	/// <summary>
	/// Summary description for RatingLevel.
	/// </summary>
    public enum RatingLevel
    {
        /// <summary>
        /// Ordered from most to least important, so a lower underlying value means a higher rating.
        /// </summary>
        Highest, High, Normal, Low, Lowest
    }
}
