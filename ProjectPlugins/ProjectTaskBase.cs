namespace ProjectPlugins
{
    using System;
    using System.Windows.Forms;
	using SelroVik;
	using ProjectLib;

    /// <summary>
    /// Base of the task views: the plugin plumbing (surface, subscriber, mode) and the requests a
    /// task view sends to the host. Like ProjectNoteView, a view never opens a dialog itself: each
    /// request goes to the Subscriber as a TaskSummaryMessage and the host acts on it.
    /// </summary>
    public class ProjectTaskBase : IProjectPlugin
    {
		protected ProjectManager _manager;
		protected Panel _page;
		protected ISubscriber _subscriber;
		protected EditModeType _mode;

		public ProjectTaskBase()
		{
		}

        public virtual string Id
        {
            get { return "ProjectTaskBase"; }
        }

        public virtual string Name
        {
            get { return "Tasks"; }
        }

		public virtual EditModeType Mode
		{
			set { _mode = value; }
			get { return _mode; }
		}

        public virtual Panel Surface
        {
            get { return _page; }
            set { _page = value; }
        }

        public virtual bool Overview
        {
            get { return false; }
        }

        /// <summary>
        /// The task views are made and placed by their hosts, so the plugin scan passes them over.
        /// </summary>
        public virtual bool Visible
        {
            get { return false; }
        }

        public virtual ISubscriber Subscriber
        {
            get { return _subscriber; }
            set { _subscriber = value; }
        }

        public virtual void Open(string settingsName)
        {
        }

        public virtual void Close(string settingsName)
        {
        }

        public virtual void Render(ProjectManager manager, object parameters)
        {
			_manager = manager;
        }

		public virtual void RefreshData(ProjectManager manager, object parameters)
        {
			if (null != manager) _manager = manager;
        }

		/// <summary>
		/// Asks the host to act on a task; lister is the milestone or task a new task goes into.
		/// </summary>
		protected void signalTask(TaskSummaryMessageType type, Task task, ITaskLister lister)
		{
			TaskSummaryMessage msg = new TaskSummaryMessage();
			msg.MessageType = type;
			msg.Task = task;
			msg.Lister = lister;

			if (null != _subscriber)
				_subscriber.Signal(this, typeof(TaskSummaryMessage), msg);		// signal the subscriber object
		}
    }
}
