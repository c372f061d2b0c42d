/*
 * Orders notes by CreatedOn with the newest first; swapping the CompareTo operands turns ascending
 * date order into descending.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
    public class GenericaNoteCreateDateComparer : IComparer<Note>
    {
        #region IComparer Members

        public int Compare(Note x, Note y)
        {
            // return in descending order
            return y.CreatedOn.CompareTo(x.CreatedOn);
        }

        #endregion
    }
}
