using System;
using System.Windows.Forms;

namespace ProjectControls
{
    /// <summary>
    /// A tab page holding one report surface. Its Close button raises the surface's BeforeClose
    /// and then CloseTab, with this page as sender; the owner removes the page.
    /// </summary>
    public class ReportRenderTabPage : TabPage
    {
        private ReportSurfaceControl _surface;

        public event EventHandler CloseTab;

        public ReportRenderTabPage()
        {
            _surface = new ReportSurfaceControl();
            _surface.Dock = DockStyle.Fill;
            _surface.ButtonClose.Click += new EventHandler(ButtonClose_Click);
            this.UseVisualStyleBackColor = true;
            this.Controls.Add(_surface);
        }

        public ReportSurfaceControl ReportSurfaceControl
        {
            get { return _surface; }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            _surface.OnBeforeClose();
            if (null != CloseTab) CloseTab(this, EventArgs.Empty);
        }
    }
}
