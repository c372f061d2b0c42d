using System.IO;
using System.Windows.Forms;
using TSGlobalize;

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

        /// <summary>
        /// Opens the file with the program the shell links to its type; where none can be started the
        /// file's name is shown.
        /// </summary>
        public static void Open(string fileName)
        {
            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show(Localizer.Instance.Translate("No program could be started to open:") + "\n" + fileName);
            }
        }
        #endregion

        /******************************/
        #region IExportTarget Members
        /******************************/
        public object ReceiveExport(object export)
        {
            TextWriter writer = null;
            try
            {
                // Anything other than a string becomes null here, and writing null writes nothing.
                string result = export as string;

                // Create a writer
                writer = File.CreateText(_fileName);

                // Write the string.
                writer.Write(result);

                // flush and close
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // Shown here, as Open shows its failure; null tells the caller the file was not written.
                MessageBox.Show(Localizer.Instance.Translate("The file could not be written:") + "\n" + _fileName);
                return null;
            }
            finally
            {
                // A failed write still closes the file.
                if (null != writer)
                    writer.Close();
            }

            // The export is handed back unchanged once the file is written.
            return export;
        }
        #endregion
    }
}
