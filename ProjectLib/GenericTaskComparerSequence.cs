using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using IComparer.Compare
    /// </summary>
    public class GenericTaskComparerSequence : IComparer<Task>
    {
        /// <summary>
        /// Ascending Sequence, then highest rating, then earliest due day, then name.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            int result = 0;
            
            // sort in ascending sequenec order
            if (x.Sequence != y.Sequence)
            {
                result = x.Sequence.CompareTo(y.Sequence);
            }
            else if (x.Rating != y.Rating)
            {
                // for same sequence, sort in descending rating order
                result = y.Rating.CompareTo(x.Rating);
            }
            else if (x.Due.Date != y.Due.Date)
            {
                // for same sequence and Rating, sort in Ascending date order
                result = x.Due.Date.CompareTo(y.Due.Date);
            }
            else
            {
                // for same sequence,  Rating and due date sort in Ascending name order
                result = x.TaskName.CompareTo(y.TaskName);
            }
            return result;
        }
    }
}
