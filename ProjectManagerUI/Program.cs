/*
 * Starts the WinForms app: loads settings from settings.dat beside the executable, sets the UI
 * culture and localizer from them, runs the main form, then writes the settings back to the same
 * file once that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace ProjectManagerUI
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
			SettingsLib.ProjectSettingsManager man = new SettingsLib.ProjectSettingsManager();
			ProjectSettings.ProjectManagerSettings.Settings = (ProjectSettings.ProjectManagerSettings)man.Load(fi.DirectoryName+"\\settings.dat");
			// A null load result is replaced by fresh default settings, so the GetString call
			// below always has an object.
			if(ProjectSettings.ProjectManagerSettings.Settings==null) ProjectSettings.ProjectManagerSettings.Settings=new ProjectSettings.ProjectManagerSettings();

			// Falls back to "en" when no Language value is stored.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(ProjectSettings.ProjectManagerSettings.Settings.GetString("Language", "en"));

            TSGlobalize.Localizer.Instance.Name = Thread.CurrentThread.CurrentUICulture.Name;

            string dic = fi.DirectoryName + "\\dictionary.xml";
                    
            TSGlobalize.Localizer.Instance.Filename = dic;
            TSGlobalize.Localizer.Instance.LoadDictionary(dic);
            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new ProjectMainForm());

			if(ProjectSettings.ProjectManagerSettings.Settings!=null)
				man.Save(ProjectSettings.ProjectManagerSettings.Settings, fi.DirectoryName+"\\settings.dat");
		}
	}
}
