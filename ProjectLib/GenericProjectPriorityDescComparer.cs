using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of projects using an IComparer.Compare
    /// Sort in similar fashion asto GenericProjectCodeComparer
    /// </summary>
    public class GenericProjectPriorityDescComparer : IComparer<Project>
    {
        #region IComparer<Project> Members

        /// <summary>
        /// Sorts by priority with the highest first, then code ascending, then name ascending.
        /// </summary>
        public int Compare(Project x, Project y)
        {
            if (x.ProjectPriority != y.ProjectPriority)
            {
                //  returns in descending order
                return y.ProjectPriority.CompareTo(x.ProjectPriority);
            }
            // sort by project code, project name if equal priority
            if (x.ProjectCode != y.ProjectCode)
            {
                // Equal codes fall through, so two projects with the same code are ordered by
                // name.
                return x.ProjectCode.CompareTo(y.ProjectCode);
            }
            return x.ProjectName.CompareTo(y.ProjectName);
        }
        #endregion
    }
}
