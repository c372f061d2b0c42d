using ProjectLib;

namespace ProjectManagerUI
{
	/// <summary>
	/// Called after a task was added, changed or deleted through the task editor or the main
	/// window's task operations, with the kind of change.
	/// </summary>
	public delegate void TaskDataChangedDelegate( Task task, EditType editType );
}
