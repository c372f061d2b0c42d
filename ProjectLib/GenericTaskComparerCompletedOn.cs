/*
 * Orders tasks by CompletedOn, newest first, by comparing y to x.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
    public class GenericTaskComparerCompletedOn : IComparer<Task>
    {
        public int Compare(Task x, Task y)
        {
            // sort in descending date order
            return y.CompletedOn.CompareTo(x.CompletedOn);
        }
    }
}
