/*
 * Wraps a UserControlTaskAssignmentVisual so it can serve as a chart-type IProjectVisual. The host
 * assigns Surface first, and then Render or RefreshData docks the one control into that panel and
 * passes it the ProjectManager to reload. The popup, subscriber, exporter and renderer hooks do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using SelroVik;
using Infragistics.Win;

namespace ProjectVisuals
{
	public class TaskAssignmentVisual : ProjectChartBase, IProjectVisual
	{
		#region PrivateFields

		private Panel _surface ;

	    private UserControlTaskAssignmentVisual _visualControl;

		#endregion

		public TaskAssignmentVisual()
		{
		    _visualControl = new UserControlTaskAssignmentVisual();
		}

        public override string ToString()
        {
            return Name;
        }

		#region IProjectVisual Members

		public string Id
		{
			get {return "TaskAssignmentVisual1";}
		}

		public string Name
		{
			get{return "Task Assignments - Visual";}
		}

		public Panel Surface
		{
            get { return _surface; }
            set { _surface = value; }
		}

		public bool Overview
		{
			get{return false;}
		}

		public VisualType VisualType
		{
			get{return VisualType.Chart;}
		}

		public void Render(ProjectManager manager, Object parameters)
		{
			RefreshData(manager, parameters);
		}

        public void RenderPopup(ProjectManager manager, object parameters) { }

        public void RefreshData(ProjectLib.ProjectManager manager, object parameters)
        {
            // The surface is cleared and refilled only when this control is missing, so later
            // refreshes reuse the docked control. Surface must be set first, or this line throws.
            if (!_surface.Controls.Contains(_visualControl))
            {
                _surface.Controls.Clear();
                _surface.Controls.Add(_visualControl);
                _visualControl.Dock = DockStyle.Fill;
            }

            // Only the manager reaches the control; the parameters argument is not passed on.
            _visualControl.RefreshData(manager);
        }

		public void Subscribe(ISubscriber subscriber)
		{
		}
		#endregion

	    public void Clean()
	    {
	        // The control is disposed and not recreated, so rendering or refreshing after this call fails.
	        if (null != _visualControl) _visualControl.Dispose();
	        // Nulling the field makes a second Clean call skip Dispose.
	        _visualControl = null;
	    }

	    public void SetExporters(List<ITaskExporter> exporters) { }

	    public void SetRenderers(Dictionary<string, Type> renderers){ }

		#region IProjectVisual Members

        EditModeType IProjectVisual.Mode
        {
            get
            {
                // The interface's Mode property forwards to the base class's Mode in both
                // directions.
                return base.Mode;
            }
            set
            {
                base.Mode = value;
            }
        }


		#endregion
	}
}
