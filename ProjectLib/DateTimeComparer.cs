using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// Compares strings as dates in ascending order.
    /// </summary>
    public class DateTimeComparer : IComparer<string>
    {
        #region IComparer<string> Members

        public int Compare(string x, string y)
        {
            try
            {
                DateTime castedX = Convert.ToDateTime(x);
                DateTime castedY = Convert.ToDateTime(y);
                return castedX.CompareTo(castedY);
            }
            catch
            {
                // If either string does not convert, the two compare as text, so a blank date (a
                // task not completed) sorts before the dates in a group of its own.
                return string.CompareOrdinal(x, y);
            }
        }

        #endregion
    }
}
