using System;

namespace ProjectLib
{
/// <summary>
/// Summary description for ProjectDataChangedEvent.
/// </summary>

public delegate void ProjectDataChangedEvent(Guid id, long internalVersion, PostType postType, EditType editType, object data);
}
