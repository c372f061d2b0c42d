/*
 * A generic report base that hands a list of T items to a new BulkChangeManager sharing this
 * report's ProjectManager, and notifies subscribers only when that call returns true.
 */
using System.Collections.Generic;
using SelroVik;

namespace ProjectLib
{
	public class BaseProjectReport<T> : Subscription
	{
		protected ProjectManager _manager;
        protected List<IReportable> _reportables;

		public ProjectManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

        public virtual void BulkChange(List<T> items)
        {
            BulkChangeManager manager = new BulkChangeManager();
            manager.Manager = _manager;
            if (manager.BulkChange(typeof(T), items))
            {
                NotifySubscribers(typeof(BulkChangeManager), manager);
            }
        }
    }
}
