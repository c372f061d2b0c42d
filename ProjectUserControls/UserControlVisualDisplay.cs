using System;
using System.ComponentModel;

using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using ProjectLib;
using SelroVik;
using TSGlobalize;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace ProjectUserControls
{
    /// <summary>
    /// Four panes in a 2×2 grid showing visuals for one summary definition. The visual chosen in
    /// each pane is kept in the definition as Index1 to Index4.
    /// </summary>
    public class UserControlVisualDisplay : UserControl
    {
        private Guid _id;
        private ProjectSettings.ProjectSummaryDefinition _definition;
        private ISubscriber _subscriber = null;
        private EditModeType _mode;

        private Dictionary<string, Type> _plugins;
        private Dictionary<string, Type> _renderers;
        private List<ITaskExporter> _exporters;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            userControlVisualPane1 = new ProjectUserControls.UserControlVisualPane();
            userControlVisualPane2 =  new ProjectUserControls.UserControlVisualPane();
            userControlVisualPane3 =  new ProjectUserControls.UserControlVisualPane();
            userControlVisualPane4 = new ProjectUserControls.UserControlVisualPane();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(userControlVisualPane1, 0, 0);
            tableLayoutPanel1.Controls.Add(userControlVisualPane2, 1, 0);
            tableLayoutPanel1.Controls.Add(userControlVisualPane3, 0, 1);
            tableLayoutPanel1.Controls.Add(userControlVisualPane4, 1, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(922, 637);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // userControlVisualPane1
            // 
            this.userControlVisualPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVisualPane1.Location = new System.Drawing.Point(3, 3);
            this.userControlVisualPane1.Name = "userControlVisualPane1";
            this.userControlVisualPane1.Overview = true;
            this.userControlVisualPane1.Size = new System.Drawing.Size(455, 312);
            this.userControlVisualPane1.TabIndex = 0;
            this.userControlVisualPane1.VisualType = ProjectLib.VisualType.Chart;
            // 
            // userControlVisualPane2
            // 
            this.userControlVisualPane2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVisualPane2.Location = new System.Drawing.Point(464, 3);
            this.userControlVisualPane2.Name = "userControlVisualPane2";
            this.userControlVisualPane2.Overview = true;
            this.userControlVisualPane2.Size = new System.Drawing.Size(455, 312);
            this.userControlVisualPane2.TabIndex = 1;
            this.userControlVisualPane2.VisualType = ProjectLib.VisualType.Chart;
            // 
            // userControlVisualPane3
            // 
            this.userControlVisualPane3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVisualPane3.Location = new System.Drawing.Point(3, 321);
            this.userControlVisualPane3.Name = "userControlVisualPane3";
            this.userControlVisualPane3.Overview = true;
            this.userControlVisualPane3.Size = new System.Drawing.Size(455, 313);
            this.userControlVisualPane3.TabIndex = 2;
            this.userControlVisualPane3.VisualType = ProjectLib.VisualType.Chart;
            // 
            // userControlVisualPane4
            // 
            this.userControlVisualPane4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVisualPane4.Location = new System.Drawing.Point(464, 321);
            this.userControlVisualPane4.Name = "userControlVisualPane4";
            this.userControlVisualPane4.Overview = true;
            this.userControlVisualPane4.Size = new System.Drawing.Size(455, 313);
            this.userControlVisualPane4.TabIndex = 3;
            this.userControlVisualPane4.VisualType = ProjectLib.VisualType.Chart;
            // 
            // UserControlVisualDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "UserControlVisualDisplay";
            this.Size = new System.Drawing.Size(922, 637);
            tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControlVisualPane userControlVisualPane1;
        private UserControlVisualPane userControlVisualPane2;
        private UserControlVisualPane userControlVisualPane3;
        private UserControlVisualPane userControlVisualPane4;

        public List<ITaskExporter> Exporters
        {
            get { return _exporters; }
            set { _exporters = value; }
        }

        public Dictionary<string, Type>Renderers
        {
            get { return _renderers; }
            set { _renderers = value; }
        }

        public Dictionary<string, Type> Plugins
        {
            get { return _plugins; }
            set { _plugins = value; }
        }

        public ISubscriber Subscriber
        {
            get { return _subscriber; }
            set { _subscriber = value; }
        }

        public ProjectSettings.ProjectSummaryDefinition Definition
        {
            get { return _definition; }
            set { _definition = value; }
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool Overview
        {
            get { return _overview; }
            set { _overview = value; }
        }

        /// <summary>
        /// Matches the designer's pane setting, so panes loaded unchanged keep overview mode.
        /// </summary>
        private bool _overview = true;

        public ProjectLib.EditModeType Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public ProjectLib.VisualType VisualType
        {
            get { return _visualType; }
            set { _visualType = value; }
        }


        /// <summary>
        /// Matches the VisualType the designer gives each pane.
        /// </summary>
        private ProjectLib.VisualType _visualType = ProjectLib.VisualType.Chart;

        public UserControlVisualDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires Definition to be set. Copies each pane's selected visual id into the matching
        /// index, the same mapping LoadVisual reads.
        /// </summary>
        public void SaveIndexes()
        {
            _definition.Index1 = Index1;
            _definition.Index2 = Index2;
            _definition.Index3 = Index3;
            _definition.Index4 = Index4;

        }

        public string Index1
        {
            get
            {
                return userControlVisualPane1.SelectedVisualId;
            }
        }

        public string Index2
        {
            get
            {
                return userControlVisualPane2.SelectedVisualId;
            }
        }

        public string Index3
        {
            get
            {
                return userControlVisualPane3.SelectedVisualId;
            }
        }

        public string Index4
        {
            get
            {
                return userControlVisualPane4.SelectedVisualId;
            }
        }

        /// <summary>
        /// Overview, VisualType, Subscriber, Exporters, Plugins and Renderers are only stored until
        /// this call. It hands them to all four panes, and Definition must be set.
        /// </summary>
        public void LoadVisual()
        {
            userControlVisualPane1.Overview = _overview;
            userControlVisualPane2.Overview = _overview;
            userControlVisualPane3.Overview = _overview;
            userControlVisualPane4.Overview = _overview;

            userControlVisualPane1.VisualType = _visualType;
            userControlVisualPane2.VisualType = _visualType;
            userControlVisualPane3.VisualType = _visualType;
            userControlVisualPane4.VisualType = _visualType;

            userControlVisualPane1.Subscriber = _subscriber;
            userControlVisualPane2.Subscriber = _subscriber;
            userControlVisualPane3.Subscriber = _subscriber;
            userControlVisualPane4.Subscriber = _subscriber;

            userControlVisualPane1.Exporters = _exporters;
            userControlVisualPane1.Plugins = _plugins;
            userControlVisualPane1.Renderers = _renderers;

            userControlVisualPane2.Exporters = _exporters;
            userControlVisualPane2.Plugins = _plugins;
            userControlVisualPane2.Renderers = _renderers;

            userControlVisualPane3.Exporters = _exporters;
            userControlVisualPane3.Plugins = _plugins;
            userControlVisualPane3.Renderers = _renderers;

            userControlVisualPane4.Exporters = _exporters;
            userControlVisualPane4.Plugins = _plugins;
            userControlVisualPane4.Renderers = _renderers;

            // Loading comes last so each pane loads with the settings above. Pane n reads Index n,
            // matching SaveIndexes.
            userControlVisualPane1.LoadPane(_definition.Index1);
            userControlVisualPane2.LoadPane(_definition.Index2);
            userControlVisualPane3.LoadPane(_definition.Index3);
            userControlVisualPane4.LoadPane(_definition.Index4);

        }

        /// <summary>
        /// Every pane is refreshed with the same manager.
        /// </summary>
        public void RefreshData(ProjectLib.ProjectManager manager)
        {
            userControlVisualPane1.RefreshData(manager);
            userControlVisualPane2.RefreshData(manager);
            userControlVisualPane3.RefreshData(manager);
            userControlVisualPane4.RefreshData(manager);
        }
    }
}
