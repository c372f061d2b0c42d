using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting a list of PermissionDefinitions according to Order, then Name
    /// </summary>
    public class GenericPermissionDefinitionComparer : IComparer<PermissionDefinition>
    {
        /// <summary>
        /// A lower Order comes first; Name breaks ties, so definitions with the same Order sort
        /// alphabetically.
        /// </summary>
        public int Compare(PermissionDefinition x, PermissionDefinition y)
        {

            if (x.Order != y.Order)
            {
                return x.Order.CompareTo(y.Order);
            }
            return x.Name.CompareTo(y.Name);
        }
    }
}
