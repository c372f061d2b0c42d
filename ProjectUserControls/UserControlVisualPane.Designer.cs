namespace ProjectUserControls
{
  partial class UserControlVisualPane
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      foreach (var item in this.comboBoxSelection.Items)
      {
        ProjectLib.IProjectVisual v = item as ProjectLib.IProjectVisual;
        v.Clean();
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.panelSelection = new System.Windows.Forms.Panel();
      this.comboBoxSelection = new System.Windows.Forms.ComboBox();
      this.panelVisualData = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelSelection.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelSelection
      // 
      this.panelSelection.Controls.Add(this.comboBoxSelection);
      this.panelSelection.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSelection.Location = new System.Drawing.Point(0, 0);
      this.panelSelection.Name = "panelSelection";
      this.panelSelection.Size = new System.Drawing.Size(460, 34);
      this.panelSelection.TabIndex = 0;
      // 
      // comboBoxSelection
      // 
      this.comboBoxSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSelection.FormattingEnabled = true;
      this.comboBoxSelection.Location = new System.Drawing.Point(3, 7);
      this.comboBoxSelection.Name = "comboBoxSelection";
      this.comboBoxSelection.Size = new System.Drawing.Size(454, 21);
      this.comboBoxSelection.TabIndex = 2;
      this.comboBoxSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelection_SelectedIndexChanged);
      // 
      // panelVisualData
      // 
      this.panelVisualData.BackColor = System.Drawing.Color.Transparent;
      this.panelVisualData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelVisualData.Location = new System.Drawing.Point(0, 34);
      this.panelVisualData.Name = "panelVisualData";
      this.panelVisualData.Size = new System.Drawing.Size(460, 349);
      this.panelVisualData.TabIndex = 1;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panelVisualData);
      this.panel1.Controls.Add(this.panelSelection);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(460, 383);
      this.panel1.TabIndex = 0;
      // 
      // UserControlVisualPane
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.DoubleBuffered = true;
      this.Name = "UserControlVisualPane";
      this.Size = new System.Drawing.Size(460, 383);
      this.panelSelection.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panelSelection;
    private System.Windows.Forms.Panel panelVisualData;
    private System.Windows.Forms.ComboBox comboBoxSelection;
    private System.Windows.Forms.Panel panel1;
  }
}
