using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of users using an IComparer.Compare
    /// </summary>
    public class GenericUserComparerName : IComparer<User>
    {
        #region IComparer<User> Members

        /// <summary>
        /// Sorts by display text, then by UserName when the display texts match.
        /// </summary>
        public int Compare(User x, User y)
        {
            if (x.ToString() != y.ToString())
                return x.ToString().CompareTo(y.ToString());
            return x.UserName.CompareTo(y.UserName);
        }

        #endregion
    }
}
