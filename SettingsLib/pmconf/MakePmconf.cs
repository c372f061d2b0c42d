// Writes pmconf.dat, the product configuration that ProjectMainForm reads at start-up and will not
// start without. It is made at build time (SettingsLib.csproj, target MakePmconf) with the
// SettingsLib just built, because the file is BinaryFormatter data bound to that assembly.
// Plain product identity; the security key (FFA1B0) and password (X65aj90) are left empty.
using ProjectSettings;
using SettingsLib;

class MakePmconf
{
	static void Main(string[] args)
	{
		BasicSettings settings = new BasicSettings();
		settings.SetInteger("Company", 1);
		settings.SetInteger("Product", 1);
		settings.SetInteger("Major", 1);
		settings.SetInteger("Minor", 0);
		settings.SetInteger("Release", 0);
		settings.SetInteger("Trial", 15);
		settings.SetString("FFA1B0", "");
		settings.SetString("X65aj90", "");
		new ProjectSettingsManager().Save(settings, args[0]);
	}
}
