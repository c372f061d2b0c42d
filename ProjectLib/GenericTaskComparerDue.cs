using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using IComparer.Compare in chronological order
    /// </summary>
    public class GenericTaskComparerDue : IComparer<Task>
    {
        /// <summary>
        /// Earliest due day first, then highest rating, then task name.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            //sort in Ascending date order
            if (x.Due.Date != y.Due.Date)
                return x.Due.CompareTo(y.Due);
            // Reached only for the same due day, whatever the time of day.
            if (x.Rating != y.Rating)
                return y.Rating.CompareTo(x.Rating);
            return x.TaskName.CompareTo(y.TaskName);
        }
    }
}
