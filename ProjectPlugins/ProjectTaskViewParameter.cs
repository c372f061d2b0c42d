namespace ProjectPlugins
{
	using System.Collections.Generic;
	using ProjectLib;

	/// <summary>
	/// Tells a ProjectTaskView to list the given tasks; Task is the task they belong to (new tasks
	/// go under it), or null for a plain list such as search results.
	/// </summary>
	public class ProjectTaskViewParameter
	{
		private Task _task;
		private List<Task> _taskList;

		public Task Task
		{
			get { return _task; }
			set { _task = value; }
		}

		public List<Task> TaskList
		{
			get { return _taskList; }
			set { _taskList = value; }
		}
	}
}
