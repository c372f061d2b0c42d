/*
 * Carries a task and an edit type as read-only event data, both fixed once the arguments are
 * constructed.
 */
using System;
using ProjectLib;

namespace ProjectManagerUI
{
    public class TaskDataChangedEventArgs : EventArgs
    {
        private Task _task = null;
        private EditType _type;
        /// <summary>
        /// Both values are stored as given, and a null task is not rejected here.
        /// </summary>
        public TaskDataChangedEventArgs(Task task, EditType type)
        {
            _task = task;
            _type = type;
        }
        public Task Task
        {
            get
            {
                return _task;
            }
        }
        public EditType Type
        {
            get
            {
                return _type;
            }
        }
    }
}
