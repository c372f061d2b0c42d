using System;

namespace ProjectSources
{
    /// <summary>
    /// Base of the stores in this part. FileProjectStore implements every IProjectStore member
    /// itself, so nothing is shared here.
    /// </summary>
    public abstract class BaseProjectStore
    {
    }
}
