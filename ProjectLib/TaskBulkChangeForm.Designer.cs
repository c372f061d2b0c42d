namespace ProjectLib
{
    partial class TaskBulkChangeForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskBulkChangeForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxChangeDueDate = new System.Windows.Forms.CheckBox();
            this.dateTimePickerDueDate = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownRating = new System.Windows.Forms.NumericUpDown();
            this.checkBoxChangeRating = new System.Windows.Forms.CheckBox();
            this.checkBoxChangeCompleted = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxChangeLabels = new System.Windows.Forms.CheckBox();
            this.comboBoxOwner = new System.Windows.Forms.ComboBox();
            this.checkBoxChangeOwner = new System.Windows.Forms.CheckBox();
            this.comboBoxMilestone = new System.Windows.Forms.ComboBox();
            this.checkBoxChangeMilestone = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProperties = new System.Windows.Forms.TabPage();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.checkBoxChangeKey = new System.Windows.Forms.CheckBox();
            this.comboBoxCompleted = new System.Windows.Forms.ComboBox();
            this.tabPageTags = new System.Windows.Forms.TabPage();
            this.listBoxLabels = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            this.tabPageTags.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(484, 14);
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
            this.buttonOK.Location = new System.Drawing.Point(403, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // checkBoxChangeDueDate
            // 
            this.checkBoxChangeDueDate.AutoSize = true;
            this.checkBoxChangeDueDate.Location = new System.Drawing.Point(12, 16);
            this.checkBoxChangeDueDate.Name = "checkBoxChangeDueDate";
            this.checkBoxChangeDueDate.Size = new System.Drawing.Size(112, 17);
            this.checkBoxChangeDueDate.TabIndex = 7;
            this.checkBoxChangeDueDate.Text = "Change Due Date";
            this.checkBoxChangeDueDate.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerDueDate
            // 
            this.dateTimePickerDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDueDate.Location = new System.Drawing.Point(12, 39);
            this.dateTimePickerDueDate.Name = "dateTimePickerDueDate";
            this.dateTimePickerDueDate.Size = new System.Drawing.Size(129, 20);
            this.dateTimePickerDueDate.TabIndex = 8;
            this.dateTimePickerDueDate.ValueChanged += new System.EventHandler(this.dateTimePickerDueDate_ValueChanged);
            // 
            // numericUpDownRating
            // 
            this.numericUpDownRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownRating.Location = new System.Drawing.Point(12, 93);
            this.numericUpDownRating.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownRating.Name = "numericUpDownRating";
            this.numericUpDownRating.Size = new System.Drawing.Size(129, 20);
            this.numericUpDownRating.TabIndex = 8;
            this.numericUpDownRating.ValueChanged += new System.EventHandler(this.numericUpDownRating_ValueChanged);
            // 
            // checkBoxChangeRating
            // 
            this.checkBoxChangeRating.AutoSize = true;
            this.checkBoxChangeRating.Location = new System.Drawing.Point(12, 70);
            this.checkBoxChangeRating.Name = "checkBoxChangeRating";
            this.checkBoxChangeRating.Size = new System.Drawing.Size(97, 17);
            this.checkBoxChangeRating.TabIndex = 7;
            this.checkBoxChangeRating.Text = "Change Rating";
            this.checkBoxChangeRating.UseVisualStyleBackColor = true;
            // 
            // checkBoxChangeCompleted
            // 
            this.checkBoxChangeCompleted.AutoSize = true;
            this.checkBoxChangeCompleted.Location = new System.Drawing.Point(12, 124);
            this.checkBoxChangeCompleted.Name = "checkBoxChangeCompleted";
            this.checkBoxChangeCompleted.Size = new System.Drawing.Size(116, 17);
            this.checkBoxChangeCompleted.TabIndex = 7;
            this.checkBoxChangeCompleted.Text = "Change Completed";
            this.checkBoxChangeCompleted.UseVisualStyleBackColor = true;
            // 
            // checkBoxRemoveLabels
            // 
            this.checkBoxRemoveLabels.AutoSize = true;
            this.checkBoxRemoveLabels.Location = new System.Drawing.Point(11, 44);
            this.checkBoxRemoveLabels.Name = "checkBoxRemoveLabels";
            this.checkBoxRemoveLabels.Size = new System.Drawing.Size(156, 17);
            this.checkBoxRemoveLabels.TabIndex = 13;
            this.checkBoxRemoveLabels.Text = "Remove the Selected Tags";
            this.checkBoxRemoveLabels.UseVisualStyleBackColor = true;
            this.checkBoxRemoveLabels.CheckedChanged += new System.EventHandler(this.checkBoxRemoveLabels_CheckedChanged);
            // 
            // checkBoxChangeLabels
            // 
            this.checkBoxChangeLabels.AutoSize = true;
            this.checkBoxChangeLabels.Location = new System.Drawing.Point(11, 17);
            this.checkBoxChangeLabels.Name = "checkBoxChangeLabels";
            this.checkBoxChangeLabels.Size = new System.Drawing.Size(90, 17);
            this.checkBoxChangeLabels.TabIndex = 7;
            this.checkBoxChangeLabels.Text = "Change Tags";
            this.checkBoxChangeLabels.UseVisualStyleBackColor = true;
            // 
            // comboBoxOwner
            // 
            this.comboBoxOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOwner.FormattingEnabled = true;
            this.comboBoxOwner.Location = new System.Drawing.Point(12, 213);
            this.comboBoxOwner.Name = "comboBoxOwner";
            this.comboBoxOwner.Size = new System.Drawing.Size(242, 21);
            this.comboBoxOwner.TabIndex = 8;
            this.comboBoxOwner.SelectedIndexChanged += new System.EventHandler(this.comboBoxOwner_SelectedIndexChanged);
            // 
            // checkBoxChangeOwner
            // 
            this.checkBoxChangeOwner.AutoSize = true;
            this.checkBoxChangeOwner.Location = new System.Drawing.Point(12, 190);
            this.checkBoxChangeOwner.Name = "checkBoxChangeOwner";
            this.checkBoxChangeOwner.Size = new System.Drawing.Size(125, 17);
            this.checkBoxChangeOwner.TabIndex = 7;
            this.checkBoxChangeOwner.Text = "Change Assigned To";
            this.checkBoxChangeOwner.UseVisualStyleBackColor = true;
            // 
            // comboBoxMilestone
            // 
            this.comboBoxMilestone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMilestone.FormattingEnabled = true;
            this.comboBoxMilestone.Location = new System.Drawing.Point(12, 267);
            this.comboBoxMilestone.Name = "comboBoxMilestone";
            this.comboBoxMilestone.Size = new System.Drawing.Size(242, 21);
            this.comboBoxMilestone.TabIndex = 9;
            this.comboBoxMilestone.SelectedIndexChanged += new System.EventHandler(this.comboBoxMilestone_SelectedIndexChanged);
            // 
            // checkBoxChangeMilestone
            // 
            this.checkBoxChangeMilestone.AutoSize = true;
            this.checkBoxChangeMilestone.Location = new System.Drawing.Point(12, 244);
            this.checkBoxChangeMilestone.Name = "checkBoxChangeMilestone";
            this.checkBoxChangeMilestone.Size = new System.Drawing.Size(111, 17);
            this.checkBoxChangeMilestone.TabIndex = 7;
            this.checkBoxChangeMilestone.Text = "Change Milestone";
            this.checkBoxChangeMilestone.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProperties);
            this.tabControl1.Controls.Add(this.tabPageTags);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(567, 430);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.Controls.Add(this.textBoxKey);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeKey);
            this.tabPageProperties.Controls.Add(this.comboBoxCompleted);
            this.tabPageProperties.Controls.Add(this.dateTimePickerDueDate);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeDueDate);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeRating);
            this.tabPageProperties.Controls.Add(this.numericUpDownRating);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeCompleted);
            this.tabPageProperties.Controls.Add(this.comboBoxOwner);
            this.tabPageProperties.Controls.Add(this.comboBoxMilestone);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeOwner);
            this.tabPageProperties.Controls.Add(this.checkBoxChangeMilestone);
            this.tabPageProperties.Location = new System.Drawing.Point(4, 22);
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProperties.Size = new System.Drawing.Size(559, 404);
            this.tabPageProperties.TabIndex = 0;
            this.tabPageProperties.Text = "Properties";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(12, 322);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(242, 20);
            this.textBoxKey.TabIndex = 12;
            this.textBoxKey.TextChanged += new System.EventHandler(this.textBoxKey_TextChanged);
            // 
            // checkBoxChangeKey
            // 
            this.checkBoxChangeKey.AutoSize = true;
            this.checkBoxChangeKey.Location = new System.Drawing.Point(12, 299);
            this.checkBoxChangeKey.Name = "checkBoxChangeKey";
            this.checkBoxChangeKey.Size = new System.Drawing.Size(84, 17);
            this.checkBoxChangeKey.TabIndex = 11;
            this.checkBoxChangeKey.Text = "Change Key";
            this.checkBoxChangeKey.UseVisualStyleBackColor = true;
            // 
            // comboBoxCompleted
            // 
            this.comboBoxCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompleted.FormattingEnabled = true;
            this.comboBoxCompleted.Items.AddRange(new object[] {
            "Still to Do",
            "Completed"});
            this.comboBoxCompleted.Location = new System.Drawing.Point(12, 147);
            this.comboBoxCompleted.Name = "comboBoxCompleted";
            this.comboBoxCompleted.Size = new System.Drawing.Size(129, 21);
            this.comboBoxCompleted.TabIndex = 10;
            this.comboBoxCompleted.SelectedIndexChanged += new System.EventHandler(this.comboBoxCompleted_SelectedIndexChanged);
            // 
            // tabPageTags
            // 
            this.tabPageTags.Controls.Add(this.checkBoxRemoveLabels);
            this.tabPageTags.Controls.Add(this.listBoxLabels);
            this.tabPageTags.Controls.Add(this.checkBoxChangeLabels);
            this.tabPageTags.Location = new System.Drawing.Point(4, 22);
            this.tabPageTags.Name = "tabPageTags";
            this.tabPageTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTags.Size = new System.Drawing.Size(559, 404);
            this.tabPageTags.TabIndex = 1;
            this.tabPageTags.Text = "Tags";
            this.tabPageTags.UseVisualStyleBackColor = true;
            // 
            // listBoxLabels
            // 
            this.listBoxLabels.FormattingEnabled = true;
            this.listBoxLabels.IntegralHeight = false;
            this.listBoxLabels.Location = new System.Drawing.Point(11, 67);
            this.listBoxLabels.Name = "listBoxLabels";
            this.listBoxLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxLabels.Size = new System.Drawing.Size(533, 320);
            this.listBoxLabels.TabIndex = 11;
            this.listBoxLabels.SelectedIndexChanged += new System.EventHandler(this.listBoxLabels_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 430);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 51);
            this.panel1.TabIndex = 15;
            // 
            // TaskBulkChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 481);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskBulkChangeForm";
            this.ShowInTaskbar = false;
            this.Text = "Change Tasks";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaskBulkChangeForm_FormClosed);
            this.Load += new System.EventHandler(this.TaskBulkChangeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.tabPageProperties.PerformLayout();
            this.tabPageTags.ResumeLayout(false);
            this.tabPageTags.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxChangeDueDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueDate;
        private System.Windows.Forms.CheckBox checkBoxChangeRating;
        private System.Windows.Forms.CheckBox checkBoxChangeCompleted;
        private System.Windows.Forms.CheckBox checkBoxChangeLabels;
        private System.Windows.Forms.CheckBox checkBoxChangeOwner;
        private System.Windows.Forms.CheckBox checkBoxChangeMilestone;
        private System.Windows.Forms.ComboBox comboBoxOwner;
        private System.Windows.Forms.ComboBox comboBoxMilestone;
        private System.Windows.Forms.NumericUpDown numericUpDownRating;
        private System.Windows.Forms.CheckBox checkBoxRemoveLabels;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageProperties;
        private System.Windows.Forms.TabPage tabPageTags;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxCompleted;
        private System.Windows.Forms.ListBox listBoxLabels;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.CheckBox checkBoxChangeKey;
    }
}
