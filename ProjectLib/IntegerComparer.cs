/*
 * Orders numeric strings as integers, largest first, so "10" precedes "9".
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
    public class IntegerComparer : IComparer<string>
    {
        #region IComparer<string> Members

        public int Compare(string x, string y)
        {
            try
            {
                int castedX = Convert.ToInt32(x);
                int castedY = Convert.ToInt32(y);
                return castedY.CompareTo(castedX);
            }
            catch
            {
                // A string that fails to convert makes the pair compare equal.
                return 0;
            }
        }

        #endregion
    }
}
