/*
 * Writes the projects the user picks in a FormProjectSelect dialog as CSV, with one row per task
 * of each non-archived milestone. Export() is the entry point and needs ProjectManager set first.
 * It asks for a file name, points Target at a FileExportTarget for that file and calls the
 * three-argument Export, which builds the text, hands it to the target and returns it. If the user
 * cancels either dialog, nothing is written. Text fields are quoted; embedded quotes are doubled
 * by csvField or, in task names and notes, turned into apostrophes.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Exports the selected projects as a comma separated file.
	/// </summary>
	public class CSVProjectExporter : ProjectLib.IProjectExporter
	{
        //* Private Members
        //***********************************************************
        private string _defaultPath = string.Empty;
        private ProjectManager _manager = null;
        private IExportTarget _target = null;

		//* Public Properties
		//***********************************************************
		public string Name { get { return "CSV"; } }
        public bool Licensed { get { return true; } }
        public bool Displayed { get { return true; } }
        public ProjectManager ProjectManager
        {
            get { return _manager; }
            set { _manager = value; }
        }
        public IExportTarget Target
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
        public object Export(ProjectManager manager, IExportTarget target, object data)
        {
            StringBuilder resultString = new StringBuilder();

			string owner = "";
			string assigned = "";

            // Without a manager no dialog is shown and an empty string comes back, which is not
            // null.
            if(null != manager)
            {
                FormProjectSelect dialog = new FormProjectSelect();
                dialog.Manager = manager;
                // Cancelling project selection returns null, the signal Export() uses to skip the
                // prompt to open the file.
                if(DialogResult.OK != dialog.ShowDialog())
                    return null;

                //Generate heading
                resultString.AppendLine(string.Format("{0},{8},{1},{2},\"{3}\",{11},\"{12}\",{9},{4},{5},{6},{7},{10}","Project Name",
                    "Milestone","Group","Task Name","Task Due Date","Task Completed","Task Completed On","Task Rating", "Project Owner", "Task Assigned To", "Task Tags", "Task Key", "Task Notes"));

				List<Project> projects = dialog.SelectedProjects;
				// Row order follows GenericProjectPriorityDescComparer for projects,
				// GenericMilestoneComparerDue for milestones and GenericTaskComparerRating for
				// tasks.
				projects.Sort( new GenericProjectPriorityDescComparer() );
				
                foreach(Project p in projects)
                {
					// Null entries in the selection are skipped.
					if(null != p)
					{
						List<Milestone> milestones = p.GetMilestoneList( new GenericMilestoneComparerDue() );
						// owner is reset for each project so that a project without an owner does
						// not carry the previous project's name; assigned is reset per task for
						// the same reason.
						owner = "";
						if(null != p.Owner)
						{
							owner = p.Owner.ToString();
						}				

						foreach(Milestone mile in milestones)
						{
							// Archived milestones are left out together with their tasks.
							if(mile.Archived == true)
								continue;

							List<Task> tasks = mile.GetEntireTaskList(new GenericTaskComparerRating());
							foreach(Task t in tasks)
							{
								assigned = "";
								if(null != t.AssignedUser)
								{
									assigned = t.AssignedUser.ToString();
								}				

								string completedOn = "";
								// Completed On stays empty for open tasks; both dates use the
								// current culture's short date format.
								if(t.Completed)
								{
									completedOn = t.CompletedOn.ToShortDateString();
								}

                                // Double quotes become single quotes so the quoted field stays
                                // intact; in the other text fields they are doubled (csvField).
                                string taskName = t.TaskName.Replace("\"", "'");
                                string taskNote = t.Notes.Replace("\"", "'");
								// The placeholder order is the same as the heading's, so the
								// columns line up: Project Name, Project Owner, Milestone, Group,
								// Task Name, Task Key, Task Notes, Task Assigned To, Task Due
								// Date, Task Completed, Task Completed On, Task Rating, Task Tags.
								resultString.AppendLine(string.Format("\"{0}\",\"{8}\",\"{1}\",\"{2}\",\"{3}\",\"{11}\",\"{12}\",\"{9}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{10}\"",
									csvField(p.ProjectName),csvField(mile.Name),csvField(mile.Tag), taskName,t.Due.ToShortDateString(),t.Completed.ToString(),
									completedOn,t.Rating.ToString(), csvField(owner), csvField(assigned), csvField(t.GetLabelString()), csvField(t.Key), taskNote));
                            }
                        }

                    }
                }

                // The text goes to the target only when one is given; it is returned either way.
                if (null != target)
                    target.ReceiveExport(resultString.ToString());
            }
            
            return resultString.ToString();
        }

        // A double quote inside a quoted field is written twice, as CSV readers expect.
        private static string csvField(object value)
        {
            // Convert.ToString gives an empty string for null and calls ToString for anything
            // else, so values such as mile.Tag can be passed; e.g. 12" pipe becomes 12"" pipe.
            return Convert.ToString(value).Replace("\"", "\"\"");
        }

        public object Export()
        {
            // ProjectManager must be assigned before this method is called.
            if (null == _manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "Export CSV File";
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "*.csv";
            saveFile.Filter = "Comma Seperated|*.csv";
            saveFile.FileName = "";
            saveFile.RestoreDirectory = true;
            saveFile.InitialDirectory = _defaultPath;

            if (DialogResult.OK == saveFile.ShowDialog())
            {
                FileExportTarget fileTarget = new FileExportTarget();
                fileTarget.FileName = saveFile.FileName;
                ProjectManager = _manager;
                // Setting Target before the call makes the file target the destination that Export
                // receives.
                Target = fileTarget;

                // A null result means project selection was cancelled, so no prompt is shown.
                if (null != Export(_manager, _target, null))
                {

                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        FileExportTarget.Open(fileTarget.FileName);
                    }
                }
            }
            // Returns the exporter itself, not the CSV text.
            return this;
        }

    }
}
