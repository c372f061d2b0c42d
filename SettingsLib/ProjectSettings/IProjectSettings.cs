namespace ProjectSettings
{
    /// <summary>
    /// Marks a settings object that ProjectSettingsManager saves and loads.
    /// </summary>
    public interface IProjectSettings
    {
    }
}
