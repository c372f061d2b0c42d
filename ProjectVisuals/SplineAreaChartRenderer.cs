using System.Windows.Forms;
using ProjectLib;

namespace ProjectVisuals
{
    /// <summary>
    /// Spline area renderer. UserControlChartRenderer draws a spline area chart unless its type is
    /// changed, so the control itself is the renderer.
    /// </summary>
    public class SplineAreaChartRenderer : UserControlChartRenderer, IVisualRenderer
    {
        public void Render(Panel surface)
        {
            if (!surface.Controls.Contains(this))
            {
                surface.Controls.Add(this);
                Dock = DockStyle.Fill;
            }
        }
    }
}
