using System;
using System.Collections.Generic;
using System.IO;
using ProjectSources;

namespace ProjectLib
{
    /// <summary>
    /// Target that saves the chosen projects as a separate project file, carrying over security
    /// settings, roles, users, labels, complexities and any attachment file.
    /// </summary>
    public class ProjectExportTarget : IExportTarget
    {
        private string _fileName;

        /// <summary>
        /// The name of the file to be exported to.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string getAttachmentFile(string fileName)
        {
            // figure out what the attachment file is based on fileName of file loading/saving 
            return ProjectHelper.GetAttachmentFile(fileName);
        }

        /// <summary>
        /// Used to Receive Calls when the File has been written by an exporter.
        /// </summary>
        /// <param name="export">Exported FileName.</param>
        /// <returns>Resulting object.</returns>
        public object ReceiveExport(object export)
        {
            // get hold of ProjectExportObject.  This is what was passed, encapsulating the Flat File Export options...
            if (export != null)
            {
                // Any other export type, such as a string, is ignored and returned as is.
                ProjectExportObject expObject = export as ProjectExportObject;

                if (null != expObject)
                {
                    Project[] projects = expObject.Projects;

                    ProjectManager sourceManager = expObject.Manager;

                    // create a ProjectManager instance that contains only the selected projects...
                    ProjectManager manager = new ProjectManager(projects);
                    // Security settings are copied so the new file asks for the same login as the
                    // source.
                    manager.SecurityEnabled = sourceManager.SecurityEnabled;
                    manager.RequiresLogin = sourceManager.RequiresLogin;

                    // Copy Roles
                    manager.Roles.Clear();
                    // Role, user and label objects are shared with the source manager, not
                    // duplicated.
                    foreach (KeyValuePair<Guid, Role> role in sourceManager.Roles)
                    {
                        manager.Roles.Add(role.Key, role.Value);
                    }

                    // Copy Users
                    manager.Users.Clear();
                    foreach (KeyValuePair<Guid, User> user in sourceManager.Users)
                    {
                        manager.Users.Add(user.Key, user.Value);
                    }

                    // Copy Labels
                    manager.Labels.Clear();
                    foreach (KeyValuePair<Guid, Label> label in sourceManager.Labels)
                    {
                        manager.Labels.Add(label.Key, label.Value);
                    }

                    // Copy Complexities
                    manager.Complexities.Clear();
                    foreach (ComplexityUnit unit in sourceManager.Complexities)
                    {
                        manager.Complexities.Add(unit);
                    }

                    // save project to file...
                    FileProjectStore store = new FileProjectStore();
                    FileProjectSource source = new FileProjectSource();
                    source.FileName = _fileName;
                    store.Source = source;
                    manager.FileName = _fileName;

                    try
                    {
                        store.SaveProject(manager);
                        // Unlock is called straight after saving so the new file is not left
                        // locked.
                        store.Unlock(null, true);

                        // copy attachment file if it exists...
                        string attachments = getAttachmentFile(sourceManager.FileName);

                        if (File.Exists(attachments))
                        {
                            // get filename
                            string newAttachments = getAttachmentFile(_fileName);

                            // The chosen export file may be replaced, and its attachment file with it.
                            File.Copy(attachments, newAttachments, true);
                        }
                    }
                    catch (Exception ex)    // a save or copy error is shown, not dropped
                    {
                        System.Windows.Forms.MessageBox.Show("Could not export the project file. Error : " + ex.Message);
                    }
                }
            }
            return export;
        }
    }
}
