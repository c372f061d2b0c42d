/*
 * Gives a report a place to draw and a bar of commands: the report fills PanelReportData and
 * StatusStripControl, and the command buttons call back into the report set through Report.
 * Setting Report re-runs setButtons, which shows Refresh and enables Export and Print from the
 * report's flags, so with no report they stay hidden or disabled. The Export CSV and Change
 * buttons stay hidden until something subscribes to ExportCSV or BulkChange. The host wires
 * ButtonClose itself and calls OnBeforeClose before removing the surface, which raises
 * BeforeClose.
 */
using System;
using System.Windows.Forms;
using ProjectLib;
using TSGlobalize;

namespace ProjectControls
{
    /// <summary>
    /// The surface a report draws on: a bar with the report's commands, the data panel the report
    /// fills and a status strip for its totals. A ReportRenderTabPage or ReportRenderForm hosts it
    /// and closes it through ButtonClose.
    /// </summary>
    public class ReportSurfaceControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelCommands;
        private Button buttonRefresh;
        private Button buttonExport;
        private Button buttonPrint;
        private Button buttonExportCSV;
        private Button buttonChange;
        private Button buttonClose;
        private Panel panelReportData;
        private StatusStrip statusStripReport;

        private IProjectReport _report;
        private EditModeType _editMode;

        /// <summary>
        /// Raised by the host just before the surface goes away, so the report can save its state.
        /// </summary>
        public event EventHandler BeforeClose;

        /// <summary>
        /// Backing delegate for ExportCSV; the custom accessors below exist so that subscribing can
        /// reveal the button.
        /// </summary>
        private EventHandler _exportCSV;
        /// <summary>
        /// Raised by the "Export CSV" button, which shows once a report handles it.
        /// </summary>
        public event EventHandler ExportCSV
        {
            // Adding a handler shows the button; removing the last handler leaves it visible.
            add { _exportCSV += value; buttonExportCSV.Visible = true; }
            remove { _exportCSV -= value; }
        }

        private EventHandler _bulkChange;
        /// <summary>
        /// Raised by the "Change..." button (bulk change of the listed items), which shows once a
        /// report handles it.
        /// </summary>
        public event EventHandler BulkChange
        {
            add { _bulkChange += value; buttonChange.Visible = true; }
            remove { _bulkChange -= value; }
        }

        public ReportSurfaceControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since the controls it is handed must exist first.
            Localizer.Instance.TranslateControls(this);
            // No report is set yet, so Refresh starts hidden and Export and Print start disabled.
            setButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelReportData is added before the Top panel and the status strip, so in docking order
        /// it is laid out last and fills only the space they leave. buttonClose gets no Click
        /// handler here; the hosting page or form attaches one.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCommands = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonExportCSV = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelReportData = new System.Windows.Forms.Panel();
            this.statusStripReport = new System.Windows.Forms.StatusStrip();
            this.panelCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCommands
            // 
            this.panelCommands.Controls.Add(this.buttonRefresh);
            this.panelCommands.Controls.Add(this.buttonExport);
            this.panelCommands.Controls.Add(this.buttonPrint);
            this.panelCommands.Controls.Add(this.buttonExportCSV);
            this.panelCommands.Controls.Add(this.buttonChange);
            this.panelCommands.Controls.Add(this.buttonClose);
            this.panelCommands.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommands.Location = new System.Drawing.Point(0, 0);
            this.panelCommands.Name = "panelCommands";
            this.panelCommands.Size = new System.Drawing.Size(600, 30);
            this.panelCommands.TabIndex = 0;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(3, 3);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 0;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(84, 3);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 1;
            this.buttonExport.Text = "Export...";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(165, 3);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.Text = "Print...";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExportCSV
            // 
            this.buttonExportCSV.Location = new System.Drawing.Point(246, 3);
            this.buttonExportCSV.Name = "buttonExportCSV";
            this.buttonExportCSV.Size = new System.Drawing.Size(75, 23);
            this.buttonExportCSV.TabIndex = 4;
            this.buttonExportCSV.Text = "Export CSV";
            this.buttonExportCSV.UseVisualStyleBackColor = true;
            this.buttonExportCSV.Visible = false;
            this.buttonExportCSV.Click += new System.EventHandler(this.buttonExportCSV_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(327, 3);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 5;
            this.buttonChange.Text = "Change...";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Visible = false;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(522, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // panelReportData
            // 
            this.panelReportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReportData.Location = new System.Drawing.Point(0, 30);
            this.panelReportData.Name = "panelReportData";
            this.panelReportData.Size = new System.Drawing.Size(600, 348);
            this.panelReportData.TabIndex = 1;
            // 
            // statusStripReport
            // 
            this.statusStripReport.Location = new System.Drawing.Point(0, 378);
            this.statusStripReport.Name = "statusStripReport";
            this.statusStripReport.Size = new System.Drawing.Size(600, 22);
            this.statusStripReport.TabIndex = 2;
            // 
            // ReportSurfaceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelReportData);
            this.Controls.Add(this.panelCommands);
            this.Controls.Add(this.statusStripReport);
            this.Name = "ReportSurfaceControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.panelCommands.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The panel the report puts its output in.
        /// </summary>
        public Panel PanelReportData
        {
            get { return panelReportData; }
        }

        public StatusStrip StatusStripControl
        {
            get { return statusStripReport; }
        }

        public Button ButtonClose
        {
            get { return buttonClose; }
        }

        /// <summary>
        /// The report drawn on this surface; its flags decide which commands are offered.
        /// </summary>
        public IProjectReport Report
        {
            get { return _report; }
            set
            {
                _report = value;
                setButtons();
            }
        }

        public EditModeType EditMode
        {
            get { return _editMode; }
            set { _editMode = value; }
        }

        /// <summary>
        /// Runs the report again on its last data; only reports that say they need it are asked.
        /// </summary>
        public void RefreshReport()
        {
            // Checked again here because the method is public and callers need not go through the
            // button, whose visibility follows the same test.
            if (null != _report && _report.NeedsRefresh)
            {
                _report.Refresh();
            }
        }

        /// <summary>
        /// Called by the host before it removes the surface.
        /// </summary>
        internal void OnBeforeClose()
        {
            if (null != BeforeClose) BeforeClose(this, EventArgs.Empty);
        }

        private void setButtons()
        {
            buttonRefresh.Visible = (null != _report && _report.NeedsRefresh);
            buttonExport.Enabled = (null != _report && _report.ExportEnabled);
            buttonPrint.Enabled = (null != _report && _report.PrintEnabled);
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshReport();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Export and Print both hand the report the shared ProjectManager.Instance.
            if (null != _report) _report.Export(ProjectManager.Instance);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (null != _report) _report.Print(ProjectManager.Instance);
        }

        private void buttonExportCSV_Click(object sender, EventArgs e)
        {
            if (null != _exportCSV) _exportCSV(this, EventArgs.Empty);
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (null != _bulkChange) _bulkChange(this, EventArgs.Empty);
        }
    }
}
