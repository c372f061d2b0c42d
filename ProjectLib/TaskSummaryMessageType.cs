/*
 * Lists the actions a task summary message can carry, grouped as task actions, then milestone
 * actions, a note tag, and project actions.
 */
namespace ProjectLib
{
/// <summary>
/// Summary description for TaskSummaryMessageType.
/// </summary>
public enum TaskSummaryMessageType
{
	/// <summary>
	/// Members take implicit values from zero in declaration order, so inserting a member shifts
	/// the value of every later one.
	/// </summary>
	EditTask, 
	DeleteTask, 
	NewTask,
	EditTaskAttachments,
	EditTaskComments,
	EditTaskAssignments,
	ClearTaskAssignments,
	IncreaseRating,
	DecreaseRating,
	Clock,
	TagTask,
	EditMilestone, 
	AddMilestone,
	TagMilestone,
	DeleteMilestone,
	SetCurrentMilestone,
	CloneMilestone,
	TagNote,
	AddProject, 
	EditProject, 
	DeleteProject, 
	TagProject
}
}
