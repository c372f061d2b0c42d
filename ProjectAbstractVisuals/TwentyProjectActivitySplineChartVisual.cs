/*
 * Shows the project volatility chart whose Name says 20 Day, drawn with the spline area renderer.
 * Render builds that renderer once from the type map passed to SetRenderers, attaches it to
 * Surface and calls RefreshData. RefreshData passes the manager, the parameters, the array { 20 }
 * and the renderer to GetChartData from ProjectActivityBase, which produces and delivers the data.
 */
namespace ProjectAbstractVisuals
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ProjectLib;
    using SelroVik;
    
    internal class TwentyProjectActivitySplineChartVisual : ProjectActivityBase, IProjectVisual
    {
        private Dictionary<string, System.Type> _renderers;

        private ProjectManager _manager;

        private Panel _surface;

        private IVisualRenderer _renderer;

        public string Id
        {
            get
            {
                return "TwentyProjectActivitySplineChartVisual1";
            }
        }

        public string Name
        {
            get
            {
                return "(20 Day) Project Volatility Chart - Visual";
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public bool Overview
        {
            get
            {
                // Counts the tasks of every project (manager.GetEntireTaskList): a roll-up visual for the overview.
                return true;
            }
        }

        public void RefreshData(ProjectManager manager, object parameters)
        {
            // The single value 20 matches the "(20 Day)" in Name. The 50 and ten day visuals
            // differ from this one only in this number, their Id and their Name.
            this.GetChartData(manager, parameters, new[] { 20 }, this._renderer);
        }

        public void Render(ProjectManager manager, object parameters)
        {
            this._manager = manager;
            // The renderer is built only while none exists and is reused on every later Render.
            // Its type needs a public parameterless constructor and must implement
            // IVisualRenderer.
            if (null == this._renderer)
            {
                if (this._renderers.ContainsKey("ProjectVisuals.SplineAreaChartRenderer"))
                {
                    System.Type renderer = this._renderers["ProjectVisuals.SplineAreaChartRenderer"];
                    this._renderer = (IVisualRenderer)System.Activator.CreateInstance(renderer);
                }
            }

            // The renderer is attached to the surface before GetChartData delivers any data to it.
            this._renderer.Render(this._surface);
            this.RefreshData(manager, parameters);
        }

        public void RenderPopup(ProjectManager manager, object parameters)
        {
            // Only stores the manager; nothing is drawn.
            this._manager = manager;
        }

        public void SetExporters(List<ITaskExporter> exporters)
        {
        }

        public void SetRenderers(Dictionary<string, System.Type> renderers)
        {
            this._renderers = renderers;
        }

        public void Subscribe(ISubscriber subscriber)
        {
        }

        public Panel Surface
        {
            get
            {
                return this._surface;
            }

            set
            {
                this._surface = value;
            }
        }


        public VisualType VisualType
        {
            get { return VisualType.Chart; }
        }

        public void Clean()
        {
        }
    }
}
