using System;
using System.Windows.Forms;

namespace ProjectControls
{
    /// <summary>
    /// A window holding one report surface. However the window is closed, the surface's
    /// BeforeClose is raised and then CloseWindow, with this form as sender.
    /// </summary>
    public class ReportRenderForm : Form
    {
        private ReportSurfaceControl _surface;

        public event EventHandler CloseWindow;

        public ReportRenderForm()
        {
            _surface = new ReportSurfaceControl();
            _surface.Dock = DockStyle.Fill;
            _surface.ButtonClose.Click += new EventHandler(ButtonClose_Click);
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = true;
            this.Controls.Add(_surface);
            this.FormClosed += new FormClosedEventHandler(ReportRenderForm_FormClosed);
        }

        public ReportSurfaceControl ReportSurfaceControl
        {
            get { return _surface; }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ReportRenderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _surface.OnBeforeClose();
            if (null != CloseWindow) CloseWindow(this, EventArgs.Empty);
        }
    }
}
