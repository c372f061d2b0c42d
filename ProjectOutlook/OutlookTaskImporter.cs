/*
 * Pulls tasks from the default Outlook task folder into the project manager's tasks. Import
 * queries the manager's tasks, then walks every Outlook task item, skipping items flagged to
 * ignore or stamped with another manager's database id, and matches the rest by a stored task id.
 * Matched tasks take their name, completion state and dates from Outlook. Unmatched or unstamped
 * items are collected and handed to a resolver dialog. Change notifications are suspended during
 * the walk and resumed before the changes are posted.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using ProjectQueries;

namespace ProjectLib
{
    public class OutlookTaskImporter : IProjectImporter
    {
        private string _defaultPath = string.Empty;

        /// <summary>
        /// Holds the id that findTaskPredicate compares against; Import sets it just before each
        /// FindIndex call, since the predicate takes no other argument.
        /// </summary>
        private string _findObjectID;

        #region IProjectImporter Members

        public string Name
        {
            get { return "Outlook Tasks"; }
        }

        public bool Licensed
        {
            get { return true; }
        }

        public string DefaultPath
        {
            set { _defaultPath = value; }
        }

        private bool findTaskPredicate(Task task)
        {
            // The comparison is on text, so a task with Id 42 matches only the string "42".
            if (task.Id.ToString() == _findObjectID)
                return true;
            else
                return false;
        }

        private void resolveMissingTasks(ProjectManager manager, List<TaskItem> missingTasks)
        {
            // The dialog opens only when at least one item went unmatched and the manager has a
            // current milestone; otherwise the unmatched items are left as they are.
            if (!(missingTasks.Count == 0 || manager.CurrentMilestone == null))
            {
                FormOutlookTaskResolver resolver = new FormOutlookTaskResolver();
                resolver.Manager = manager;
                resolver.UnresolvedTasks = missingTasks;
                resolver.ShowDialog();
            }
        }

        public bool Import(ProjectManager manager)
        {
            bool suspended = false;
            try
            {
                Microsoft.Office.Interop.Outlook.Application outlook = new ApplicationClass();
                MAPIFolder taskFolder = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderTasks);

                List<TaskItem> missingTasks = new List<TaskItem>();
                List<TaskQueryParameter> parameters = new List<TaskQueryParameter>();
                IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
                TaskQueryParameter param = new TaskQueryParameter();
                // With a current project, the filter carries every project in the manager, not
                // just the current one; without one, the parameter stays empty.
                if (manager.CurrentProject != null)
                {
                    param.Projects.AddRange(manager.Projects.Values);
                }
                parameters.Add(param);

                List<Task> tasks = query.Query(manager, parameters);

                // Suspension starts only after the query, so the flag tells the catch block
                // whether a resume is owed.
                manager.SuspendPostNotification();
                suspended = true;
                foreach (TaskItem taskItem in taskFolder.Items)
                {
                    UserProperty dbIdProperty = taskItem.UserProperties["PMNETDBID"];
                    UserProperty idProperty = taskItem.UserProperties["PMNETID"];
                    // Filter out objects that are marked as being ignored
                    UserProperty ignoreProperty = taskItem.UserProperties["PMNETIGNORE"];
                    if (null != ignoreProperty)
                    {
                        string strIgnore = ignoreProperty.Value as string;
                        if (strIgnore == "true")
                            continue;
                    }
                    // An item with no database id property is still processed; only a stamp naming
                    // a different manager id skips it.
                    if (null != dbIdProperty)
                    {
                        string strDbID = dbIdProperty.Value as string;
                        if (strDbID != manager.Id.ToString())
                            continue;
                    }
                    if (null != idProperty)
                    {
                        string strTaskID = idProperty.Value as string;
                        _findObjectID = strTaskID;
                        int index = tasks.FindIndex(findTaskPredicate);
                        if (index != -1)
                        {
                            Task thisTask = tasks[index];
                            thisTask.TaskName = taskItem.Subject;
                            if (taskItem.Complete != thisTask.Completed)
                            {
                                thisTask.SetCompleted(taskItem.Complete, manager.LoggedInUser);
                            }
                            // A due date of 1/1/4501 becomes 1/1/2100; any other date is copied
                            // with its time of day dropped.
                            if (taskItem.DueDate.Date == System.DateTime.Parse("1/1/4501")) thisTask.Due = System.DateTime.Parse("1/1/2100");
                            else thisTask.Due = taskItem.DueDate.Date;
                            // The completion date is copied only when the task is completed after
                            // SetCompleted has run.
                            if (thisTask.Completed) thisTask.CompletedOn = taskItem.DateCompleted.Date;
                        }
                        else
                        {
                            missingTasks.Add(taskItem);
                        }
                    }
                    else
                    {
                        // Items without the id property go to the resolver along with items whose
                        // id matched no queried task.
                        missingTasks.Add(taskItem);
                    }
                }

                // The resolver runs while notifications are still suspended.
                resolveMissingTasks(manager, missingTasks);
                manager.ResumePostNotification(true);
                manager.PostProjectManagerChanges();
            }
            catch
            {
                // A failure after the suspension resumes it, so the changes made so far are posted.
                if (suspended)
                    manager.ResumePostNotification(true);
                System.Windows.Forms.MessageBox.Show(
                    "Could not import Tasks from Outlook.  Possibly wrong Outlook Version or Outlook not installed.");
                return false;
            }

            return true;
        }

        #endregion
    }
}
