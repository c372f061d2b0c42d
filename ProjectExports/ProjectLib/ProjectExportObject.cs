namespace ProjectLib
{
    /// <summary>
    /// Encapsulates the array of selected projects to be exported along with ProjectManager instance exist upon.
    /// </summary>
    public class ProjectExportObject
    {
        /// <summary>
        /// Projects picked by the user, together with the manager that owns them.
        /// </summary>
        public Project[] Projects;
        public ProjectManager Manager;
    }
}
