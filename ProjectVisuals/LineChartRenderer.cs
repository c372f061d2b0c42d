/*
 * Wraps one chart user control set up as a line chart whose X axis puts a tick mark on every day,
 * behind the renderer interface. Render places it in a panel once, filling the panel, and
 * RefreshData hands the data set and parameters straight to the control.
 */
using System.Windows.Forms;
using System.Data;

using Infragistics.UltraChart;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Layers;

using ProjectLib;

namespace ProjectVisuals
{
    public class LineChartRenderer : IVisualRenderer
    {
        private UserControlChartRenderer _visual;

        public LineChartRenderer()
        {
            _visual = new UserControlChartRenderer();
            _visual.Name = "LineChartRenderer1";
            _visual.UltraChartControl.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;

            _visual.UltraChartControl.Axis.X.TickmarkIntervalType = AxisIntervalType.Days;
            _visual.UltraChartControl.Axis.X.TickmarkInterval = 1;
        }

        #region IVisual Members

        public void Render(Panel surface)
        {
            // The key is the control's Name, which must match the name set in the constructor so
            // that repeated Render calls on the same panel add the control only once.
            if (!surface.Controls.ContainsKey("LineChartRenderer1"))
            {
                surface.Controls.Add(_visual);
                _visual.Dock = DockStyle.Fill;
            }
        }

        public void RefreshData(DataSet ds, object parameters)
        {
            _visual.RefreshData(ds, parameters);
        }
        #endregion
    }
}
