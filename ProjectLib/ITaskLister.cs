namespace ProjectLib
{
/// <summary>
/// Summary description for ITaskLister.
/// </summary>
public interface ITaskLister
{
	/// <summary>
	/// The collection is untyped, so each lister decides which collections it accepts.
	/// </summary>
	Task AddTask(Task task, object collection);

	/// <summary>
	/// Returns an int, unlike AddTask, which returns the task.
	/// </summary>
	int RemoveTask(Task task, object collection);

	/// <summary>
	/// Takes a recurring task and returns a Task.
	/// </summary>
	Task ExecuteRecurrence(Task task);
}
}
