/*
 * Writes the projects picked in a FormProjectSelect dialog as a plain text report and sends it to
 * an export target. Export() needs ProjectManager set first. It asks for a .txt file name, points
 * Target at a FileExportTarget for that file and calls the three-argument Export. For each
 * project, that method writes its vision and owner, then each non-archived milestone with its
 * counts and tasks, then the project notes, with dashed lines between sections. Licensed returns
 * false for this exporter.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Exports the selected projects as a plain text file.
	/// </summary>
	public class TextProjectExporter : ProjectLib.IProjectExporter
	{
        //* Private Members
        //***********************************************************
        private string _defaultPath = string.Empty;
        private ProjectManager _manager = null;
        private IExportTarget _target = null;

		//* Public Properties
		//***********************************************************
        public string Name { get { return "Text"; } }
        public bool Licensed { get { return false; } }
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

            // Without a manager nothing is written and an empty string is returned.
            if(null != manager)
            {
                FormProjectSelect dialog = new FormProjectSelect();
                dialog.Manager = manager;
				// Cancelling the selection returns null, which Export() treats as nothing written.
				if(DialogResult.OK != dialog.ShowDialog())
					return null;

				List<Project> projects = dialog.SelectedProjects;
				// Projects are listed in GenericProjectPriorityDescComparer order.
				projects.Sort( new GenericProjectPriorityDescComparer() );
				
				foreach(Project p in projects)
				{
					if(null != p)
					{
						List<Milestone> milestones = p.GetMilestoneList(new GenericMilestoneComparerDue() );

						// Lines written with AppendFormat end in a bare line feed, while
						// AppendLine uses Environment.NewLine, so the output contains both
						// endings.
						resultString.AppendFormat("Project: {0}\n", p.ProjectName);
						resultString.AppendLine("----------------");
						resultString.AppendLine("");
						resultString.AppendFormat("Vision: {0}\n", p.ProjectMission);
						// The Owner line is left out entirely when the project has no owner.
						if(null != p.Owner)
						{
							resultString.AppendFormat("Owner: {0}\n", p.Owner.ToString());
						}
						resultString.AppendLine("");
						resultString.AppendLine("Milestones");
						resultString.AppendLine("");

						foreach(Milestone mile in milestones)
						{
							// Archived milestones are skipped together with their tasks.
							if(mile.Archived == true)
								continue;

							MilestoneCountStruct count = mile.MilestoneCounts;
							
							resultString.AppendLine("------");
							// The milestone is shown through its ToString, not through its Name.
							resultString.AppendFormat("Milestone: {0}\n", mile.ToString());
							resultString.AppendLine("");
							resultString.AppendFormat("Complete: {0} - Incomplete: {1}\n", count.CompleteCount, count.IncompleteCount);
							resultString.AppendLine("");
							resultString.AppendLine("Tasks");
							
							// GetEntireTaskList with GenericTaskComparerRating gives the tasks
							// listed under each milestone.
							List<Task> tasks = mile.GetEntireTaskList(new GenericTaskComparerRating());
							foreach(Task t in tasks)
							{
								resultString.AppendLine("------");
								resultString.AppendFormat("{0}\n", t.TaskName);
								resultString.AppendLine("");
								// A null Notes value writes only an empty line.
								resultString.AppendLine(t.Notes);
								resultString.AppendLine("");

								string owner = "";
								if(null != t.AssignedUser)
								{
									owner = t.AssignedUser.ToString();
								}
								
								resultString.AppendFormat("Due: {0} - Rating: {1} - Assigned To: {2}\n",t.Due.ToShortDateString(),t.Rating, owner);

								// Open tasks read Still to Do; completed ones show CompletedOn as
								// full date and time, while Due uses the short date form and
								// CreatedOn its default ToString.
								string completed = "Still to Do";
								if(t.Completed)
								{
                                    completed = t.CompletedOn.ToString();
								}
								resultString.AppendFormat("Created On: {0} - Completed On: {1}\n", t.CreatedOn,completed);
								resultString.AppendLine("------");
							}
							resultString.AppendLine("------");
						}
						resultString.AppendLine("");
						resultString.AppendLine("Project Notes");
						resultString.AppendLine("------");
                        // Project notes come after all milestones, in
                        // GenericaNoteCreateDateComparer order, each with its Id and Description.
                        List<Note> notes = p.GetNoteList(new GenericaNoteCreateDateComparer());
						foreach(Note n in notes)
						{
							resultString.AppendLine("Project Note");
							resultString.AppendLine("------");
							resultString.AppendFormat("Id: {0}\n", n.Id.ToString());
							resultString.AppendFormat("Description: {0}\n", n.Description);
						}
					}
					
				}

                // The report goes to the target only when one is given; it is returned in any
                // case.
                if (null != target)
                    target.ReceiveExport(resultString.ToString());
            }
            return resultString.ToString();
        }

        public object Export()
        {
            // ProjectManager must be assigned before this method is called.
            if (null == _manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "Export Text File";
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "*.txt";
            saveFile.Filter = "Text|*.txt";
            saveFile.FileName = "";
            saveFile.RestoreDirectory = true;
            saveFile.InitialDirectory = _defaultPath;

            if (DialogResult.OK == saveFile.ShowDialog())
            {
                FileExportTarget fileTarget = new FileExportTarget();
                fileTarget.FileName = saveFile.FileName;
                ProjectManager = _manager;
                Target = fileTarget;

                // A null result means project selection was cancelled, so no prompt to open the
                // file is shown.
                if (null != Export(_manager, _target, null))
                {

                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        FileExportTarget.Open(fileTarget.FileName);
                    }
                }
            }
            // Returns the exporter itself, not the report text.
            return this;
        }
    }
}
