/*
 * Builds a typed task view table with one row per task in the given list, copying task fields and
 * flattening user references to user names and the owning milestone and project to their names.
 * The project manager given to the constructor is shared with a ProjectHelper for the milestone
 * and project lookups, and it also supplies each row's estimated and actual time and cost.
 */
using System;
using System.Collections.Generic;
using ProjectLib;

namespace ProjectDataLayer {
    /// <summary>
    /// This class exposes methods for obtaining project related data from the project manager
    /// </summary>
    public class DataLayerTasks {
        #region Private Members..

        private ProjectManager _manager; // reference to the project manager..

        #endregion Private Members..

        #region Public Methods..
        /// <summary>
        /// Accepts a reference to the project manager as a constructor argument..
        /// </summary>
        /// <param name="manager">Project Manager reference.</param>
        public DataLayerTasks(ProjectManager manager) {
            this._manager = manager;
        }

        /// <summary>
        /// Rows are added in list order, and an empty list yields a set with no task rows.
        /// </summary>
        public DataSetTasksView GetTaskDataSetView(List<Task> tasks) {
            // Create a new task set view reference..
            DataSetTasksView set = new DataSetTasksView();

            // The helper gets the same manager, so its milestone and project lookups use the data
            // this layer was built with.
            ProjectHelper helper = new ProjectHelper(_manager);

            foreach (Task task in tasks) {
                DataSetTasksView.TaskViewRow row = set.TaskView.NewTaskViewRow();

                row.Id = task.Id;
                row.TaskName = task.TaskName;
                row.Notes = task.Notes;
                row.Tags = helper.GetLabelString(task);
                row.Indicators = task.GetIndicatorString();
                row.Start = task.Start.Date;
                row.Due = task.Due.Date;

                string inOut = String.Empty;
                // ClockStatus is "IN" only while the task is clocked in, otherwise an empty
                // string.
                if (task.ClockedIn) { inOut = "IN"; }
                row.ClockStatus = inOut;

                string assigned = String.Empty;
                if (task.AssignedUser != null) { assigned = task.AssignedUser.UserName; }
                row.Assigned = assigned;
                row.Rating = task.Rating;
                row.Completed = task.Completed;
                if (task.CompletedBy != null) { row.CompletedBy = task.CompletedBy.UserName; } else { row.CompletedBy = ""; }
                row.CompletionDate = task.CompletedOn.Date;
                // A completed task always shows 100, so a task stored at 40 percent but marked
                // completed shows 100.
                if (task.Completed) { row.PercentComplete = 100; } else { row.PercentComplete = task.PercentCompleted; }
                if (task.CreatedBy != null) { row.CreatedBy = task.CreatedBy.UserName; } else { row.CreatedBy = ""; }
                row.Sequence = task.Sequence;
                row.Index = task.Index;


                row.CreationDate = task.CreatedOn.Date;
                if (task.CreatedBy != null) { row.CreatedBy = task.CreatedBy.UserName; }
                row.LastUpdateDate = task.LastModified.Date;
                // LastUpdatedBy is set only when a user is present.
                if (task.LastUpdatedBy != null) { row.LastUpdatedBy = task.LastUpdatedBy.UserName; }
                row.Archived = task.Archived;

                Milestone milestone = helper.GetTaskMilestone(task);

                // With no milestone, both Milestone and Project stay unset, and Project also stays
                // unset when the milestone has no project.
                if (null != milestone) {
                    row.Milestone = milestone.Name;
                    Project project = helper.GetMilestoneProject(milestone);
                    if (null != project) row.Project = project.ProjectName;
                }

                // Time and cost figures come from the manager, task by task.
                row.EstimatedTime = _manager.GetTaskEstimatedTime(task);
                row.EstimatedCost = _manager.GetTaskEstimatedCost(task);
                row.ActualTime = _manager.GetTaskCalculatedTime(task);
                row.ActualCost = _manager.GetTaskCalculatedCost(task);
                row.Key = task.Key;

                set.TaskView.AddTaskViewRow(row);
            }
            return set;
        }
        #endregion Public Methods..
    }
}
