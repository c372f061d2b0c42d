namespace ProjectManagerUI.Properties
{
    /// <summary>
    /// The strongly typed images of the program. No image file ships with the sources, so every
    /// entry is a blank placeholder made in code; like a generated resource class, each access
    /// returns a new object.
    /// </summary>
    internal class Resources
    {
        private static System.Drawing.Bitmap blank()
        {
            return new System.Drawing.Bitmap(16, 16);
        }

        internal static System.Drawing.Bitmap add1 { get { return blank(); } }
        internal static System.Drawing.Bitmap attachment { get { return blank(); } }
        internal static System.Drawing.Bitmap clockIn { get { return blank(); } }
        internal static System.Drawing.Bitmap clockOut { get { return blank(); } }
        internal static System.Drawing.Bitmap comment { get { return blank(); } }
        internal static System.Drawing.Bitmap delete { get { return blank(); } }
        internal static System.Drawing.Bitmap edit { get { return blank(); } }
        internal static System.Drawing.Bitmap find { get { return blank(); } }
        internal static System.Drawing.Bitmap globeOverview { get { return blank(); } }
        internal static System.Drawing.Bitmap milestone { get { return blank(); } }
        internal static System.Drawing.Bitmap priorityRight { get { return blank(); } }
        internal static System.Drawing.Bitmap project { get { return blank(); } }
        internal static System.Drawing.Bitmap subTask { get { return blank(); } }
        internal static System.Drawing.Bitmap task { get { return blank(); } }

        /// <summary>
        /// Icon of the main window and of the tray icon, which shows only when it has one.
        /// </summary>
        internal static System.Drawing.Icon AppIcon { get { return System.Drawing.Icon.FromHandle(blank().GetHicon()); } }
    }
}
