namespace ProjectSources
{
    partial class FormRemoteProjectSourceConfigure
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.labelPollTime = new System.Windows.Forms.Label();
            this.numericUpDownPollTime = new System.Windows.Forms.NumericUpDown();
            this.labelTimeOut = new System.Windows.Forms.Label();
            this.numericUpDownTimeOut = new System.Windows.Forms.NumericUpDown();
            this.labelRetryCount = new System.Windows.Forms.Label();
            this.numericUpDownRetryCount = new System.Windows.Forms.NumericUpDown();
            this.labelSecurityKey = new System.Windows.Forms.Label();
            this.textBoxSecurityKey = new System.Windows.Forms.TextBox();
            this.checkBoxUseCompression = new System.Windows.Forms.CheckBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryCount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 18);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(120, 15);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(220, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 44);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "Address:";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(120, 41);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(220, 20);
            this.textBoxAddress.TabIndex = 3;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 70);
            this.labelPort.Name = "labelPort";
            this.labelPort.TabIndex = 4;
            this.labelPort.Text = "Port:";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(120, 67);
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPort.TabIndex = 5;
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(12, 96);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.TabIndex = 6;
            this.labelProtocol.Text = "Protocol:";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.Location = new System.Drawing.Point(120, 93);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(220, 20);
            this.comboBoxProtocol.TabIndex = 7;
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.Items.AddRange(new object[] {
            "tcp",
            "http",
            "https"});
            // 
            // labelPollTime
            // 
            this.labelPollTime.AutoSize = true;
            this.labelPollTime.Location = new System.Drawing.Point(12, 122);
            this.labelPollTime.Name = "labelPollTime";
            this.labelPollTime.TabIndex = 8;
            this.labelPollTime.Text = "Poll Time (ms):";
            // 
            // numericUpDownPollTime
            // 
            this.numericUpDownPollTime.Location = new System.Drawing.Point(120, 119);
            this.numericUpDownPollTime.Name = "numericUpDownPollTime";
            this.numericUpDownPollTime.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPollTime.TabIndex = 9;
            this.numericUpDownPollTime.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            // 
            // labelTimeOut
            // 
            this.labelTimeOut.AutoSize = true;
            this.labelTimeOut.Location = new System.Drawing.Point(12, 148);
            this.labelTimeOut.Name = "labelTimeOut";
            this.labelTimeOut.TabIndex = 10;
            this.labelTimeOut.Text = "Time Out (ms):";
            // 
            // numericUpDownTimeOut
            // 
            this.numericUpDownTimeOut.Location = new System.Drawing.Point(120, 145);
            this.numericUpDownTimeOut.Name = "numericUpDownTimeOut";
            this.numericUpDownTimeOut.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownTimeOut.TabIndex = 11;
            this.numericUpDownTimeOut.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            // 
            // labelRetryCount
            // 
            this.labelRetryCount.AutoSize = true;
            this.labelRetryCount.Location = new System.Drawing.Point(12, 174);
            this.labelRetryCount.Name = "labelRetryCount";
            this.labelRetryCount.TabIndex = 12;
            this.labelRetryCount.Text = "Retry Count:";
            // 
            // numericUpDownRetryCount
            // 
            this.numericUpDownRetryCount.Location = new System.Drawing.Point(120, 171);
            this.numericUpDownRetryCount.Name = "numericUpDownRetryCount";
            this.numericUpDownRetryCount.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownRetryCount.TabIndex = 13;
            this.numericUpDownRetryCount.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            // 
            // labelSecurityKey
            // 
            this.labelSecurityKey.AutoSize = true;
            this.labelSecurityKey.Location = new System.Drawing.Point(12, 200);
            this.labelSecurityKey.Name = "labelSecurityKey";
            this.labelSecurityKey.TabIndex = 14;
            this.labelSecurityKey.Text = "Security Key:";
            // 
            // textBoxSecurityKey
            // 
            this.textBoxSecurityKey.Location = new System.Drawing.Point(120, 197);
            this.textBoxSecurityKey.Name = "textBoxSecurityKey";
            this.textBoxSecurityKey.Size = new System.Drawing.Size(220, 20);
            this.textBoxSecurityKey.TabIndex = 15;
            // 
            // checkBoxUseCompression
            // 
            this.checkBoxUseCompression.AutoSize = true;
            this.checkBoxUseCompression.Location = new System.Drawing.Point(120, 223);
            this.checkBoxUseCompression.Name = "checkBoxUseCompression";
            this.checkBoxUseCompression.TabIndex = 16;
            this.checkBoxUseCompression.Text = "Use Compression";
            this.checkBoxUseCompression.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(120, 246);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.TabIndex = 17;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(184, 279);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 279);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormRemoteProjectSourceConfigure
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 314);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.labelProtocol);
            this.Controls.Add(this.comboBoxProtocol);
            this.Controls.Add(this.labelPollTime);
            this.Controls.Add(this.numericUpDownPollTime);
            this.Controls.Add(this.labelTimeOut);
            this.Controls.Add(this.numericUpDownTimeOut);
            this.Controls.Add(this.labelRetryCount);
            this.Controls.Add(this.numericUpDownRetryCount);
            this.Controls.Add(this.labelSecurityKey);
            this.Controls.Add(this.textBoxSecurityKey);
            this.Controls.Add(this.checkBoxUseCompression);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRemoteProjectSourceConfigure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote Project Source";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox comboBoxProtocol;
        private System.Windows.Forms.Label labelPollTime;
        private System.Windows.Forms.NumericUpDown numericUpDownPollTime;
        private System.Windows.Forms.Label labelTimeOut;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeOut;
        private System.Windows.Forms.Label labelRetryCount;
        private System.Windows.Forms.NumericUpDown numericUpDownRetryCount;
        private System.Windows.Forms.Label labelSecurityKey;
        private System.Windows.Forms.TextBox textBoxSecurityKey;
        private System.Windows.Forms.CheckBox checkBoxUseCompression;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
