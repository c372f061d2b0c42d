/*
 * Writes the selected projects as an XML document rooted at pmnet, nesting projects, their
 * unarchived milestones, each milestone's tasks with labels and comments, and each project's
 * notes. Export() asks for a file, stores a FileExportTarget as Target and calls the
 * three-argument Export. That overload shows FormProjectSelect, builds the document in a
 * StringBuilder and passes it to the target in one ReceiveExport call before returning it. Free
 * text from projects, milestones, tasks, users, labels, comments and notes is escaped, either with
 * SecurityElement.Escape or with an ampersand-first replace. ProjectManager must be set before
 * calling the parameterless Export, which throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security;

namespace ProjectLib
{
    public class XMLProjectExporter : IProjectExporter 
    {
        #region Private Variables

        /// <summary>
        /// Read only by the parameterless Export, which passes it on as the manager argument.
        /// </summary>
        private ProjectManager _manager;
        /// <summary>
        /// Assigned in Export() right before the three-argument call that receives it as its
        /// target.
        /// </summary>
        private IExportTarget _target;
        #endregion

        #region Constructors

        public XMLProjectExporter()
        {
        }

        #endregion

        #region IProjectExporter Members

		/**
		 * <summary>Return name of exporter.</summary>
		 * <returns>String</returns>
		 * <value>Read-only property</value>
		 */
		public string Name
		{
            get
            {
                return "XML";
            }
		}

		/**
		 * <summary>Return whether exporter is licensed for use.</summary>
		 * <returns>Boolean</returns>
		 * <value>Read-only property</value>
		 */
		public bool Licensed
		{
			get
			{
				return true;
			}
		}

		/**
		 * <summary>Flag indicating whether addin should be displayed on print menu.</summary>
		 * <returns>Boolean</returns>
		 * <value>Read-only property</value>
		 */
		public bool Displayed
		{
			get
			{
				return true;
			}
		}

		/**
		 * <summary>Get/set the ProjectManager instance for the project being exported.</summary>
		 * <value>ProjectManager</value>
		 */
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

		/**
		 * <summary>Get/set the IExportTarget to that contains the output of exporter.</summary>
		 * <value>IExportTarget</value>
		 */
		public IExportTarget Target
		{
            get 
            {
                return _target;
            }
            set 
            {
                _target = value;
            }
		}

        public string DefaultPath
        {
            set { _defaultPath = value; }
        }

		/**
		 * <summary>Perform export.</summary>
		 * <param name="manager">ProjectManager instance for project being exported.</param>
		 * <param name="target">IExportTarget type to USE as target.</param>
		 * <param name="data">Export data transferred to target.</param>
		 * <returns>Result of export.</returns>
		 */
		public object Export(ProjectManager manager, IExportTarget target, object data)
		{
            StringBuilder buf = new StringBuilder();

            // With a null manager everything is skipped and the method returns an empty string,
            // not null.
            if (manager != null)
            {

                FormProjectSelect form = new FormProjectSelect();
                form.Manager = manager;

                // Cancelling returns null, which Export() uses to skip the offer to open the file.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                Assembly asm = Assembly.GetExecutingAssembly();

                // FileVersion is read from the file found at the executing assembly's Location.
                FileVersionInfo fi = FileVersionInfo.GetVersionInfo(asm.Location);

                buf.AppendLine("<?xml version=\"1.0\"?>");
                // Placeholder {1} takes the file version and {0} the full name of the assembly
                // defining this object's type; both are written into attributes without escaping.
                buf.AppendFormat("<pmnet version=\"{1}\" assembly='{0}'>\n", GetType().Assembly.FullName, fi.FileVersion);

                buf.AppendLine("<projects>");
                List<Project> projects = form.SelectedProjects;
                // Sorting changes the list returned by SelectedProjects in place.
                projects.Sort(new GenericProjectPriorityDescComparer());
                foreach (Project project in projects)
                {
                    if (project != null)
                    {
                        // Milestones come back ordered by GenericMilestoneComparerDue; archived
                        // ones are still fetched here and are only skipped in the loop below.
                        List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());

                        buf.AppendFormat("<project id='{0}'>\n", project.Id.ToString());
                        // Project name, mission, milestone name, group, label names and user names
                        // are escaped like task names, notes and comments.
                        buf.AppendFormat("<name>{0}</name>\n", SecurityElement.Escape(project.ProjectName));
                        buf.AppendFormat("<vision>{0}</vision>\n", SecurityElement.Escape(project.ProjectMission));
                        buf.AppendFormat("<index>{0}</index>\n", project.Index);
                        // The owner element is left out when a project has none, so readers must
                        // treat it as optional; assigned, createdby, lastmodifiedby and parent
                        // below follow the same rule.
                        if (project.Owner != null)
                        {
                            buf.AppendFormat("<owner id='{0}'>{1}</owner>\n", project.Owner.Id.ToString(), SecurityElement.Escape(project.Owner.ToString()));
                        }

                        // write milestones
                        buf.AppendLine("<milestones>");
                        foreach (Milestone ms in milestones)
                        {
                            if (ms.Archived)
                            {
                                continue;
                            }
                            // Counts are read once per milestone and written as separate complete
                            // and incomplete totals.
                            MilestoneCountStruct counts = ms.MilestoneCounts;

                            buf.AppendFormat("<milestone id='{0}'>\n", ms.Id.ToString());
                            buf.AppendFormat("<name>{0}</name>\n", SecurityElement.Escape(ms.Name));
                            // The "u" format writes yyyy-MM-dd HH:mm:ssZ from the value as stored,
                            // without converting it to UTC first.
                            buf.AppendFormat("<due>{0}</due>\n", ms.Due.ToString("u"));
                            // Convert.ToString turns a null Tag into an empty string, so the group
                            // element is always present, possibly empty.
                            buf.AppendFormat("<group>{0}</group>\n", SecurityElement.Escape(Convert.ToString(ms.Tag)));
                            buf.AppendFormat("<lastmodified>{0}</lastmodified>\n", ms.LastModified.ToString("u"));
                            buf.AppendFormat("<index>{0}</index>\n", ms.Index);
                            buf.AppendFormat("<complete>{0}</complete>\n", counts.CompleteCount);
                            buf.AppendFormat("<incomplete>{0}</incomplete>\n", counts.IncompleteCount);
                            buf.AppendLine("<tasks>");
                            // Tasks are ordered by GenericTaskComparerRating, unlike the due-date
                            // order used for milestones.
                            List<Task> tasks = ms.GetEntireTaskList(new GenericTaskComparerRating());
                            foreach (Task task in tasks)
                            {
                                // Ampersands must be replaced before angle brackets; doing it
                                // after would turn the "&lt;" just written into "&amp;lt;".
                                string output = task.TaskName.Replace("&", "&amp;");
                                output = output.Replace("<", "&lt;");
                                output = output.Replace(">", "&gt;");

                                // Notes must not be null, since Replace is called on them
                                // directly; for example, a note "x < y & z" becomes "x &lt; y
                                // &amp; z".
                                string strNotes = task.Notes.Replace("&", "&amp;");
                                strNotes = strNotes.Replace("<", "&lt;");
                                strNotes = strNotes.Replace(">", "&gt;");

                                buf.AppendFormat("<task id='{0}'>\n", task.Id.ToString());
                                buf.AppendFormat("<name>{0}</name>\n", output);
                                buf.AppendFormat("<due>{0}</due>\n", task.Due.ToString("u"));
                                buf.AppendFormat("<rating>{0}</rating>\n", task.Rating);
                                buf.AppendFormat("<notes>{0}</notes>\n", strNotes);
                                buf.AppendFormat("<key>{0}</key>\n", SecurityElement.Escape(task.Key));
                                if (task.AssignedUser != null)
                                {
                                    buf.AppendFormat("<assigned id='{0}'>{1}</assigned>\n", task.AssignedUser.Id.ToString(), SecurityElement.Escape(task.AssignedUser.ToString()));
                                }
                                buf.AppendFormat("<createdon>{0}</createdon>\n", task.CreatedOn.ToString("u"));
                                // In createdby and lastmodifiedby the Id goes to placeholder {1}
                                // in the attribute and the escaped name to {0} in the element
                                // text.
                                if (task.CreatedBy != null)
                                    buf.AppendFormat("<createdby id='{1}'>{0}</createdby>\n", SecurityElement.Escape(task.CreatedBy.ToString()), task.CreatedBy.Id.ToString());
                                buf.AppendFormat("<lastmodified>{0}</lastmodified>\n", task.LastModified.ToString("u"));
                                if (task.LastUpdatedBy != null)
                                    buf.AppendFormat("<lastmodifiedby id='{1}'>{0}</lastmodifiedby>\n", SecurityElement.Escape(task.LastUpdatedBy.ToString()), task.LastUpdatedBy.Id.ToString());
                                // CompletedOn is written for every task, whether or not it is
                                // completed, so a reader has to check the completed element before
                                // trusting this date.
                                buf.AppendFormat("<completedon>{0}</completedon>\n", task.CompletedOn.ToString("u"));
                                buf.AppendFormat("<completed>{0}</completed>\n", task.Completed);
                                buf.AppendFormat("<index>{0}</index>\n", task.Index);
                                // Each milestone's tasks are written as a flat list, and a child
                                // task points to its parent only through this element holding the
                                // parent's Id.
                                if (task.ParentTask != null)
                                    buf.AppendFormat("<parent>{0}</parent>\n", task.ParentTask.Id.ToString());

                                buf.AppendLine("<labels>");

                                // Each label carries its Id and escaped Name; an empty Labels
                                // collection still produces an empty labels element.
                                foreach (Label label in task.Labels)
                                {
                                    buf.AppendFormat("<label id='{0}'>{1}</label>\n", label.Id.ToString(), SecurityElement.Escape(label.Name));
                                }
                                buf.AppendLine("</labels>");

                                buf.AppendLine("<comments>");
                                foreach (Comment comment in task.GetComments())
                                {
                                    // Comment text uses the same ampersand-first replace as task
                                    // names and notes.
                                    string commentText = comment.Text.Replace("&", "&amp;");
                                    commentText = commentText.Replace("<", "&lt;");
                                    commentText = commentText.Replace(">", "&gt;");
                                    buf.AppendFormat("<comment id='{0}'>\n", comment.Id.ToString());
                                    buf.AppendFormat("<text>{0}</text>\n", commentText);
                                    if (comment.CreatedBy != null)
                                        buf.AppendFormat("<createdby id='{1}'>{0}</createdby>\n", SecurityElement.Escape(comment.CreatedBy.ToString()), comment.CreatedBy.Id.ToString());
                                    buf.AppendFormat("<createdon>{0}</createdon>\n", comment.CreatedOn.ToString("u"));
                                    buf.AppendLine("</comment>");
                                }
                                buf.AppendLine("</comments>");

                                buf.AppendLine("</task>");
                            }
                            buf.AppendLine("</tasks>");
                            buf.AppendLine("</milestone>");
                        }
                        buf.AppendLine("</milestones>");

                        buf.AppendLine("<projectnotes>");
                        // Project notes are sorted by GenericaNoteCreateDateComparer and written
                        // after all milestones, as a sibling of the milestones element inside the
                        // project.
                        List<Note> notes = project.GetNoteList(new GenericaNoteCreateDateComparer());
                        foreach (Note note in notes)
                        {
                            buf.AppendFormat("<projectnote id='{0}'>\n", note.Id.ToString());
                            string strNote = note.Description.Replace("&", "&amp;");
                            strNote = strNote.Replace("<", "&lt;");
                            strNote = strNote.Replace(">", "&gt;");
                            buf.AppendFormat("<description>{0}</description>\n", strNote);
                            buf.AppendLine("</projectnote>");
                        }

                        buf.AppendLine("</projectnotes>");
                        buf.AppendLine("</project>");
                    }
                }
                buf.AppendLine("</projects>");
                buf.AppendLine("</pmnet>");

                // One ReceiveExport call carries the whole document, and the same string is
                // returned whether or not a target was given.
                if (null != target)
                    target.ReceiveExport(buf.ToString());
            }
            return buf.ToString();
        }

		/**
		 * <summary>Perform corrdinate export.</summary>
		 * <returns>Result of export.</returns>
		 */
		public object Export()
		{
            // make sure we have a valid Project Manager object...
            if (_manager == null)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            // create file dialog
            SaveFileDialog dialog = new SaveFileDialog();

            // set up SaveFileDialog parameters
            dialog.Title = "Export XML File";
            dialog.AddExtension = true;
            dialog.DefaultExt = "*.xml";
            dialog.Filter = "XML|*.xml";
            dialog.FileName = "";
            dialog.RestoreDirectory = true;
            dialog.InitialDirectory = _defaultPath;

            // if user has selected some file for saving, go ahead...
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // set up export configuration and call export routine...
                FileExportTarget target = new FileExportTarget();
                target.FileName = dialog.FileName;

                // Target is set before the call below because its argument reads _target.
                this.ProjectManager = _manager;
                this.Target = target;

                // A non-null result, even an empty one, triggers the prompt; null means the picker
                // was cancelled.
                if (Export(_manager, _target, null) != null)
                {
                    // show resulting data if desired...
                    if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        FileExportTarget.Open(target.FileName);
                    }
                }
            }

            return this;
        }

        #endregion

        /// <summary>
        /// Initial folder of the save dialog; it stays empty until DefaultPath is assigned.
        /// </summary>
        private string _defaultPath = string.Empty;

    }
}
