using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ProjectLib
{
    /// <summary>
    /// A class used to automatically export data to Outlook.  Is customized for PMNET.
    /// </summary>
    public class OutlookAutoExporter : IAutoExporter
    {
        private bool _enabled = true;
        private bool _loggedInOnly = true;
        private string _defaultPath = string.Empty;
        #region Helper Methods
        /// <summary>
        /// The predicate below compares against this id, which is overwritten before each FindIndex
        /// call, so only one search may use it at a time.
        /// </summary>
        private string _findObjectID;
        private bool findTaskPredicate(Task task)
        {
            if (task.Id.ToString() == _findObjectID)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Builds the list in two passes: first the tasks already linked to an Outlook item through
        /// PMNETID, whatever their date or user, then the tasks created or modified today. Any
        /// failure returns what was gathered so far.
        /// </summary>
        private List<Task> getExportTaskList(ProjectManager manager)
        {
            List<Task> tWillExport = new List<Task>();


            try
            {
                
        Outlook._Application appOutlook = new Outlook.ApplicationClass();
        Outlook.MAPIFolder fldTasks = appOutlook.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);

        List<ProjectQueries.TaskQueryParameter> listParams = new List<ProjectQueries.TaskQueryParameter>();
        IProjectQuery<Task, ProjectQueries.TaskQueryParameter> query = new ProjectQueries.TaskByProjectQuery();
        ProjectQueries.TaskQueryParameter pAll = new ProjectQueries.TaskQueryParameter();
        
        // Without a current project, no projects are added to the query parameter.
        if (null != manager.CurrentProject)
        {
            pAll.Projects.AddRange(manager.Projects.Values);
        }

        listParams.Add(pAll);
        List<Task> tasks = query.Query(manager, listParams);
        foreach (Outlook.TaskItem item in fldTasks.Items)
             {
                Outlook.UserProperty prop = item.UserProperties["PMNETID"];
                if (null != prop)
                {
                    string sID = prop.Value as string;
                    _findObjectID = sID;
                    // Finds the first task whose id text matches; unknown ids add nothing.
                    int index = tasks.FindIndex(findTaskPredicate);
                    if (index != -1)
                    {
                        tWillExport.Add(tasks[index]);
                    }
                }
            }

        foreach (Task task in tasks)
        {
            // Only calendar dates are compared, so anything touched since midnight qualifies.
            if (task.CreatedOn.Date == DateTime.Now.Date || task.LastModified.Date == DateTime.Now.Date)
            {
                // When LoggedInUserOnly is true, tasks assigned to anyone else, or to nobody while
                // a user is logged in, are skipped here; linked tasks from the first pass are not
                // filtered.
                if (_loggedInOnly && task.AssignedUser != manager.LoggedInUser)
                    continue;

                // Stops a task found in both passes from being exported twice.
                if (tWillExport.Contains(task))
                    continue;

                tWillExport.Add(task);
            }
        }
            }
            catch
            {
            }


            return tWillExport;
        
        }
        #endregion
        /// <summary>
        /// Gets A string identifier for the exporter. 
        /// </summary>
        public string Id
        {
            get { return "CC50C810-1779-478a-AEBB-618EB55A6BB2"; }            
        }
        /// <summary>
        /// Gets the Name of the auto exporter object.
        /// </summary>
        public string Name
        {
            get { return "Outlook Task Auto Exporter"; }
        }
        /// <summary>
        /// Gets/Sets whether the auto exporter object is performing auto exporting.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }
        /// <summary>
        /// Used to determin what tasks to export. True Exports only tasks that have been assigned to the logged in user.  
        /// False Exports all tasks that were modified today.
        /// </summary>
        public bool LoggedInUserOnly
        {
            get
            {
                return _loggedInOnly;
            }
            set
            {
                _loggedInOnly = value;
            }
        }
        /// <summary>
        /// Sets The DefaultPath of the OutlookAutoExporter.
        /// </summary>
        public string DefaultPath
        {
            set
            {
                _defaultPath = value;
            }

        }
        /// <summary>
        /// The Method called to perform automatic export.
        /// </summary>
        public void AutoExport(ProjectManager manager)
        {
            // When disabled, nothing is queried or exported. Exceptions are swallowed here; Export
            // shows its own failures in a message box.
            if (_enabled)
            {
                try
                {
                    List<Task> tasks = getExportTaskList(manager);
                    OutlookTaskExporter e = new OutlookTaskExporter();
                    e.DefaultPath = _defaultPath;
                    e.ProjectManager = manager;

                    e.Export(manager, tasks,_loggedInOnly);

                }
                catch
                {
                    
                }

            }
        }
        /// <summary>
        /// Gets whether there is a configuration dialog.  This is always false.
        /// </summary>
        public bool HasConfiguration
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Used to display config dialog.
        /// </summary>
        public void Configure(ProjectManager manager)
        {
        }
        /// <summary>
        /// Gets name of auto exporter. Same as Name property.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

}
