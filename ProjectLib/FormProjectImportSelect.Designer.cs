namespace ProjectLib
{
    partial class FormProjectImportSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listBoxProjects = new System.Windows.Forms.ListBox();
            this.checkBoxProjects = new System.Windows.Forms.CheckBox();
            this.checkBoxRoles = new System.Windows.Forms.CheckBox();
            this.checkBoxUsers = new System.Windows.Forms.CheckBox();
            this.checkBoxLabels = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxProjects
            // 
            this.checkBoxProjects.AutoSize = true;
            this.checkBoxProjects.Checked = true;
            this.checkBoxProjects.Location = new System.Drawing.Point(12, 12);
            this.checkBoxProjects.Name = "checkBoxProjects";
            this.checkBoxProjects.Size = new System.Drawing.Size(64, 17);
            this.checkBoxProjects.TabIndex = 0;
            this.checkBoxProjects.Text = "Projects";
            this.checkBoxProjects.UseVisualStyleBackColor = true;
            this.checkBoxProjects.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // listBoxProjects
            // 
            this.listBoxProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxProjects.FormattingEnabled = true;
            this.listBoxProjects.IntegralHeight = false;
            this.listBoxProjects.ItemHeight = 15;
            this.listBoxProjects.Location = new System.Drawing.Point(12, 35);
            this.listBoxProjects.Name = "listBoxProjects";
            this.listBoxProjects.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxProjects.Size = new System.Drawing.Size(219, 184);
            this.listBoxProjects.TabIndex = 1;
            this.listBoxProjects.SelectedValueChanged += new System.EventHandler(this.listBoxProjects_SelectedValueChanged);
            // 
            // checkBoxRoles
            // 
            this.checkBoxRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxRoles.AutoSize = true;
            this.checkBoxRoles.Checked = true;
            this.checkBoxRoles.Location = new System.Drawing.Point(12, 227);
            this.checkBoxRoles.Name = "checkBoxRoles";
            this.checkBoxRoles.Size = new System.Drawing.Size(53, 17);
            this.checkBoxRoles.TabIndex = 2;
            this.checkBoxRoles.Text = "Roles";
            this.checkBoxRoles.UseVisualStyleBackColor = true;
            this.checkBoxRoles.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxUsers
            // 
            this.checkBoxUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUsers.AutoSize = true;
            this.checkBoxUsers.Checked = true;
            this.checkBoxUsers.Location = new System.Drawing.Point(85, 227);
            this.checkBoxUsers.Name = "checkBoxUsers";
            this.checkBoxUsers.Size = new System.Drawing.Size(53, 17);
            this.checkBoxUsers.TabIndex = 3;
            this.checkBoxUsers.Text = "Users";
            this.checkBoxUsers.UseVisualStyleBackColor = true;
            this.checkBoxUsers.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxLabels
            // 
            this.checkBoxLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLabels.AutoSize = true;
            this.checkBoxLabels.Checked = true;
            this.checkBoxLabels.Location = new System.Drawing.Point(158, 227);
            this.checkBoxLabels.Name = "checkBoxLabels";
            this.checkBoxLabels.Size = new System.Drawing.Size(57, 17);
            this.checkBoxLabels.TabIndex = 4;
            this.checkBoxLabels.Text = "Labels";
            this.checkBoxLabels.UseVisualStyleBackColor = true;
            this.checkBoxLabels.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(156, 255);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(75, 255);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormProjectImportSelect
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(243, 290);
            this.Controls.Add(this.checkBoxProjects);
            this.Controls.Add(this.listBoxProjects);
            this.Controls.Add(this.checkBoxRoles);
            this.Controls.Add(this.checkBoxUsers);
            this.Controls.Add(this.checkBoxLabels);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(251, 324);
            this.Name = "FormProjectImportSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select What To Import";
            this.Load += new System.EventHandler(this.FormProjectImportSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ListBox listBoxProjects;
        private System.Windows.Forms.CheckBox checkBoxProjects;
        private System.Windows.Forms.CheckBox checkBoxRoles;
        private System.Windows.Forms.CheckBox checkBoxUsers;
        private System.Windows.Forms.CheckBox checkBoxLabels;
    }
}
