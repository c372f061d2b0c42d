/*
 * A plain value type of public integer counters for milestone and task totals. Being a struct,
 * every field starts at zero and each copy is independent.
 */
namespace ProjectLib
{
    public struct MilestoneCountStruct
    {
        public int TotalSubTasks;
        public int TotalCount;
        public int CompleteCount; 
        public int IncompleteCount;
        public int SubCompleteCount; 
        public int SubIncompleteCount; 
        public int TotalOverdue; 
        public int TotalCompletedOnTime; 
        public int TotalNumberComplete; 
        public  int TotalNumberIncomplete; 
        public int TotalNumberTasks; 
    }
}
