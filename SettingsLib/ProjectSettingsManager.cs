/*
 * Saves a settings object to a file and reads it back with a binary formatter. Save returns false
 * only for null settings and lets serialization and I/O errors reach the caller. Load traces every
 * failure and returns null, so callers cannot tell a missing file from bad content.
 */
namespace SettingsLib {
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using ProjectSettings;

	public class ProjectSettingsManager {
		public bool
		Save(IProjectSettings settings, string fileName) {
			bool result = false;
			if (settings != null) {
				IFormatter formatter = new BinaryFormatter();
				// Serialized before the file is opened, so a failure leaves the saved file as it was.
				MemoryStream ms = new MemoryStream();
				formatter.Serialize(ms, settings);
				// FileMode.Create truncates an existing file, so the old contents are gone as soon
				// as this open succeeds.
				FileStream fs = File.Open(fileName, FileMode.Create, FileAccess.Write);
				 try {
					ms.WriteTo(fs);
				}
				finally {
					fs.Close();
				}
				result = true;
			}
			return result;
		}

		public IProjectSettings 
		Load(string fileName) {
			IProjectSettings settings = null;
			try {
				if (File.Exists(fileName)) {
					IFormatter formatter = new BinaryFormatter();
					// The binder is set before Deserialize so that it decides how each type named
					// in the stream is resolved.
					formatter.Binder = new KnownTypeBinder();
					BinaryReader reader;
					FileInfo fInfo = new FileInfo(fileName);
					if (fInfo.IsReadOnly)
					{
						reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
					} else
					{
						// Read access is enough, so a file the user may only read still loads.
						reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
					}
					try {
					  try {
						// If the stream holds some other type, the cast fails here and that case
						// is handled like corrupt data.
						settings = (IProjectSettings)formatter.Deserialize(reader.BaseStream);
					  }
					  catch (Exception e) {
						Trace.WriteLine(string.Format("PMNET Server Config Load Deserialize Exception : {0}", e.Message));
						settings = null;
					  }
					}
					finally {
						reader.Close();
					}
				}
				else {
					Trace.WriteLine(string.Format("PMNET Server Configuration File does not exist at {0}", fileName));
					settings = null;
				}
			}
			catch (Exception e) {
				Trace.WriteLine(string.Format("PMNET Server Config Load Exception : {0}", e.Message));
				settings = null;
			}
			return settings;
		}
	}
}
