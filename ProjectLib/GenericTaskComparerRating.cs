using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using IComparer.Compare
    /// </summary>
    public class GenericTaskComparerRating : IComparer<Task>
    {
        /// <summary>
        /// Highest rating first, then earliest due day, then task name.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            int result = 0;
            // sort in Descending rating order
            if (x.Rating != y.Rating)
            {
                // y.Rating.CompareTo(x.Rating) sorts in Descending rating order
                result = y.Rating.CompareTo(x.Rating);
            }
            else if (x.Due.Date != y.Due.Date)
            {
                // for equal rating, sort in Ascending date order
                result =  x.Due.Date.CompareTo(y.Due.Date);
            }
            else
            {
                // for equal rating and same day, sort in Ascending name order
                result = x.TaskName.CompareTo(y.TaskName);
            }
            return result;
        }
    }
}
