using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting a list of tasks in Descending created date order
    /// </summary>
    public class GenericTaskComparerCreatedOnDESC : IComparer<Task>
    {
        /// <summary>
        /// Newest first; equal creation times compare as 0.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            // sort in Descending date order
            return y.CreatedOn.CompareTo(x.CreatedOn);
        }
    }
}
