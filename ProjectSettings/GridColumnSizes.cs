/*
 * Holds saved column widths for four grids as plain public int fields, one class per grid. Each
 * constructor sets starting widths. Each class also has an OnDeserialized hook that runs after a
 * formatter rebuilds the object, and two of these hooks put 90 back into zero widths so that
 * stored data missing a field still gets a usable column.
 */
using System;

using System.Runtime.Serialization;

namespace ProjectSettings
{
    [Serializable]
    public class ProjectGridColumnSizes
    {
        public int ColumnWidthName;
        public int ColumnWidthStart;
        public int ColumnWidthTags;
        public int ColumnWidthIndicators;

        public int ColumnWidthEstTime;
        public int ColumnWidthActTime;
        public int ColumnWidthEstCost;
        public int ColumnWidthActCost;

        public ProjectGridColumnSizes() : base()
        {
            ColumnWidthName = 100;
            ColumnWidthStart = 90;
            ColumnWidthTags = 90;
            ColumnWidthIndicators = 90;

            ColumnWidthEstTime = 90;
            ColumnWidthActTime = 90;
            ColumnWidthEstCost = 90;
            ColumnWidthActCost = 90;
        }

        /// <summary>
        /// A formatter rebuilding this object does not run the constructor, so a field absent from
        /// the stored data arrives here as 0. For example, data saved without ColumnWidthEstCost
        /// gives 0, and the check below sets it to 90. ColumnWidthName and ColumnWidthStart are not
        /// checked, so a zero in either stays zero.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (ColumnWidthTags == 0) { ColumnWidthTags = 90; }
            if (ColumnWidthIndicators == 0) { ColumnWidthIndicators = 90; }

            if (ColumnWidthEstTime == 0) { ColumnWidthEstTime = 90; }
            if (ColumnWidthActTime == 0) { ColumnWidthActTime = 90; }
            if (ColumnWidthEstCost == 0) { ColumnWidthEstCost = 90; }
            if (ColumnWidthActCost == 0) { ColumnWidthActCost = 90; }
        }
    }

    [Serializable]
    public class MilestoneGridColumnSizes
    {
        public int OverviewMilestoneName;
        public int OverviewMilestoneTags;
        public int OverviewMilestoneDue;
        public int OverviewMilestoneStatus;

        public MilestoneGridColumnSizes() : base()
        {
            // The name column starts at 400, far wider than the three 90-wide columns beside it.
            OverviewMilestoneName = 400;
            OverviewMilestoneTags = 90;
            OverviewMilestoneDue = 90;
            OverviewMilestoneStatus = 90;
        }

        /// <summary>
        /// Only the tags width is restored, so a zero in any other milestone column is kept.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (OverviewMilestoneTags == 0) { OverviewMilestoneTags = 90; }
        }
    }

    [Serializable]
    public class TaskSummaryColumnSizes
    {
        public int ColumnWidthTaskName;
        public int ColumnWidthTaskData;

        public TaskSummaryColumnSizes() : base()
        {
            ColumnWidthTaskName = 120;
            ColumnWidthTaskData = 80;
        }

        /// <summary>
        /// No width is corrected here, so a zero read from stored data stays zero.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
        }
    }

    [Serializable]
    public class TaskListViewColumnSizes
    {
        public int TaskColumnWidth;
        public int LabelColumnWidth;
        public int TaskIndicatorColumnWidth;
        public int DueDateColumnWidth;
        public int TaskAssignedColumnWidth;

        public TaskListViewColumnSizes() : base()
        {
            TaskColumnWidth = 175;
            LabelColumnWidth = 90;
            TaskIndicatorColumnWidth = 90;
            DueDateColumnWidth = 90;
            TaskAssignedColumnWidth = 90;
        }

        /// <summary>
        /// Like the task summary hook, this leaves zero widths as they were loaded.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
        }
    }
}
