using System.Reflection;

// The program's version: the update check compares it with the site's latest release, and the About box
// shows it. It matches the version in pmconf.dat (Major 1, Minor 0, Release 0).
[assembly: AssemblyTitle("Project Manager")]
[assembly: AssemblyProduct("Project Manager")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
