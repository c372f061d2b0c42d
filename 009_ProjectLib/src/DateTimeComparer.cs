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
                // If either string does not convert, the pair counts as equal, so unparsable text
                // stays unordered.
                return 0;
            }
        }

        #endregion
    }
}
