/*
 * Builds an RSS 2.0 feed from the projects the user picks in FormProjectSelect. Each unarchived
 * milestone becomes one item, and its tasks are laid out as an entity-encoded HTML table in the
 * item description. Export() asks for an output file with a SaveFileDialog, stores a
 * FileExportTarget in the Target property and then calls the three-argument Export. That overload
 * shows the project picker, builds the whole document in a StringBuilder and passes the finished
 * text to the target in a single ReceiveExport call. The parameterless call needs ProjectManager
 * set first and throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;

namespace ProjectLib
{
    public class RSSProjectExporter : IProjectExporter
    {
        #region Private Variables

        /// <summary>
        /// Read only by the parameterless Export, which passes it on as the manager argument of the
        /// three-argument overload.
        /// </summary>
        private ProjectManager _manager;
        /// <summary>
        /// Set by Export() just before it calls the three-argument overload with this value, so
        /// that overload writes to the file the user chose.
        /// </summary>
        private IExportTarget _target;
        #endregion

        #region Constructors

        public RSSProjectExporter()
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
                return "RSS 2.0";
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


        /// <summary>
        /// Replace HTML thingies with HTML-safe character entity values.
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private string processHTML(string html)
        {
            // Only angle brackets are encoded, so the literal tag strings passed here keep their
            // attribute quotes and become text such as "&lt;td class='due'&gt;", which sits inside
            // the description element as escaped markup.
            string text = html.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            return text;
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
            // With a null manager nothing is appended and the method returns an empty string
            // rather than null; the parameterless Export never reaches that case because it checks
            // the manager first.
            StringBuilder buf = new StringBuilder();

            if (manager != null)
            {

                FormProjectSelect form = new FormProjectSelect();
                form.Manager = manager;

                // Cancelling the picker returns null, which the parameterless Export reads as
                // nothing written, so it skips the prompt to open the file.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                //  RSS Overall Listing...
                buf.AppendLine("<?xml version=\"1.0\"?>");
                buf.AppendLine("<rss version=\"2.0\">");
                buf.AppendLine("<channel>");
                buf.AppendFormat("<title>{0}</title>\n", "Project Feed from Project Manager .NET");
                buf.AppendFormat("<description>{0}</description>\n", "Current Progress");
                buf.AppendFormat("<link>{0}</link>\n", "http://www.projectfeed.example");

                List<Project> projects = form.SelectedProjects;
                // The sort works in place on the list returned by SelectedProjects, so projects
                // appear in the order GenericProjectPriorityDescComparer gives.
                projects.Sort(new GenericProjectPriorityDescComparer());
                foreach (Project project in projects)
                {
                    if (project != null)
                    {
                        // query for desired milestones/do sorting locally (so we force sorting here)
                        List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());

                        foreach(Milestone ms in milestones)
                        {
                            // An archived milestone produces no item at all, not even an empty
                            // one.
                            if (ms.Archived)
                            {
                                continue;
                            }

                            // item node...
                            buf.AppendLine("<item>");
                            buf.AppendFormat("<title>Project: {0} - Milestone: {1}</title>\n", SecurityElement.Escape(project.ProjectName), SecurityElement.Escape(ms.ToString()));
                            // The "r" format gives an RFC 1123 date string; every item is stamped
                            // with the time of the export, not a time taken from the milestone.
                            buf.AppendFormat("<pubDate>{0}</pubDate>\n", DateTime.UtcNow.ToString("r"));

                            // description in form of a table shoving down each task in the Milestone...
                            buf.AppendLine("<description>");
                            // From here on the table markup goes through processHTML while the
                            // description tags themselves stay raw, so an XML parser sees one text
                            // node holding the HTML table.
                            buf.AppendLine(processHTML("<table class='tasks' width='100%'>"));

                            buf.AppendLine(processHTML("<tr class='task-title' style=\"background-color: #D3D3D3;font-size:10pt\">"));
                            // processHTML only touches the format string; the "{0}" placeholder
                            // has no brackets and survives, and the inserted value is added after
                            // formatting without that encoding.
                            buf.AppendFormat(processHTML("<td class='name' width='45%'>{0}</td>"), "Task Name");
                            buf.AppendFormat(processHTML("<td class='due' width='10%'>{0}</td>"), "Due Date");
                            buf.AppendFormat(processHTML("<td class='rating'>{0}</td>"), "Rating");
                            buf.AppendFormat(processHTML("<td class='owner'>{0}</td>"), "Assigned To");
                            buf.AppendFormat(processHTML("<td class='completed'>{0}</td>"), "Completed");
                            buf.AppendFormat(processHTML("<td class='completed-on'>{0}</td>"), "Completed On");
                            buf.AppendFormat(processHTML("<td class='created-on'>{0}</td>"), "Created On");
                            buf.AppendLine(processHTML("</tr>"));

                            // get list of tasks...
                            List<Task> tasks = ms.GetEntireTaskList(new GenericTaskComparerDue());

                            // itemize
                            foreach (Task task in tasks)
                            {
                                buf.AppendLine(processHTML("<tr class='task-data' style=\"font-size:9pt\">"));
                                // Here ampersands are replaced last, so a "<" becomes "&amp;lt;"
                                // and after the outer escape still shows as the literal "<".
                                string output = task.TaskName.Replace("<", "&lt;");
                                output = output.Replace(">", "&gt;");
                                // For a name "A & B" these steps give "A &amp; B", which one XML
                                // decoding turns back into "A & B" as text in the HTML table.
                                output = output.Replace("&", "&amp;");
                                buf.AppendFormat(processHTML("<td class='name'>{0}</td>"), output);
                                buf.AppendFormat(processHTML("<td class='due'>{0}</td>"), task.Due.ToShortDateString());
                                buf.AppendFormat(processHTML("<td class='rating'>{0}</td>"), task.Rating.ToString());
                                // add assigned user if it exists...
                                string assigned = "";
                                if (task.AssignedUser != null)
                                {
                                   // SecurityElement.Escape encodes the five XML special
                                   // characters in the user text once.
                                   assigned = SecurityElement.Escape(task.AssignedUser.ToString());
                                }
                                buf.AppendFormat(processHTML("<td class='assigned'>{0}</td>"), assigned);
                                buf.AppendFormat(processHTML("<td class='completed'>{0}</td>"), task.Completed.ToString());
                                // An incomplete task shows "Still to Do" in place of a CompletedOn
                                // date.
                                if (task.Completed)
                                {
                                    buf.AppendFormat(processHTML("<td class='completed-on'>{0}</td>"), task.CompletedOn.ToShortDateString());
                                }
                                else
                                {
                                    buf.AppendFormat(processHTML("<td class='completed-on'>{0}</td>"), "Still to Do");
                                }
                                buf.AppendFormat(processHTML("<td class='created-on'>{0}</td>"), task.CreatedOn.ToShortDateString());
                                buf.AppendLine(processHTML("</tr>"));
                            }
                            buf.AppendLine(processHTML("</table>"));
                            buf.AppendLine("</description>"); 

                            // The guid joins the milestone Id with DateTime.Now.ToFileTimeUtc(), a
                            // count of 100-nanosecond intervals, so repeated exports of the same
                            // milestone produce different guids.
                            buf.AppendFormat("<guid>http://www.projectfeed.example/milestoneItem{0}-{1}</guid>\n", ms.Id.ToString(), DateTime.Now.ToFileTimeUtc().ToString());
                            buf.AppendLine("</item>");
                        }
                    }
                }
                buf.AppendLine("</channel>");
                buf.AppendLine("</rss>");

                // The whole feed goes to the target in one call; with a null target the text is
                // still built and returned.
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
            dialog.Title = "Export RSS 2.0";
            dialog.AddExtension = true;
            dialog.DefaultExt = "*.xml";
            dialog.Filter = "RSS 2.0|*.xml";
            dialog.FileName = "";
            dialog.RestoreDirectory = true;
            dialog.InitialDirectory = _defaultPath;

            // if user has selected some file for saving, go ahead...
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // set up export configuration and call export routine...
                FileExportTarget target = new FileExportTarget();
                target.FileName = dialog.FileName;

                // Target has to be assigned before the call below, because that call reads _target
                // as its target argument.
                this.ProjectManager = _manager;
                this.Target = target;

                // A null result means the user cancelled the project picker; any non-null string,
                // even an empty one, leads to the question about opening the file.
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
        /// Starting folder for the SaveFileDialog; it stays empty until DefaultPath is set.
        /// </summary>
        private string _defaultPath = string.Empty;
    }
}
