using System;
using System.Collections;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of milestones using an IComparer.Compare
    /// </summary>
    public class GenericMilestoneComparerDue : IComparer<Milestone>
    {
        #region IComparer<Milestone> Members

        /// <summary>
        /// Creates a MilestoneComparerDue for each call and passes the work to it, so the typed and
        /// untyped sorts always agree.
        /// </summary>
        public int Compare(Milestone x, Milestone y)
        {
            return new MilestoneComparerDue().Compare(x, y);
        }

        #endregion
    }

    /// <summary>
    /// IComparer for sorting an array of milestones by due date, then the combination of priority and name 
    /// </summary>
    public class MilestoneComparerDue : IComparer
    {
        /// <summary>
        /// Sorts by due day, then highest priority, then name. Non-milestone or null items go last.
        /// </summary>
        public int Compare(object x, object y)
        {
            int result = 0;
            Milestone xm = x as Milestone;
            Milestone ym = y as Milestone;
            if ( (xm != null) && (ym != null))
            {
                // Compares only the day. For example, 9:00 and 17:00 on the same day count as
                // equal and fall through to priority.
                if (xm.Due.Date != ym.Due.Date)
                {
                    // Days differ here, so comparing the full values gives the same sign as
                    // comparing the dates.
                    result = xm.Due.CompareTo(ym.Due);
                }
                else
                {
                    // sorts in descending order, so y is sorted first
                    if (xm.Priority != ym.Priority)
                        result = ym.Priority.CompareTo(xm.Priority);
                    else
                        result = xm.Name.CompareTo(ym.Name);
                }
            }
            // disposition null vs. values
            else if ((xm == null) && (ym == null))
                result = 0;
            else if (xm == null)
                result = 1;
            else
                result = -1;
            return result;
        }
    }
}
