namespace ProjectManagerUI.Properties
{
    /// <summary>
    /// Application settings of the program. It holds no setting of its own (the program keeps
    /// its settings in settings.dat); the main window only reloads it.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
