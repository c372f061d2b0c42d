/*
 * Shows a filtered list of milestones in a details-mode list view, with name, due date and group
 * columns, and colors each row by completion and due date. Setting Milestones rebuilds the rows at
 * once using the current archive, completed, tag and label filters. The other filter setters only
 * store their values, so they must be set before Milestones to take effect. Each row keeps its
 * Milestone in its Tag, which the owner-draw sub-item handler reads to pick a color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ProjectLib;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
    internal class MilestoneListView : TSControls.AutoListView
    {
        private List<Milestone> _milestones = null;
        private ProjectManager _manager = null;
        private ColumnHeader columnHeaderMilestone;
        private ColumnHeader columnHeaderDue;
        private ColumnHeader columnHeaderTag;
        private bool _showArchived = false;
        private bool _hideCompleted = false;
        /// <summary>
        /// The constructor replaces this default with the translated text, which is the value that
        /// means "no tag filtering" when the list is built.
        /// </summary>
        private string _tagFilter = "Show All";
        /// <summary>
        /// Null means no label filtering.
        /// </summary>
        private ProjectLib.Label _labelFilter = null;

        public MilestoneListView()
        {
            columnHeaderMilestone = new ColumnHeader();
            columnHeaderDue = new ColumnHeader();
            columnHeaderTag = new ColumnHeader();

            Columns.AddRange(new ColumnHeader[] { columnHeaderMilestone, columnHeaderDue, columnHeaderTag });
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FullRowSelect = true;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            HideSelection = false;
            MultiSelect = false;
            TabIndex = 0;
            OwnerDraw = false;
            UseCompatibleStateImageBehavior = false;
            View = View.Details;
            _tagFilter = Localizer.Instance.Translate("Show All");

            // In the designer the headers get literal English text; at run time they are
            // localized.
            if (DesignMode)
            {
                columnHeaderMilestone.Text = "Milestone";
                columnHeaderDue.Text = "Due";
                columnHeaderTag.Text = "Group";
            }
            else
            {
                columnHeaderMilestone.Text = Localizer.Instance.Translate("Milestone");
                columnHeaderDue.Text = Localizer.Instance.Translate("Due");
                columnHeaderTag.Text = Localizer.Instance.Translate("Group");
            }

            // The three widths add up to 526 pixels.
            columnHeaderMilestone.Width = 391;
            columnHeaderDue.Width = 85;
            columnHeaderTag.Width = 50;

            // Owner drawing is turned on so DrawSubItem can set colors per row; both handlers
            // still let the control do the actual drawing.
            OwnerDraw = true;
            this.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(MilestoneListView_DrawColumnHeader);
            this.DrawSubItem += new DrawListViewSubItemEventHandler(MilestoneListView_DrawSubItem);
        }

        #region Private event methods

        private void MilestoneListView_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void MilestoneListView_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
            // Setting the sub-item ForeColor before the default drawing colors every column of the
            // row the same way.
            e.DrawDefault = true;

            // if item has no subitems, color items for the complete column
            Milestone milestone = e.Item.Tag as Milestone;

            // Only rows built by populateMilestoneListing have a Milestone in their Tag; any other
            // row keeps its default color.
            if (milestone != null)
            {
                // get ms counts
                MilestoneCountStruct ms = milestone.MilestoneCounts;
                int totalCount = ms.TotalCount;

                // 1. general case for 0 = gray
                if (totalCount == 0)
                {
                    e.SubItem.ForeColor = Color.Gray;
                }
                // 2. if all complete, = lightgray
                else if (ms.CompleteCount == totalCount)
                {
                    e.SubItem.ForeColor = Color.LightGray;
                }
                else
                {
                    // items left incomplete

                    // if milestone due date is less than today, = red
                    if (milestone.Due.Date < DateTime.Now.Date)
                    {
                        e.SubItem.ForeColor = Color.OrangeRed;
                    }
                    // if milestone due date = today, = green
                    else if (milestone.Due.Date == DateTime.Now.Date)
                    {
                        e.SubItem.ForeColor = Color.Green;
                    }
                    // all others = black
                    else
                    {
                        e.SubItem.ForeColor = SystemColors.WindowText; // = off black
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reapplies only the header texts; rows and the stored tag filter text are left as they
        /// are.
        /// </summary>
        public void DoTranslations()
        {
            columnHeaderMilestone.Text = Localizer.Instance.Translate("Milestone");
            columnHeaderDue.Text = Localizer.Instance.Translate("Due");
            columnHeaderTag.Text = Localizer.Instance.Translate("Group");
        }

        #region Public properites

        public ProjectManager Manager
        {
            set
            {
                _manager = value;
            }
        }

        /// <summary>
        /// Assigning this rebuilds the list right away; a null list leaves the view empty.
        /// </summary>
        public List<Milestone> Milestones
        {
            set
            {
                _milestones = value;
                refreshMilestoneList();
            }
        }

        /// <summary>
        /// This and the other filter setters below have no effect until the next rebuild, which
        /// only the Milestones setter triggers.
        /// </summary>
        public bool ShowArchived
        {
            set
            {
                _showArchived = value;
            }
        }

        public bool HideCompleted
        {
            set
            {
                _hideCompleted = value;
            }
        }

        public string TagFilter
        {
            set
            {
                _tagFilter = value;
            }
        }

        public ProjectLib.Label LabelFilter
        {
            set
            {
                _labelFilter = value;
            }
        }

        #endregion

        #region Public columns properties

        public ColumnHeader ColumnHeaderMilestone
        {
            get
            {
                return columnHeaderMilestone;
            }
        }

        /// <summary>
        /// Lets the owner read or change the name column width; the due column has a matching
        /// property below.
        /// </summary>
        public int ColumnHeaderMilestoneWidth
        {
            get
            {
                return columnHeaderMilestone.Width;
            }
            set
            {
                columnHeaderMilestone.Width = value;
            }
        }

        public int ColumnHeaderDueWidth
        {
            get
            {
                return columnHeaderDue.Width;
            }
            set
            {
                columnHeaderDue.Width = value;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clears the rows and adds them again inside BeginUpdate/EndUpdate so the control does not
        /// repaint for each item; the finally block ensures EndUpdate runs even if building a row
        /// throws. Each milestone passes through four filters in turn: archived, completed, tag and
        /// label.
        /// </summary>
        private void populateMilestoneListing()
        {
            BeginUpdate();
            try
            {
                Items.Clear();

                if (_milestones != null)
                {
                    foreach (Milestone milestone in _milestones)
                    {
                        MilestoneCountStruct ms = milestone.MilestoneCounts;

                        // skip any archived milestones
                        if (!_showArchived && milestone.Archived) continue;

                        if (_hideCompleted)
                        {
                            // hide items where countTotal is complete (don't hide milestones with no items)
                            if ((ms.TotalCount > 0) && ms.IncompleteCount == 0)
                            {
                                // no need to show these items
                                continue;
                            }
                        }

                        // check milestone tag filter
                        if (_tagFilter.Length > 0 && _tagFilter != Localizer.Instance.Translate("Show All") && milestone.Tag != _tagFilter)
                        {
                            // skip adding this item
                            continue;
                        }

                        // check label filter
                        if (_labelFilter != null && !milestone.Labels.Contains(_labelFilter))
                        {
                            // skip adding this item
                            continue;
                        }

                        // perform name prefix w/index for list views
                        string milestoneName = milestone.Name;
                        // Both settings are read again for every milestone in the loop.
                        bool showIndex = ProjectManagerSettings.Settings.GetBoolean("ShowIndex", false);
                        string indexSplit = ProjectManagerSettings.Settings.GetString("IndexSplit", " - ");

                        if (showIndex)
                        {
                            // For example, Index "2", the default separator " - " and name "Beta"
                            // give "2 - Beta"; an empty index leaves the name unchanged.
                            if (milestone.Index.Length > 0)
                            {
                                milestoneName = milestone.Index + indexSplit + milestoneName;
                            }
                        }

                        // The item key is the milestone Id and the image index is 0; the sub-items
                        // have to be added in column order (Due, then Group).
                        ListViewItem item = Items.Add(milestone.Id.ToString(), milestoneName, 0);
                        item.SubItems.Add(milestone.Due.ToShortDateString());
                        item.SubItems.Add(milestone.Tag);
                        // The draw handler reads this Tag to choose the row color.
                        item.Tag = milestone;
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Suspends layout during the rebuild and resumes it in finally, even if populating fails.
        /// </summary>
        private void refreshMilestoneList()
        {
            SuspendLayout();
            try
            {
                populateMilestoneListing();
            }
            finally
            {
                ResumeLayout();
            }
        }

        #endregion
    }
}
