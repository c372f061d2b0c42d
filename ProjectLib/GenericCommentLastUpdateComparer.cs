using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// Comparator for sorting a Task's comments in descending order by time of last change
    /// </summary>
    public class GenericCommentLastUpdateComparer : IComparer<Comment>
    {
        /// <summary>
        /// The newest change sorts first; equal times compare as 0 with no tie-break.
        /// </summary>
        public int Compare(Comment x, Comment y)
        {
            //return in descending order
            return y.LastModified.CompareTo(x.LastModified);
        }
    }
}
