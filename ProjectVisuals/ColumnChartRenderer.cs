/*
 * Wraps one chart user control set up as a column chart behind the renderer interface. Render
 * places it in a panel once, filling the panel, and RefreshData hands the data set and parameters
 * straight to the control.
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
    public class ColumnChartRenderer : IVisualRenderer
    {
        private UserControlChartRenderer _visual;

        public ColumnChartRenderer()
        {
            _visual = new UserControlChartRenderer();
            _visual.Name = "ColumnChartRenderer1";
            _visual.UltraChartControl.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
        }

        #region IVisual Members

        public void Render(Panel surface)
        {
            // The lookup uses the control's Name, so it must stay equal to the name set in the
            // constructor, or each Render call would add the control again.
            if (!surface.Controls.ContainsKey("ColumnChartRenderer1"))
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
