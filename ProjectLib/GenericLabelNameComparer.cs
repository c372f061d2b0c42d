using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting an array of labels using an IComparer.Compare
    /// </summary>
    public class GenericLabelNameComparer : IComparer<Label>
    {
        #region IComparer Members

        /// <summary>
        /// Ordinal-free culture comparison of label names, ascending.
        /// </summary>
        public int Compare(Label x, Label y)
        {
            return x.Name.CompareTo(y.Name);
        }
        #endregion
    }
}
