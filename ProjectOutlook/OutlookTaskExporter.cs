/*
 * Copies project tasks into the default Tasks folder of the current Outlook session. Each task is
 * matched to an Outlook item through a "PMNETID" user property that holds the task's Id as text. A
 * task with no matching item gets a new item, and a task with a match has that item rewritten. The
 * ProjectManager property must be set before Export creates an item, because the create path reads
 * _manager and not the manager argument. Any exception ends the loop and shows a message box, and
 * Export returns null in every case.
 */
using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ProjectLib
{
    /// <summary>
    /// A tool to export tasks to Microsoft Outlook.
    /// </summary>
    public class OutlookTaskExporter : ITaskExporter
    {
        private ProjectManager _manager = null;


        /// <summary>
        /// Gets/Sets The ProjectManager that the task exporter object belongs to.
        /// </summary>
        public ProjectManager ProjectManager
        {
            get
            {
                return _manager;
            }
            set
            {
                _manager = value;
            }
        }
        /// <summary>
        /// Gets the name of the exporter.
        /// </summary>
        public string Name
        {
            get { return "Outlook Tasks"; }
        }
        /// <summary>
        /// Gets a value indicating whether the exporter appears in the exporter list.
        /// </summary>
        public bool Displayed
        {
            get { return true; }
        }

        /// <summary>
        /// Sets the DefaultPath of the exporter.
        /// </summary>
        public string DefaultPath
        {
            // The value is discarded; exporting uses no path.
            set { ; }
        }
        #region Helper Methods
        /// <summary>
        /// Scans the whole folder in order and returns the first item whose PMNETID text equals
        /// task.Id.ToString(). Items without that property are skipped, and null means no match, so
        /// each task in Export costs one full pass over the folder.
        /// </summary>
        private Outlook.TaskItem findTaskItem(Task task, Outlook.MAPIFolder fldTasks)
        {
            foreach (Outlook.TaskItem item in fldTasks.Items)
            {
                Outlook.UserProperty prop = item.UserProperties["PMNETID"];
                if (null != prop)
                {
                    String sID = prop.Value as string;

                    if (task.Id.ToString() == sID)
                        return item;
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Export all Tasks.
        /// </summary>
        public object Export(ProjectManager manager, List<Task> tasks,object parameters)
        {
            try
            {
                Outlook._Application appOutlook = new Outlook.ApplicationClass();
                Outlook.MAPIFolder fldTasks = appOutlook.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);

                foreach (Task task in tasks)
                {
                    // A null result sends the task down the create path; a found item is updated
                    // in place.
                    Outlook.TaskItem item = findTaskItem(task, fldTasks);
                    if (null == item)
                    {
                        Outlook.TaskItem oTask = (Outlook.TaskItem)fldTasks.Items.Add(Outlook.OlItemType.olTaskItem);

                        oTask.Subject = task.TaskName;

                        // Due dates on or after 1/1/4500 are clamped to 1/1/2100. For example, a
                        // due date of 31 Dec 9999 is written as 1 Jan 2100, and 5 May 2024 is
                        // written unchanged.
                        if (task.Due.Date >= DateTime.Parse("1/1/4500"))
                            oTask.DueDate = DateTime.Parse("1/1/2100");
                        else
                            oTask.DueDate = task.Due.Date;

                        oTask.Body = task.Notes;
                        oTask.Complete = task.Completed;
                        oTask.PercentComplete = task.PercentCompleted;

                        if (null != task.AssignedUser)
                        {
                            oTask.Owner = task.AssignedUser.ToString();
                        }

                        // DateCompleted is written only for completed tasks; otherwise Outlook's
                        // own value stays.
                        if (task.Completed)
                            oTask.DateCompleted = task.CompletedOn.Date;

                        // The reminder is set for 09:00 on the day before the due date, so a task
                        // due 10 March gets a reminder at 9 March 09:00. It is switched on only
                        // when that time is later than midnight today: a task due tomorrow gets an
                        // active reminder at today's 09:00, while a task due today does not.
                        DateTime dt = task.Due.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                        dt = dt.AddHours(9);

                        oTask.ReminderTime = dt;
                        if (dt <= DateTime.Now.Date)
                            oTask.ReminderSet = false;
                        else
                            oTask.ReminderSet = true;

                        // Writing PMNETID is what lets findTaskItem match this item on later
                        // exports. Without it, every export would add another copy of the task.
                        Outlook.UserProperty idProp = oTask.UserProperties.Add("PMNETID", Outlook.OlUserPropertyType.olText, null, null);
                        idProp.Value = task.Id.ToString();

                        Outlook.UserProperty dbProp = oTask.UserProperties.Add("PMNETDBID", Outlook.OlUserPropertyType.olText, null, null);
                        // PMNETDBID records the Id of the ProjectManager set through the property.
                        // If that property is unset, this line throws and the catch below ends the
                        // export.
                        dbProp.Value = _manager.Id.ToString();

                        // Save the New Item
                        oTask.Save();
                    }
                    else
                    {
                        // The update path uses the same field mapping as the create path but
                        // writes no user properties, so the item keeps the ones stored when it was
                        // created. When AssignedUser is null, the existing Owner is left as it is.
                        item.Subject = task.TaskName;

                        if (task.Due.Date >= DateTime.Parse("1/1/4500"))
                            item.DueDate = DateTime.Parse("1/1/2100");
                        else
                            item.DueDate = task.Due.Date;

                        item.Body = task.Notes;
                        item.Complete = task.Completed;
                        item.PercentComplete = task.PercentCompleted;

                        if (null != task.AssignedUser)
                        {
                            item.Owner = task.AssignedUser.ToString();
                        }

                        if (task.Completed)
                            item.DateCompleted = task.CompletedOn.Date;

                        DateTime dt = task.Due.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                        dt = dt.AddHours(9);

                        item.ReminderTime = dt;

                        if (dt <= DateTime.Now.Date)
                            item.ReminderSet = false;
                        else
                            item.ReminderSet = true;
                        item.Save();
                    }
                }


            }
            catch (Exception ex)
            {
                // Items saved before the failure stay in Outlook, and the remaining tasks are not
                // exported.
                System.Windows.Forms.MessageBox.Show("Could not export Tasks to Outlook.  Possibly wrong Outlook Version or Outlook not installed. Error : " + ex.Message);


            }
            return null;
        }
        /// <summary>
        /// Gets whether some configuration UI is exposed.
        /// </summary>
        public bool HasConfiguration
        {
            get { return false; }
        }
        /// <summary>
        /// Gets prompt some configuration UI when HasConfiguraiton is true.
        /// </summary>
        public void Configure(ProjectManager manager)
        {
                ;
        }
        /// <summary>
        /// Gets the name of the exporter. Same as Name property.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

}
