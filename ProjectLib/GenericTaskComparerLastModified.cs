using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using IComparer.Compare in descending last modified order
    /// </summary>
    public class GenericTaskComparerLastModified : IComparer<Task>
    {
        /// <summary>
        /// Most recently modified first, with no tie-break.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            // sort in descending date order
            return y.LastModified.CompareTo(x.LastModified);
        }
    }
}
