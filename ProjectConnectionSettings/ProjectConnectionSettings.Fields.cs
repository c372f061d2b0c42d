using ProjectLib;
using System.Collections.Generic;

namespace ProjectSettings
{
    public partial class ProjectConnectionSettings
    {
        // Kept in connections.dat with the rest of the settings; every source stored here must be
        // [Serializable].
        private List<IProjectSource> _sources;
        private List<PMFileInformation> _favorites;
        private IProjectSource _lastSource;
    } // class ProjectConnectionSettings
}
