using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of tasks using an IComparer.Compare
    /// </summary>
    public class GenericTaskComparerAssigned : IComparer<Task>
    {
        /// <summary>
        /// Assigned tasks sort by user name, then due day, then highest rating, then task name;
        /// unassigned tasks go last.
        /// </summary>
        public int Compare(Task x, Task y)
        {
            // return 0 if both assignents are null
            if ((x.AssignedUser == null) && (null == y.AssignedUser))
            {
                return 0;
            }

            // both asignments are not null here
            if( (x.AssignedUser != null) && (null != y.AssignedUser))
            {
                // The name test uses the string's != operator, so names differing only in case
                // still reach CompareTo.
                if (x.AssignedUser.UserName != y.AssignedUser.UserName)
                {
                    return x.AssignedUser.UserName.CompareTo(y.AssignedUser.UserName);
                }
                else if (x.Due.Date != y.Due.Date)
                    return x.Due.CompareTo(y.Due);
                else if (x.Rating != y.Rating)
                    return y.Rating.CompareTo(x.Rating);
                else
                    return x.TaskName.CompareTo(y.TaskName);
            }

            // one assignment is null, but not the other
            else
            {
                // if x.AssignedUser is null, force its sorting at the end of the column
                if (null == x.AssignedUser)
                    return 1;
                // if y.AssignedUser is null, force its sorting at the end of the column
                else if (null == y.AssignedUser)
                    return -1;
                else
                    return x.AssignedUser.UserName.CompareTo(y.AssignedUser.UserName);
            }
        }
    }
}
