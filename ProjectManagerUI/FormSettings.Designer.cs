namespace ProjectManagerUI
{
    partial class FormSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBiDirectional = new System.Windows.Forms.CheckBox();
            this.checkBoxLogging = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxExportDefaultFolder = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxImportDefaultFolder = new System.Windows.Forms.TextBox();
            this.buttonDefaultFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDefaultFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDefaultPage = new System.Windows.Forms.ComboBox();
            this.checkBoxReportsInWindow = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.tabPageAuto = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericSaveMinutes = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableSave = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.DaysBetweenChecks = new System.Windows.Forms.NumericUpDown();
            this.EnableVersionCheck = new System.Windows.Forms.CheckBox();
            this.tabPageRating = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelLow = new System.Windows.Forms.Label();
            this.labelHigh = new System.Windows.Forms.Label();
            this.numericLowest = new System.Windows.Forms.NumericUpDown();
            this.numericHighest = new System.Windows.Forms.NumericUpDown();
            this.labelColorLowest = new System.Windows.Forms.Label();
            this.labelColorLow = new System.Windows.Forms.Label();
            this.labelColorHighest = new System.Windows.Forms.Label();
            this.labelColorHigh = new System.Windows.Forms.Label();
            this.labelColorBaseline = new System.Windows.Forms.Label();
            this.tabPageExporterSettings = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonTaskExporterMoreSettings = new System.Windows.Forms.Button();
            this.listBoxTaskExporterSettings = new System.Windows.Forms.ListBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonExecuteExporter = new System.Windows.Forms.Button();
            this.checkBoxExporterLoggedInOnly = new System.Windows.Forms.CheckBox();
            this.listBoxAutoExporterSettings = new System.Windows.Forms.ListBox();
            this.buttonAutoExportMoreSettings = new System.Windows.Forms.Button();
            this.checkBoxExporterEnabled = new System.Windows.Forms.CheckBox();
            this.tabPageSummaryViews = new System.Windows.Forms.TabPage();
            this.buttonEditSummary = new System.Windows.Forms.Button();
            this.buttonDeleteSummary = new System.Windows.Forms.Button();
            this.buttonAddSummary = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.listBoxSummaryViews = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialogRating = new System.Windows.Forms.ColorDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxAssignUser = new System.Windows.Forms.CheckBox();
            this.tabControlSettings.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageAuto.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSaveMinutes)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DaysBetweenChecks)).BeginInit();
            this.tabPageRating.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLowest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHighest)).BeginInit();
            this.tabPageExporterSettings.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageSummaryViews.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(520, 390);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(439, 390);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSettings.Controls.Add(this.tabPageGeneral);
            this.tabControlSettings.Controls.Add(this.tabPageAuto);
            this.tabControlSettings.Controls.Add(this.tabPageRating);
            this.tabControlSettings.Controls.Add(this.tabPageExporterSettings);
            this.tabControlSettings.Controls.Add(this.tabPageSummaryViews);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.MinimumSize = new System.Drawing.Size(574, 321);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(582, 373);
            this.tabControlSettings.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.groupBox5);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(574, 347);
            this.tabPageGeneral.TabIndex = 1;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxAssignUser);
            this.groupBox1.Controls.Add(this.checkBoxBiDirectional);
            this.groupBox1.Controls.Add(this.checkBoxLogging);
            this.groupBox1.Location = new System.Drawing.Point(12, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 107);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other Settings";
            // 
            // checkBoxBiDirectional
            // 
            this.checkBoxBiDirectional.AutoSize = true;
            this.checkBoxBiDirectional.Location = new System.Drawing.Point(12, 31);
            this.checkBoxBiDirectional.Name = "checkBoxBiDirectional";
            this.checkBoxBiDirectional.Size = new System.Drawing.Size(177, 17);
            this.checkBoxBiDirectional.TabIndex = 6;
            this.checkBoxBiDirectional.Text = "Create Bi-Directional Task Links";
            this.toolTip1.SetToolTip(this.checkBoxBiDirectional, resources.GetString("checkBoxBiDirectional.ToolTip"));
            this.checkBoxBiDirectional.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogging
            // 
            this.checkBoxLogging.AutoSize = true;
            this.checkBoxLogging.Location = new System.Drawing.Point(12, 77);
            this.checkBoxLogging.Name = "checkBoxLogging";
            this.checkBoxLogging.Size = new System.Drawing.Size(100, 17);
            this.checkBoxLogging.TabIndex = 0;
            this.checkBoxLogging.Text = "Enable Logging";
            this.toolTip1.SetToolTip(this.checkBoxLogging, "Enables Log Messages for maintenance and trouble-shooting.");
            this.checkBoxLogging.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.textBoxExportDefaultFolder);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.textBoxImportDefaultFolder);
            this.groupBox5.Controls.Add(this.buttonDefaultFolder);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.textBoxDefaultFolder);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.comboBoxDefaultPage);
            this.groupBox5.Controls.Add(this.checkBoxReportsInWindow);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.comboBoxLanguage);
            this.groupBox5.Location = new System.Drawing.Point(12, 17);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(548, 205);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Language and Display";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(508, 172);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 23);
            this.button2.TabIndex = 14;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(9, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Default Folder for Exports";
            // 
            // textBoxExportDefaultFolder
            // 
            this.textBoxExportDefaultFolder.Location = new System.Drawing.Point(12, 174);
            this.textBoxExportDefaultFolder.Name = "textBoxExportDefaultFolder";
            this.textBoxExportDefaultFolder.ReadOnly = true;
            this.textBoxExportDefaultFolder.Size = new System.Drawing.Size(490, 20);
            this.textBoxExportDefaultFolder.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(508, 126);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(9, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Default Folder for Imports";
            // 
            // textBoxImportDefaultFolder
            // 
            this.textBoxImportDefaultFolder.Location = new System.Drawing.Point(12, 128);
            this.textBoxImportDefaultFolder.Name = "textBoxImportDefaultFolder";
            this.textBoxImportDefaultFolder.ReadOnly = true;
            this.textBoxImportDefaultFolder.Size = new System.Drawing.Size(490, 20);
            this.textBoxImportDefaultFolder.TabIndex = 9;
            // 
            // buttonDefaultFolder
            // 
            this.buttonDefaultFolder.Location = new System.Drawing.Point(508, 80);
            this.buttonDefaultFolder.Name = "buttonDefaultFolder";
            this.buttonDefaultFolder.Size = new System.Drawing.Size(34, 23);
            this.buttonDefaultFolder.TabIndex = 8;
            this.buttonDefaultFolder.Text = "...";
            this.buttonDefaultFolder.UseVisualStyleBackColor = true;
            this.buttonDefaultFolder.Click += new System.EventHandler(this.buttonDefaultFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(191, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Default Folder for Opening Project Files";
            // 
            // textBoxDefaultFolder
            // 
            this.textBoxDefaultFolder.Location = new System.Drawing.Point(12, 82);
            this.textBoxDefaultFolder.Name = "textBoxDefaultFolder";
            this.textBoxDefaultFolder.ReadOnly = true;
            this.textBoxDefaultFolder.Size = new System.Drawing.Size(490, 20);
            this.textBoxDefaultFolder.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(190, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Default Page on Startup";
            // 
            // comboBoxDefaultPage
            // 
            this.comboBoxDefaultPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultPage.FormattingEnabled = true;
            this.comboBoxDefaultPage.Items.AddRange(new object[] {
            "Overview",
            "Summary",
            "Milestones"});
            this.comboBoxDefaultPage.Location = new System.Drawing.Point(193, 37);
            this.comboBoxDefaultPage.Name = "comboBoxDefaultPage";
            this.comboBoxDefaultPage.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDefaultPage.TabIndex = 4;
            // 
            // checkBoxReportsInWindow
            // 
            this.checkBoxReportsInWindow.AutoSize = true;
            this.checkBoxReportsInWindow.Location = new System.Drawing.Point(362, 39);
            this.checkBoxReportsInWindow.Name = "checkBoxReportsInWindow";
            this.checkBoxReportsInWindow.Size = new System.Drawing.Size(151, 17);
            this.checkBoxReportsInWindow.TabIndex = 1;
            this.checkBoxReportsInWindow.Text = "Open Reports in Window?";
            this.toolTip1.SetToolTip(this.checkBoxReportsInWindow, resources.GetString("checkBoxReportsInWindow.ToolTip"));
            this.checkBoxReportsInWindow.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(9, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Choose your Language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(12, 37);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(163, 21);
            this.comboBoxLanguage.Sorted = true;
            this.comboBoxLanguage.TabIndex = 0;
            this.toolTip1.SetToolTip(this.comboBoxLanguage, "Choose the language for the application.");
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // tabPageAuto
            // 
            this.tabPageAuto.Controls.Add(this.groupBox4);
            this.tabPageAuto.Controls.Add(this.groupBox6);
            this.tabPageAuto.Location = new System.Drawing.Point(4, 22);
            this.tabPageAuto.Name = "tabPageAuto";
            this.tabPageAuto.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAuto.Size = new System.Drawing.Size(574, 347);
            this.tabPageAuto.TabIndex = 3;
            this.tabPageAuto.Text = "Version Check and Saving";
            this.tabPageAuto.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numericSaveMinutes);
            this.groupBox4.Controls.Add(this.checkBoxEnableSave);
            this.groupBox4.Location = new System.Drawing.Point(6, 119);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(562, 222);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Automatic Saving";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Minutes between Saves";
            // 
            // numericSaveMinutes
            // 
            this.numericSaveMinutes.Location = new System.Drawing.Point(15, 64);
            this.numericSaveMinutes.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numericSaveMinutes.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericSaveMinutes.Name = "numericSaveMinutes";
            this.numericSaveMinutes.Size = new System.Drawing.Size(85, 20);
            this.numericSaveMinutes.TabIndex = 6;
            this.numericSaveMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkBoxEnableSave
            // 
            this.checkBoxEnableSave.AutoSize = true;
            this.checkBoxEnableSave.Location = new System.Drawing.Point(15, 25);
            this.checkBoxEnableSave.Name = "checkBoxEnableSave";
            this.checkBoxEnableSave.Size = new System.Drawing.Size(145, 17);
            this.checkBoxEnableSave.TabIndex = 5;
            this.checkBoxEnableSave.Text = "Enable Automatic Saving";
            this.checkBoxEnableSave.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.DaysBetweenChecks);
            this.groupBox6.Controls.Add(this.EnableVersionCheck);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(562, 107);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Version Check";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Days between Checks";
            // 
            // DaysBetweenChecks
            // 
            this.DaysBetweenChecks.Location = new System.Drawing.Point(15, 66);
            this.DaysBetweenChecks.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.DaysBetweenChecks.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DaysBetweenChecks.Name = "DaysBetweenChecks";
            this.DaysBetweenChecks.Size = new System.Drawing.Size(85, 20);
            this.DaysBetweenChecks.TabIndex = 6;
            this.DaysBetweenChecks.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // EnableVersionCheck
            // 
            this.EnableVersionCheck.AutoSize = true;
            this.EnableVersionCheck.Location = new System.Drawing.Point(15, 27);
            this.EnableVersionCheck.Name = "EnableVersionCheck";
            this.EnableVersionCheck.Size = new System.Drawing.Size(181, 17);
            this.EnableVersionCheck.TabIndex = 5;
            this.EnableVersionCheck.Text = "Enable Automatic Version Check";
            this.EnableVersionCheck.UseVisualStyleBackColor = true;
            // 
            // tabPageRating
            // 
            this.tabPageRating.Controls.Add(this.groupBox3);
            this.tabPageRating.Location = new System.Drawing.Point(4, 22);
            this.tabPageRating.Name = "tabPageRating";
            this.tabPageRating.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRating.Size = new System.Drawing.Size(574, 347);
            this.tabPageRating.TabIndex = 2;
            this.tabPageRating.Text = "Ratings";
            this.tabPageRating.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.buttonReset);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.labelLow);
            this.groupBox3.Controls.Add(this.labelHigh);
            this.groupBox3.Controls.Add(this.numericLowest);
            this.groupBox3.Controls.Add(this.numericHighest);
            this.groupBox3.Controls.Add(this.labelColorLowest);
            this.groupBox3.Controls.Add(this.labelColorLow);
            this.groupBox3.Controls.Add(this.labelColorHighest);
            this.groupBox3.Controls.Add(this.labelColorHigh);
            this.groupBox3.Controls.Add(this.labelColorBaseline);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(562, 335);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Rating Colors";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(72, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 13;
            this.label14.Text = "0";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(201, 128);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 23);
            this.buttonReset.TabIndex = 12;
            this.buttonReset.Text = "Reset Colors";
            this.toolTip1.SetToolTip(this.buttonReset, "This resets the Rating Colors back to their default\r\nvalues.");
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(138, 133);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 11;
            this.label16.Text = "and down.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(138, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "and up.";
            // 
            // labelLow
            // 
            this.labelLow.AutoSize = true;
            this.labelLow.Location = new System.Drawing.Point(69, 105);
            this.labelLow.Name = "labelLow";
            this.labelLow.Size = new System.Drawing.Size(40, 13);
            this.labelLow.TabIndex = 9;
            this.labelLow.Text = "-1 to -1";
            // 
            // labelHigh
            // 
            this.labelHigh.AutoSize = true;
            this.labelHigh.Location = new System.Drawing.Point(69, 50);
            this.labelHigh.Name = "labelHigh";
            this.labelHigh.Size = new System.Drawing.Size(34, 13);
            this.labelHigh.TabIndex = 8;
            this.labelHigh.Text = "1 to 1";
            // 
            // numericLowest
            // 
            this.numericLowest.Location = new System.Drawing.Point(72, 130);
            this.numericLowest.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.numericLowest.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.numericLowest.Name = "numericLowest";
            this.numericLowest.Size = new System.Drawing.Size(60, 20);
            this.numericLowest.TabIndex = 7;
            this.toolTip1.SetToolTip(this.numericLowest, "This value and down is considered Lowest rating.\r\nAny Task that has this value or lower will have the\r\ncolor for Lowest.");
            this.numericLowest.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.numericLowest.ValueChanged += new System.EventHandler(this.numericLowest_ValueChanged);
            // 
            // numericHighest
            // 
            this.numericHighest.Location = new System.Drawing.Point(72, 19);
            this.numericHighest.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericHighest.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericHighest.Name = "numericHighest";
            this.numericHighest.Size = new System.Drawing.Size(60, 20);
            this.numericHighest.TabIndex = 6;
            this.toolTip1.SetToolTip(this.numericHighest, "This value and up is considered Highest rating.\r\nAny Rating equal to this value and higher will have\r\nthe color that is for Highest.");
            this.numericHighest.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericHighest.ValueChanged += new System.EventHandler(this.numericHighest_ValueChanged);
            // 
            // labelColorLowest
            // 
            this.labelColorLowest.BackColor = System.Drawing.Color.SteelBlue;
            this.labelColorLowest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorLowest.Location = new System.Drawing.Point(6, 128);
            this.labelColorLowest.Name = "labelColorLowest";
            this.labelColorLowest.Size = new System.Drawing.Size(60, 23);
            this.labelColorLowest.TabIndex = 5;
            this.labelColorLowest.Text = "Lowest";
            this.labelColorLowest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelColorLowest, "Click to adjust color.");
            this.labelColorLowest.Click += new System.EventHandler(this.labelColorLowest_Click);
            // 
            // labelColorLow
            // 
            this.labelColorLow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelColorLow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorLow.Location = new System.Drawing.Point(6, 100);
            this.labelColorLow.Name = "labelColorLow";
            this.labelColorLow.Size = new System.Drawing.Size(60, 23);
            this.labelColorLow.TabIndex = 4;
            this.labelColorLow.Text = "Low";
            this.labelColorLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelColorLow, "Click to adjust color.");
            this.labelColorLow.Click += new System.EventHandler(this.labelColorLow_Click);
            // 
            // labelColorHighest
            // 
            this.labelColorHighest.BackColor = System.Drawing.Color.OrangeRed;
            this.labelColorHighest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorHighest.Location = new System.Drawing.Point(6, 18);
            this.labelColorHighest.Name = "labelColorHighest";
            this.labelColorHighest.Size = new System.Drawing.Size(60, 23);
            this.labelColorHighest.TabIndex = 3;
            this.labelColorHighest.Text = "Highest";
            this.labelColorHighest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelColorHighest, "Click to adjust color.");
            this.labelColorHighest.Click += new System.EventHandler(this.labelColorHighest_Click);
            // 
            // labelColorHigh
            // 
            this.labelColorHigh.BackColor = System.Drawing.Color.Salmon;
            this.labelColorHigh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorHigh.Location = new System.Drawing.Point(6, 45);
            this.labelColorHigh.Name = "labelColorHigh";
            this.labelColorHigh.Size = new System.Drawing.Size(60, 23);
            this.labelColorHigh.TabIndex = 2;
            this.labelColorHigh.Text = "High";
            this.labelColorHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelColorHigh, "Click to adjust color.");
            this.labelColorHigh.Click += new System.EventHandler(this.labelColorHigh_Click);
            // 
            // labelColorBaseline
            // 
            this.labelColorBaseline.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelColorBaseline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorBaseline.Location = new System.Drawing.Point(6, 72);
            this.labelColorBaseline.Name = "labelColorBaseline";
            this.labelColorBaseline.Size = new System.Drawing.Size(60, 23);
            this.labelColorBaseline.TabIndex = 1;
            this.labelColorBaseline.Text = "Normal";
            this.labelColorBaseline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelColorBaseline, "Click to adjust color.");
            this.labelColorBaseline.Click += new System.EventHandler(this.labelColorBaseline_Click);
            // 
            // tabPageExporterSettings
            // 
            this.tabPageExporterSettings.Controls.Add(this.groupBox8);
            this.tabPageExporterSettings.Controls.Add(this.groupBox7);
            this.tabPageExporterSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageExporterSettings.Name = "tabPageExporterSettings";
            this.tabPageExporterSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExporterSettings.Size = new System.Drawing.Size(574, 347);
            this.tabPageExporterSettings.TabIndex = 4;
            this.tabPageExporterSettings.Text = "Exporter Settings";
            this.tabPageExporterSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonTaskExporterMoreSettings);
            this.groupBox8.Controls.Add(this.listBoxTaskExporterSettings);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(562, 163);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Task Exports";
            // 
            // buttonTaskExporterMoreSettings
            // 
            this.buttonTaskExporterMoreSettings.Location = new System.Drawing.Point(254, 26);
            this.buttonTaskExporterMoreSettings.Name = "buttonTaskExporterMoreSettings";
            this.buttonTaskExporterMoreSettings.Size = new System.Drawing.Size(157, 23);
            this.buttonTaskExporterMoreSettings.TabIndex = 4;
            this.buttonTaskExporterMoreSettings.Text = "More Settings...";
            this.buttonTaskExporterMoreSettings.UseVisualStyleBackColor = true;
            this.buttonTaskExporterMoreSettings.Click += new System.EventHandler(this.buttonTaskExporterMoreSettings_Click);
            // 
            // listBoxTaskExporterSettings
            // 
            this.listBoxTaskExporterSettings.FormattingEnabled = true;
            this.listBoxTaskExporterSettings.Location = new System.Drawing.Point(14, 26);
            this.listBoxTaskExporterSettings.Name = "listBoxTaskExporterSettings";
            this.listBoxTaskExporterSettings.Size = new System.Drawing.Size(234, 121);
            this.listBoxTaskExporterSettings.TabIndex = 1;
            this.listBoxTaskExporterSettings.SelectedIndexChanged += new System.EventHandler(this.listBoxTaskExporterSettings_SelectedIndexChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.buttonExecuteExporter);
            this.groupBox7.Controls.Add(this.checkBoxExporterLoggedInOnly);
            this.groupBox7.Controls.Add(this.listBoxAutoExporterSettings);
            this.groupBox7.Controls.Add(this.buttonAutoExportMoreSettings);
            this.groupBox7.Controls.Add(this.checkBoxExporterEnabled);
            this.groupBox7.Location = new System.Drawing.Point(6, 175);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(562, 166);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Automatic Exports";
            // 
            // buttonExecuteExporter
            // 
            this.buttonExecuteExporter.Location = new System.Drawing.Point(254, 101);
            this.buttonExecuteExporter.Name = "buttonExecuteExporter";
            this.buttonExecuteExporter.Size = new System.Drawing.Size(157, 23);
            this.buttonExecuteExporter.TabIndex = 5;
            this.buttonExecuteExporter.Text = "Execute Now";
            this.buttonExecuteExporter.UseVisualStyleBackColor = true;
            this.buttonExecuteExporter.Click += new System.EventHandler(this.buttonExecuteExporter_Click);
            // 
            // checkBoxExporterLoggedInOnly
            // 
            this.checkBoxExporterLoggedInOnly.AutoSize = true;
            this.checkBoxExporterLoggedInOnly.Location = new System.Drawing.Point(254, 51);
            this.checkBoxExporterLoggedInOnly.Name = "checkBoxExporterLoggedInOnly";
            this.checkBoxExporterLoggedInOnly.Size = new System.Drawing.Size(212, 17);
            this.checkBoxExporterLoggedInOnly.TabIndex = 4;
            this.checkBoxExporterLoggedInOnly.Text = "Only Tasks Assigned to Logged in User";
            this.checkBoxExporterLoggedInOnly.UseVisualStyleBackColor = true;
            this.checkBoxExporterLoggedInOnly.CheckedChanged += new System.EventHandler(this.checkBoxExporterLoggedInOnly_CheckedChanged);
            // 
            // listBoxAutoExporterSettings
            // 
            this.listBoxAutoExporterSettings.FormattingEnabled = true;
            this.listBoxAutoExporterSettings.Location = new System.Drawing.Point(14, 28);
            this.listBoxAutoExporterSettings.Name = "listBoxAutoExporterSettings";
            this.listBoxAutoExporterSettings.Size = new System.Drawing.Size(234, 121);
            this.listBoxAutoExporterSettings.TabIndex = 0;
            this.listBoxAutoExporterSettings.SelectedIndexChanged += new System.EventHandler(this.listBoxAutoExporterSettings_SelectedIndexChanged);
            // 
            // buttonAutoExportMoreSettings
            // 
            this.buttonAutoExportMoreSettings.Location = new System.Drawing.Point(254, 72);
            this.buttonAutoExportMoreSettings.Name = "buttonAutoExportMoreSettings";
            this.buttonAutoExportMoreSettings.Size = new System.Drawing.Size(157, 23);
            this.buttonAutoExportMoreSettings.TabIndex = 3;
            this.buttonAutoExportMoreSettings.Text = "More Settings...";
            this.buttonAutoExportMoreSettings.UseVisualStyleBackColor = true;
            this.buttonAutoExportMoreSettings.Click += new System.EventHandler(this.buttonAutoExportMoreSettings_Click);
            // 
            // checkBoxExporterEnabled
            // 
            this.checkBoxExporterEnabled.AutoSize = true;
            this.checkBoxExporterEnabled.Location = new System.Drawing.Point(254, 28);
            this.checkBoxExporterEnabled.Name = "checkBoxExporterEnabled";
            this.checkBoxExporterEnabled.Size = new System.Drawing.Size(157, 17);
            this.checkBoxExporterEnabled.TabIndex = 1;
            this.checkBoxExporterEnabled.Text = "Automatic Exporter Enabled";
            this.checkBoxExporterEnabled.UseVisualStyleBackColor = true;
            this.checkBoxExporterEnabled.CheckedChanged += new System.EventHandler(this.checkBoxExporterEnabled_CheckedChanged);
            // 
            // tabPageSummaryViews
            // 
            this.tabPageSummaryViews.Controls.Add(this.buttonEditSummary);
            this.tabPageSummaryViews.Controls.Add(this.buttonDeleteSummary);
            this.tabPageSummaryViews.Controls.Add(this.buttonAddSummary);
            this.tabPageSummaryViews.Controls.Add(this.label13);
            this.tabPageSummaryViews.Controls.Add(this.listBoxSummaryViews);
            this.tabPageSummaryViews.Location = new System.Drawing.Point(4, 22);
            this.tabPageSummaryViews.Name = "tabPageSummaryViews";
            this.tabPageSummaryViews.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSummaryViews.Size = new System.Drawing.Size(574, 347);
            this.tabPageSummaryViews.TabIndex = 5;
            this.tabPageSummaryViews.Text = "Summary Views";
            this.tabPageSummaryViews.UseVisualStyleBackColor = true;
            // 
            // buttonEditSummary
            // 
            this.buttonEditSummary.Location = new System.Drawing.Point(236, 51);
            this.buttonEditSummary.Name = "buttonEditSummary";
            this.buttonEditSummary.Size = new System.Drawing.Size(129, 23);
            this.buttonEditSummary.TabIndex = 4;
            this.buttonEditSummary.Text = "Edit Summry";
            this.buttonEditSummary.UseVisualStyleBackColor = true;
            this.buttonEditSummary.Click += new System.EventHandler(this.buttonEditSummary_Click);
            // 
            // buttonDeleteSummary
            // 
            this.buttonDeleteSummary.Location = new System.Drawing.Point(236, 99);
            this.buttonDeleteSummary.Name = "buttonDeleteSummary";
            this.buttonDeleteSummary.Size = new System.Drawing.Size(129, 23);
            this.buttonDeleteSummary.TabIndex = 3;
            this.buttonDeleteSummary.Text = "Delete Summary";
            this.buttonDeleteSummary.UseVisualStyleBackColor = true;
            this.buttonDeleteSummary.Click += new System.EventHandler(this.buttonDeleteSummary_Click);
            // 
            // buttonAddSummary
            // 
            this.buttonAddSummary.Location = new System.Drawing.Point(236, 22);
            this.buttonAddSummary.Name = "buttonAddSummary";
            this.buttonAddSummary.Size = new System.Drawing.Size(129, 23);
            this.buttonAddSummary.TabIndex = 2;
            this.buttonAddSummary.Text = "Add Summry";
            this.buttonAddSummary.UseVisualStyleBackColor = true;
            this.buttonAddSummary.Click += new System.EventHandler(this.buttonAddSummary_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Project Summary Views";
            // 
            // listBoxSummaryViews
            // 
            this.listBoxSummaryViews.FormattingEnabled = true;
            this.listBoxSummaryViews.Location = new System.Drawing.Point(6, 22);
            this.listBoxSummaryViews.Name = "listBoxSummaryViews";
            this.listBoxSummaryViews.Size = new System.Drawing.Size(224, 316);
            this.listBoxSummaryViews.TabIndex = 0;
            this.listBoxSummaryViews.SelectedIndexChanged += new System.EventHandler(this.listBoxSummaryViews_SelectedIndexChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // colorDialogRating
            // 
            this.colorDialogRating.AnyColor = true;
            this.colorDialogRating.FullOpen = true;
            // 
            // checkBoxAssignUser
            // 
            this.checkBoxAssignUser.AutoSize = true;
            this.checkBoxAssignUser.Location = new System.Drawing.Point(12, 54);
            this.checkBoxAssignUser.Name = "checkBoxAssignUser";
            this.checkBoxAssignUser.Size = new System.Drawing.Size(266, 17);
            this.checkBoxAssignUser.TabIndex = 7;
            this.checkBoxAssignUser.Text = "Automatically Assign Logged in User to New Tasks";
            this.toolTip1.SetToolTip(this.checkBoxAssignUser, "Checking this will automatically assign the Logged In User\r\nto any new task created.  Sub-tasks will still automatically\r\nbe assigned to the Task Parent Assigned User.");
            this.checkBoxAssignUser.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(606, 425);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "79");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(612, 405);
            this.Name = "FormSettings";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSettings_FormClosed);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageAuto.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSaveMinutes)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DaysBetweenChecks)).EndInit();
            this.tabPageRating.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLowest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHighest)).EndInit();
            this.tabPageExporterSettings.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageSummaryViews.ResumeLayout(false);
            this.tabPageSummaryViews.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPageRating;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelColorLowest;
        private System.Windows.Forms.Label labelColorLow;
        private System.Windows.Forms.Label labelColorHighest;
        private System.Windows.Forms.Label labelColorHigh;
        private System.Windows.Forms.Label labelColorBaseline;
        public System.Windows.Forms.NumericUpDown numericLowest;
        public System.Windows.Forms.NumericUpDown numericHighest;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labelLow;
        private System.Windows.Forms.Label labelHigh;
        private System.Windows.Forms.ColorDialog colorDialogRating;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.CheckBox checkBoxReportsInWindow;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxDefaultPage;
        private System.Windows.Forms.Button buttonDefaultFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDefaultFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxImportDefaultFolder;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxExportDefaultFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxLogging;
        private System.Windows.Forms.TabPage tabPageAuto;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericSaveMinutes;
        private System.Windows.Forms.CheckBox checkBoxEnableSave;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown DaysBetweenChecks;
        private System.Windows.Forms.CheckBox EnableVersionCheck;
        private System.Windows.Forms.TabPage tabPageExporterSettings;
        private System.Windows.Forms.ListBox listBoxAutoExporterSettings;
        private System.Windows.Forms.CheckBox checkBoxExporterEnabled;
        private System.Windows.Forms.Button buttonAutoExportMoreSettings;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button buttonTaskExporterMoreSettings;
        private System.Windows.Forms.ListBox listBoxTaskExporterSettings;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBoxExporterLoggedInOnly;
        private System.Windows.Forms.Button buttonExecuteExporter;
        private System.Windows.Forms.CheckBox checkBoxBiDirectional;
        private System.Windows.Forms.TabPage tabPageSummaryViews;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox listBoxSummaryViews;
        private System.Windows.Forms.Button buttonEditSummary;
        private System.Windows.Forms.Button buttonDeleteSummary;
        private System.Windows.Forms.Button buttonAddSummary;
        private System.Windows.Forms.CheckBox checkBoxAssignUser;
    }
}
