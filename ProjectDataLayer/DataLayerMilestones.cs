using System;
using System.Collections.Generic;
using ProjectLib;

namespace ProjectDataLayer {
    /// <summary>
    /// This class exposes methods for obtaining project related data from the project manager
    /// </summary>
    public class DataLayerMilestones {
        #region Private Members..

        private ProjectManager _manager; // reference to the project manager..

        #endregion Private Members..

        #region Public Methods..
        /// <summary>
        /// Accepts a reference to the project manager as a constructor argument..
        /// </summary>
        /// <param name="manager">Project Manager reference.</param>
        public DataLayerMilestones(ProjectManager manager) {
            this._manager = manager;
        }

        /// <summary>
        /// Builds a milestone view set holding one row per milestone, in list order. An empty list
        /// gives an empty table.
        /// </summary>
        public DataSetMilestonesView GetMilestoneDataSetView(List<Milestone> milestones) {
            // Create a new milestone set view reference..
            DataSetMilestonesView set = new DataSetMilestonesView();

            // The helper is made without the manager here, unlike in the task view.
            ProjectHelper helper = new ProjectHelper();

            foreach (Milestone milestone in milestones) {
                DataSetMilestonesView.MilestoneViewRow row = set.MilestoneView.NewMilestoneViewRow();

                row.Id = milestone.Id;
                row.Name = milestone.Name;
                row.Notes = milestone.Notes;
                row.Due = milestone.Due.Date;
                // The milestone's Tag fills the Group column; its labels go in Tags.
                row.Group = milestone.Tag;
                row.Tags = helper.GetLabelString(milestone);
                row.Priority = milestone.Priority;
                row.Index = milestone.Index;
                row.Archived = milestone.Archived;
                // Completion is copied as a flag only; there is no percentage column.
                row.Completed = milestone.IsComplete;

                set.MilestoneView.AddMilestoneViewRow(row);
            }
            return set;
        }
        #endregion Public Methods..
    }
}
