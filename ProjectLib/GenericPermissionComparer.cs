using System;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// For sorting a list of Permissions according to Order from their definition
    /// </summary>
    public class GenericPermissionComparer : IComparer<Permission>
    {
        /// <summary>
        /// Sorts permissions by the Order of their definitions, then by definition name; every
        /// permission must have a definition.
        /// </summary>
        public int Compare(Permission x, Permission y)
        {
            if (x.PermissionDefinition.Order != y.PermissionDefinition.Order)
            {
                return x.PermissionDefinition.Order.CompareTo(y.PermissionDefinition.Order);
            }
            return x.PermissionDefinition.Name.CompareTo(y.PermissionDefinition.Name);
        }
    }
}
