/*
 * Wraps a pie chart user control behind IVisualRenderer: the constructor creates and names one
 * control instance, Render places it on a panel once, and RefreshData hands data straight to it.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using System.Drawing;
using ProjectLib;
using System.Data;

namespace ProjectVisuals
{
    public class PieChartRenderer : IVisualRenderer
    {
        private UserControlPieChartRenderer _visual;

        public PieChartRenderer()
        {
            _visual = new UserControlPieChartRenderer();
            _visual.Name = "UserControlPieChartRenderer1";
           
        }

        public void Render(Panel surface)
        {            
            // The control is found by the name set in the constructor, so both strings must match
            // or the check fails.
            if (!surface.Controls.ContainsKey("UserControlPieChartRenderer1"))
            {
                surface.Controls.Add(_visual);

                //Set Size
                _visual.Dock = DockStyle.Fill;
            }
        }
        public void RefreshData(DataSet ds, object parameters)
        {
            _visual.RefreshData(ds, parameters);
        }

    }
}
