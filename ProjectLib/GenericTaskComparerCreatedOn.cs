using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting a list of tasks in ascending created date order
    /// </summary>
    public class GenericTaskComparerCreatedOn : IComparer<Task>
    {
        /// <summary>
        /// Oldest first; opposite of GenericTaskComparerCreatedOnDESC.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            // sort in ascending date order
            return x.CreatedOn.CompareTo(y.CreatedOn);
        }
    }
}
