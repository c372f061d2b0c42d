using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of projects using an IComparer.Compare
    /// </summary>
    public class GenericProjectCodeComparer : IComparer<Project>
    {
        #region IComparer<Project> Members

        /// <summary>
        /// Sorts by project code, then by name when the codes are equal; both ascending.
        /// </summary>
        public int Compare(Project x, Project y)
        {
            if (x.ProjectCode != y.ProjectCode)
            {
                return x.ProjectCode.CompareTo(y.ProjectCode);
            }        
            return x.ProjectName.CompareTo(y.ProjectName);
        }
        #endregion
    }
}
