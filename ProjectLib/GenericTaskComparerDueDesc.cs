using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using IComparer.Compare in descending chronological order
    /// </summary>
    public class GenericTaskComparerDueDesc : IComparer<Task>
    {
        /// <summary>
        /// Latest due first; ties compare as 0.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            // sort in descending date order
            return y.Due.CompareTo(x.Due);
        }
    }
}
