/*
 * Builds an HTML report of the projects picked in a FormProjectSelect dialog and sends it to an
 * export target. Export() is the entry point and needs ProjectManager set first. It asks for an
 * .html file name, points Target at a FileExportTarget for that file, and calls the three-argument
 * Export. That method writes a page with a heading and a milestone table for each selected
 * project, and a nested task table for each non-archived milestone. renderTask writes the two rows
 * for each task or subtask. Names, groups and users pass through WebUtility.HtmlEncode, while
 * notes are escaped by hand before they go into the markup.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using ProjectLib;

namespace ProjectLib
{

    /// <summary>
    /// Exports the selected projects as an HTML report.
    /// </summary>
    public class HTMLProjectExporter : ProjectLib.IProjectExporter
    {
        //* Private Members
        //***********************************************************
        private string _defaultPath = string.Empty;
        private ProjectLib.ProjectManager _manager = null;
        private ProjectLib.IExportTarget _target = null;

        //* Constructor
        //***********************************************************
        public HTMLProjectExporter()
        {
        }

        //* Public Properties
        //***********************************************************
        public string Name { get { return "HTML"; } }
        public bool Licensed { get { return true; } }
        public bool Displayed { get { return true; } }
        public ProjectLib.ProjectManager ProjectManager
        {
            get { return _manager; }
            set { _manager = value; }
        }
        public ProjectLib.IExportTarget Target
        {
            get { return _target; }
            set { _target = value; }
        }
        public string DefaultPath
        {
            set { _defaultPath = value; }
        }

        //* Public Member Functions
        //***********************************************************
        public object Export(ProjectLib.ProjectManager manager, ProjectLib.IExportTarget target, object data)
        {
            // The whole page is built in memory and handed to the target only at the end, so a
            // cancelled selection writes no partial file.
            StringBuilder resultString = new StringBuilder();

            // Without a manager no dialog is shown and an empty string is returned, not null.
            if (null != manager)
            {
                FormProjectSelect dialog = new FormProjectSelect();
                dialog.Manager = manager;
                // Cancelling project selection returns null, which Export() reads as nothing
                // written.
                if (DialogResult.OK != dialog.ShowDialog())
                    return null;

                resultString.AppendLine("<html>");

                //Generate heading
                resultString.AppendLine("<head>");
                resultString.AppendLine("<meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\">");
                resultString.AppendLine(string.Format("<title>{0}</title>", "Project Report"));
                // The stylesheet is linked by a relative path, so a browser looks for
                // pmnetstyle.css in the folder of the saved file; the inline styles on the
                // elements still give the layout if that file is absent.
                resultString.AppendLine("<link rel='stylesheet' type=text/css href='pmnetstyle.css'>");
                resultString.AppendLine("</head>");

                resultString.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");

                List<Project> projects = dialog.SelectedProjects;
                // Projects follow GenericProjectPriorityDescComparer order, and each project's
                // milestones follow GenericMilestoneComparerDue order.
                projects.Sort(new GenericProjectPriorityDescComparer());

                foreach (Project p in projects)
                {
                    // Null entries in the selection are skipped.
                    if (null != p)
                    {
                        List<Milestone> milestones = p.GetMilestoneList(new GenericMilestoneComparerDue());

                        resultString.AppendLine("<div id=heading>");
                        // Project names are HTML-encoded so that characters such as < or & show as
                        // text and do not break the markup.
                        resultString.AppendLine(string.Format("<h1 style=\"background-color: #B0C4DE;font-size:14pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:1px\">{0}</h1>", System.Net.WebUtility.HtmlEncode(p.ProjectName)));
                        resultString.AppendLine("</div>");

                        //Generate data
                        resultString.AppendLine("<div id='data'>");
                        resultString.AppendLine("<h2 style=\"background-color: #7799BB; font-size:12pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:0\">Milestones</h2>");
                        // Each project gets one milestones table, which holds a title row, a data
                        // row and a nested task row for every milestone shown.
                        resultString.AppendLine("<table id='milestones' width='100%'>");

                        foreach (Milestone mile in milestones)
                        {
                            // Archived milestones are not written, and neither are their tasks.
                            if (mile.Archived == true)
                                continue;
                            // MilestoneCounts supplies the Complete and Still to Do numbers shown
                            // in the data row.
                            MilestoneCountStruct count = mile.MilestoneCounts;

                            // The header row is repeated above every milestone rather than written
                            // once per table.
                            resultString.AppendLine("<tr class='milestone-title' style=\"background-color: #6699CC;font-size:11pt\">");
                            resultString.AppendFormat("<td class='name' width='45%'>{0}</td>", "Milestone Name");
                            resultString.AppendFormat("<td class='due' width='10%'>{0}</td>", "Due Date");
                            resultString.AppendFormat("<td class='group'>{0}</td>", "Group");
                            resultString.AppendFormat("<td class='complete'>{0}</td>", "Complete");
                            resultString.AppendFormat("<td class='incomplete'>{0}</td>", "Still to Do");
                            resultString.AppendLine("</tr>");
                            resultString.AppendLine("<tr class='milestone-data' style=\"font-size:11pt\">");
                            resultString.AppendFormat("<td class='name' width='45%'>{0}</td>", System.Net.WebUtility.HtmlEncode(mile.Name));
                            resultString.AppendFormat("<td class='due'>{0}</td>", mile.Due.ToShortDateString());
                            // Tag goes through Convert.ToString first, so a null tag gives an
                            // empty cell instead of an error.
                            resultString.AppendFormat("<td class='group'>{0}</td>", System.Net.WebUtility.HtmlEncode(Convert.ToString(mile.Tag)));
                            resultString.AppendFormat("<td class='complete'>{0}</td>", count.CompleteCount);
                            resultString.AppendFormat("<td class='incomplete'>{0}</td>", count.IncompleteCount);
                            resultString.AppendLine("</tr>");

                            // The nested task table sits in a single cell that spans all five
                            // milestone columns.
                            resultString.AppendLine("<tr class='milestone-tasks' colspan='5'>");
                            resultString.AppendFormat("<td colspan='5'>");
                            resultString.AppendLine("<table class='tasks' width='100%'>");
                            // These seven task headers match the seven cells renderTask writes per
                            // task and the colspan of its note row; all three must change
                            // together.
                            resultString.AppendLine("<tr class='task-title' style=\"background-color: #D3D3D3;font-size:10pt\">");
                            resultString.AppendFormat("<td class='name' width='45%'>{0}</td>", "Task Name");
                            resultString.AppendFormat("<td class='due' width='10%'>{0}</td>", "Due Date");
                            resultString.AppendFormat("<td class='rating'>{0}</td>", "Rating");
                            resultString.AppendFormat("<td class='owner'>{0}</td>", "Assigned To");
                            resultString.AppendFormat("<td class='completed'>{0}</td>", "Completed");
                            resultString.AppendFormat("<td class='completed-on'>{0}</td>", "Completed On");
                            resultString.AppendFormat("<td class='created-on'>{0}</td>", "Created On");
                            resultString.AppendLine("</tr>");

                            // GetTaskList with GenericTaskComparerRating supplies the tasks, and
                            // each task's subtasks from GetEntireSubTaskList are written directly
                            // beneath it, so a parent and its subtasks stay together.
                            List<Task> tasks = mile.GetTaskList(new GenericTaskComparerRating());
                            foreach (Task t in tasks)
                            {
                                renderTask(resultString, t);

                                List<Task> subTasks = t.GetEntireSubTaskList();
                                foreach (Task st in subTasks)
                                {
                                    renderTask(resultString, st);
                                }
                            }

                            // Closes the task table and then the cell and row that hold it, in
                            // reverse order of opening.
                            resultString.AppendLine("</table>");
                            resultString.AppendLine("</td></tr>");

                        }
                        // Closes this project's milestones table and its data div.
                        resultString.AppendLine("</table>");
                        resultString.AppendLine("</div>");
                    }

                }
                resultString.AppendLine("</body>");
                resultString.AppendLine("</html>");

                // The page goes to the target only when one is given; the text is returned either
                // way.
                if (null != target)
                    target.ReceiveExport(resultString.ToString());
            }
            return resultString.ToString();
        }
        /// <summary>
        /// Writes one task as a data row of seven cells, followed by a notes row that spans them.
        /// </summary>
        private static void renderTask(StringBuilder builder, Task task)
        {
            builder.AppendLine("<tr class='task-data' style=\"font-size:9pt\">");

            string taskName = task.TaskName;

            // A task with a ParentTask gets a prefix, e.g. Write docs becomes Subtask: Write docs.
            if (null != task.ParentTask)
                taskName = "Subtask: " + taskName;

            builder.AppendFormat("<td class='name'>{0}</td>", System.Net.WebUtility.HtmlEncode(taskName));
            builder.AppendFormat("<td class='due'>{0}</td>", task.Due.ToShortDateString());
            builder.AppendFormat("<td class='rating'>{0}</td>", task.Rating.ToString());
            string userString = "";
            // A task with no assigned user gets an empty Assigned To cell.
            if (null != task.AssignedUser)
            {
                userString = task.AssignedUser.ToString();
            }
            builder.AppendFormat("<td class='assigned'>{0}</td>", System.Net.WebUtility.HtmlEncode(userString));
            builder.AppendFormat("<td class='completed'>{0}</td>", task.Completed.ToString());
            // Open tasks show Still to Do in place of a completion date.
            if (task.Completed)
            {
                builder.AppendFormat("<td class='completed-on'>{0}</td>", task.CompletedOn.ToShortDateString());
            }
            else
            {
                builder.AppendFormat("<td class='completed-on'>{0}</td>", "Still to Do");
            }
            builder.AppendFormat("<td class='created-on'>{0}</td>", task.CreatedOn.ToShortDateString());
            builder.AppendLine("</tr>");

            // Notes must not be null here, or Replace throws. The ampersand is replaced first;
            // doing it after the angle brackets would double-escape "&lt;" into "&amp;lt;".
            string notes = task.Notes;
            // e.g. the note a<b & c ends up as a&lt;b &amp; c.
            notes = notes.Replace("&", "&amp;");
            notes = notes.Replace("<", "&lt;");
            notes = notes.Replace(">", "&gt;");
            builder.AppendLine("<tr class='task-data-note'>");
            // The notes cell spans all seven task columns; line breaks in the notes are not
            // converted, so a browser shows the note as one wrapped paragraph.
            builder.AppendFormat("<td class='tasknote' colspan='7' style=\"font-size:9pt; padding-right: 10pt; padding-left: 10pt; padding-bottom: 10pt; border-left: darkgray thin solid\">{0}</td>", notes);
            builder.AppendLine("</tr>");

        }

        public object Export()
        {
            // ProjectManager must be assigned before this method is called.
            if (null == _manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "Export";
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "*.html";
            saveFile.Filter = "HTML|*.html";
            saveFile.FileName = "";
            saveFile.RestoreDirectory = true;
            saveFile.InitialDirectory = _defaultPath;

            if (DialogResult.OK == saveFile.ShowDialog())
            {
                FileExportTarget fileTarget = new FileExportTarget();
                fileTarget.FileName = saveFile.FileName;
                ProjectManager = _manager;
                // Target is set to the file target so that the three-argument Export writes the
                // page to the chosen file.
                Target = fileTarget;

                // A null result means project selection was cancelled, so no prompt to open the
                // file appears.
                if (null != Export(_manager, _target, null))
                {

                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        FileExportTarget.Open(fileTarget.FileName);
                    }
                }
            }
            // Returns the exporter itself, not the HTML text.
            return this;
        }

    }
}
