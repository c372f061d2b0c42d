using System.Windows.Forms;
using ProjectLib;
using SelroVik;

namespace ProjectVisuals
{
    /// <summary>
    /// Project Completion Visual Class
    /// </summary>
    public class ProjectCompletionVisual : ProjectChartBase, IProjectVisual
    {
        private Panel _surface;
        private UserControlProjectCompletion _visualControl;

        /// <summary>
        /// Creates a new Project Completion Visual
        /// </summary>
        public ProjectCompletionVisual()
        {
            // One control per visual, created here and reused on every refresh.
            _visualControl = new UserControlProjectCompletion();
        }

        /// <summary>
        /// Returns the visual name
        /// </summary>
        public override string ToString()
        {
            // Controls that list visuals display the visual name.
            return this.Name;
        }

        #region IProjectVisual Members

        /// <summary>
        /// The ID of the visual
        /// </summary>
        public string Id
        {
            get { return "ProjectCompletionVisual1"; }
        }

        /// <summary>
        /// The visual name
        /// </summary>
        public string Name
        {
            get { return "Project Progress - Visual"; }
        }

        /// <summary>
        /// The visual's rendering surface
        /// </summary>
        public Panel Surface
        {
            get { return _surface; }
            set { _surface = value; }
        }

        /// <summary>
        /// When true, this visual should be used at project roll-up overview visuals
        /// </summary>
        public bool Overview
        {
            // Never offered as a roll-up overview visual.
            get { return false; }
        }

        /// <summary>
        /// Project Tab Visual Type
        /// </summary>
        public VisualType VisualType
        {
            get { return VisualType.Chart; }
        }

        /// <summary>
        /// Renders the visual
        /// </summary>
        /// <param name="manager">The data manager</param>
        /// <param name="parameters">Special rendering arguments</param>
        public void Render(ProjectManager manager, object parameters)
        {
            // Rendering and refreshing share one path. The first call attaches the control.
            this.RefreshData(manager, parameters);
        }

        /// <summary>
        /// Renders the visual as a popup window
        /// </summary>
        /// <param name="manager">The data manager</param>
        /// <param name="parameters">Special rendering arguments</param>
        public void RenderPopup(ProjectManager manager, object parameters)
        {
        }

        /// <summary>
        /// Refreshes the visual data
        /// </summary>
        /// <param name="manager">The data manager</param>
        /// <param name="parameters">Special rendering arguments</param>
        public void RefreshData(ProjectManager manager, object parameters)
        {
            // Surface must be set before the first render. The control is attached only when it is
            // not already on the panel, so repeated refreshes keep the same child.
            if (!_surface.Controls.Contains(_visualControl))
            {
                // Any controls another visual left on the shared panel are removed (not disposed)
                // so only this view shows.
                _surface.Controls.Clear();
                _surface.Controls.Add(_visualControl);
                _visualControl.Dock = DockStyle.Fill;
            }

            // Must not run after Clean, since the control reference is then null.
            _visualControl.RefreshData(manager);
        }

        /// <summary>
        /// Subscribes to the provided subscriber
        /// </summary>
        public void Subscribe(ISubscriber subscriber)
        {
        }

        /// <summary>
        /// Clean up: disposes the visual's control
        /// </summary>
        public void Clean()
        {
            // Disposing also takes the control off the surface; rendering after this call fails.
            if (null != _visualControl) _visualControl.Dispose();
            _visualControl = null;
        }

        /// <summary>
        /// Sets up the visuals task export commands
        /// </summary>
        public void SetExporters(System.Collections.Generic.List<ITaskExporter> exporters)
        {

        }

        /// <summary>
        /// Sets the renderers available on the system
        /// </summary>
        /// <param name="renderers">The renderers</param>
        public void SetRenderers(System.Collections.Generic.Dictionary<string, System.Type> renderers)
        {
            
        }

        #endregion
    }
}
