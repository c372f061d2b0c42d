using System.IO;

namespace ProjectLib
{
    /// <summary>
    /// Export the log text to a file
    /// </summary>
    public class FileExportTarget : IExportTarget
    {
        /******************************/
        #region Private data
        /******************************/
        private string _fileName;
        #endregion

        /******************************/
        #region Public properties
        /******************************/
        /// <summary>
        /// File name to write to.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            // Read when each export arrives, so a new name applies from the next export on.
            set { _fileName = value; }
        }
        #endregion

        /******************************/
        #region IExportTarget Members
        /******************************/
        public object ReceiveExport(object export)
        {
            try
            {
                // Anything other than a string becomes null here, and writing null writes nothing.
                string result = export as string;

                // Create a writer
                TextWriter writer = File.CreateText(_fileName);

                // Write the string.
                writer.Write(result);

                // flush and close
                writer.Flush();
                writer.Close();
            }
            catch
            {
            }

            // The export is handed back unchanged, whether or not the file was written.
            return export;
        }
        #endregion
    }
}
