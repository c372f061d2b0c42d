/*
 * Collects the options for a task report in a modal dialog and exposes them through public
 * controls and three selection accessors. The caller assigns Manager, which stores the
 * ProjectManager and fills the project, tag and user lists from it. Selecting projects then
 * rebuilds the milestone list and enables or disables OK. Each filter input has a change handler
 * that ticks its matching Use checkbox, so editing a value switches that filter on. Load restores
 * the saved window position and checks the project selection, and closing writes the position back
 * under the same settings key.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ProjectLib;
using TSGlobalize;

namespace ProjectBasicReports
{
    public class TaskReportOptionsForm : Form
    {
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Index 1 is Completed and index 2 is Still to Do; the constructor sets index 0.
        /// </summary>
        public System.Windows.Forms.ComboBox ComboBoxCompleted;
        private System.Windows.Forms.GroupBox groupBoxLabels;
        /// <summary>
        /// Public and multi-select. Its items are the ProjectLib.Label objects added by
        /// refreshLabels, and GetSelectedLabels collects the selected ones.
        /// </summary>
        public System.Windows.Forms.ListBox listBoxLabels;
        private System.Windows.Forms.Button buttonClearLabel;
        public System.Windows.Forms.CheckBox UseRatingFilter;
        public System.Windows.Forms.NumericUpDown RatingFilterHigh;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown RatingFilterLow;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Indexes run 0 None, 1 Completion, 2 Due Date, 3 Completion Date, 4 Rating. No line in
        /// this class sets a selection, so SelectedIndex stays -1 until the user picks one.
        /// </summary>
        public System.Windows.Forms.ComboBox ComboBoxGroupBy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox UseKeyFilter;
        public System.Windows.Forms.TextBox KeyProperty;
        public System.Windows.Forms.CheckBox UseNameFilter;
        public System.Windows.Forms.CheckBox UseOwnerFilter;
        public System.Windows.Forms.ComboBox OwnerProperty;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.TextBox NameProperty;
        public System.Windows.Forms.DateTimePicker CreatedDateEnd;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker CompletedDateEnd;
        public System.Windows.Forms.DateTimePicker CreatedDateBegin;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckBox UseCreationDateFilter;
        public System.Windows.Forms.DateTimePicker DueDateEnd;
        public System.Windows.Forms.DateTimePicker CompletedDateBegin;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox UseCompletionDateFilter;
        public System.Windows.Forms.DateTimePicker DueDateBegin;
        public System.Windows.Forms.CheckBox UseDateFilter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Private, so callers read the choice through SelectedProjects. Its selection drives both
        /// the milestone list and whether OK is enabled.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxProjects;
        public System.Windows.Forms.ComboBox CompletedByProperty;
        public System.Windows.Forms.CheckBox UseCompletedByFilter;
        public System.Windows.Forms.DateTimePicker LastUpdatedDateEnd;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.DateTimePicker LastUpdatedDateBegin;
        public System.Windows.Forms.CheckBox UseLastUpdatedDateFilter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox listBoxMilestones;

        /// <summary>
        /// Null until Manager is set. refreshProjects, refreshOwners and refreshLabels all
        /// dereference it.
        /// </summary>
        private ProjectManager _manager;

        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TaskReportOptionsForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it walks the controls created there.
            doTranslations();
            // The completion list is a DropDownList and starts with no selection. Index 0 is
            // "Both", so the dialog opens with that choice.
            ComboBoxCompleted.SelectedIndex = 0;
        }

        private void doTranslations()
        {
            Localizer.Instance.TranslateControls(this);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the change handlers. Both pickers of each date range share
        /// one handler, and both rating bounds share one. The projects list raises two handlers:
        /// one rebuilds the milestones and one validates OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskReportOptionsForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ComboBoxCompleted = new System.Windows.Forms.ComboBox();
            this.groupBoxLabels = new System.Windows.Forms.GroupBox();
            this.buttonClearLabel = new System.Windows.Forms.Button();
            this.listBoxLabels = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RatingFilterLow = new System.Windows.Forms.NumericUpDown();
            this.RatingFilterHigh = new System.Windows.Forms.NumericUpDown();
            this.UseRatingFilter = new System.Windows.Forms.CheckBox();
            this.ComboBoxGroupBy = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.KeyProperty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UseKeyFilter = new System.Windows.Forms.CheckBox();
            this.UseNameFilter = new System.Windows.Forms.CheckBox();
            this.OwnerProperty = new System.Windows.Forms.ComboBox();
            this.UseOwnerFilter = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CompletedByProperty = new System.Windows.Forms.ComboBox();
            this.UseCompletedByFilter = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.NameProperty = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.LastUpdatedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.LastUpdatedDateBegin = new System.Windows.Forms.DateTimePicker();
            this.UseLastUpdatedDateFilter = new System.Windows.Forms.CheckBox();
            this.CreatedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.CompletedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.CreatedDateBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.UseCreationDateFilter = new System.Windows.Forms.CheckBox();
            this.DueDateEnd = new System.Windows.Forms.DateTimePicker();
            this.CompletedDateBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.UseCompletionDateFilter = new System.Windows.Forms.CheckBox();
            this.DueDateBegin = new System.Windows.Forms.DateTimePicker();
            this.UseDateFilter = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxProjects = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBoxMilestones = new System.Windows.Forms.ListBox();
            this.groupBoxLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterHigh)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(648, 494);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(567, 494);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ComboBoxCompleted
            // 
            this.ComboBoxCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCompleted.FormattingEnabled = true;
            this.ComboBoxCompleted.ItemHeight = 13;
            this.ComboBoxCompleted.Items.AddRange(new object[] {
            "Both",
            "Completed",
            "Still to Do"});
            this.ComboBoxCompleted.Location = new System.Drawing.Point(209, 25);
            this.ComboBoxCompleted.Name = "ComboBoxCompleted";
            this.ComboBoxCompleted.Size = new System.Drawing.Size(135, 21);
            this.ComboBoxCompleted.TabIndex = 0;
            // 
            // groupBoxLabels
            // 
            this.groupBoxLabels.Controls.Add(this.buttonClearLabel);
            this.groupBoxLabels.Controls.Add(this.listBoxLabels);
            this.groupBoxLabels.Location = new System.Drawing.Point(15, 99);
            this.groupBoxLabels.Name = "groupBoxLabels";
            this.groupBoxLabels.Size = new System.Drawing.Size(174, 340);
            this.groupBoxLabels.TabIndex = 2;
            this.groupBoxLabels.TabStop = false;
            this.groupBoxLabels.Text = "Tag Filter";
            // 
            // buttonClearLabel
            // 
            this.buttonClearLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearLabel.Location = new System.Drawing.Point(19, 306);
            this.buttonClearLabel.Name = "buttonClearLabel";
            this.buttonClearLabel.Size = new System.Drawing.Size(135, 23);
            this.buttonClearLabel.TabIndex = 5;
            this.buttonClearLabel.Text = "Clear Selections";
            this.buttonClearLabel.UseVisualStyleBackColor = true;
            this.buttonClearLabel.Click += new System.EventHandler(this.buttonClearLabel_Click);
            // 
            // listBoxLabels
            // 
            this.listBoxLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxLabels.FormattingEnabled = true;
            this.listBoxLabels.IntegralHeight = false;
            this.listBoxLabels.Location = new System.Drawing.Point(6, 19);
            this.listBoxLabels.Name = "listBoxLabels";
            this.listBoxLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxLabels.Size = new System.Drawing.Size(162, 277);
            this.listBoxLabels.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(206, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Ratings Between";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "And";
            // 
            // RatingFilterLow
            // 
            this.RatingFilterLow.Location = new System.Drawing.Point(209, 180);
            this.RatingFilterLow.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.RatingFilterLow.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.RatingFilterLow.Name = "RatingFilterLow";
            this.RatingFilterLow.Size = new System.Drawing.Size(135, 20);
            this.RatingFilterLow.TabIndex = 10;
            this.RatingFilterLow.ValueChanged += new System.EventHandler(this.RatingFilter_ValueChanged);
            // 
            // RatingFilterHigh
            // 
            this.RatingFilterHigh.Location = new System.Drawing.Point(209, 141);
            this.RatingFilterHigh.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.RatingFilterHigh.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.RatingFilterHigh.Name = "RatingFilterHigh";
            this.RatingFilterHigh.Size = new System.Drawing.Size(135, 20);
            this.RatingFilterHigh.TabIndex = 9;
            this.RatingFilterHigh.ValueChanged += new System.EventHandler(this.RatingFilter_ValueChanged);
            // 
            // UseRatingFilter
            // 
            this.UseRatingFilter.AutoSize = true;
            this.UseRatingFilter.Location = new System.Drawing.Point(209, 105);
            this.UseRatingFilter.Name = "UseRatingFilter";
            this.UseRatingFilter.Size = new System.Drawing.Size(104, 17);
            this.UseRatingFilter.TabIndex = 8;
            this.UseRatingFilter.Text = "Use Rating Filter";
            this.UseRatingFilter.UseVisualStyleBackColor = true;
            // 
            // ComboBoxGroupBy
            // 
            this.ComboBoxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxGroupBy.FormattingEnabled = true;
            this.ComboBoxGroupBy.Items.AddRange(new object[] {
            "None",
            "Completion",
            "Due Date",
            "Completion Date",
            "Rating"});
            this.ComboBoxGroupBy.Location = new System.Drawing.Point(15, 25);
            this.ComboBoxGroupBy.Name = "ComboBoxGroupBy";
            this.ComboBoxGroupBy.Size = new System.Drawing.Size(174, 21);
            this.ComboBoxGroupBy.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Group By";
            // 
            // KeyProperty
            // 
            this.KeyProperty.Location = new System.Drawing.Point(209, 359);
            this.KeyProperty.Name = "KeyProperty";
            this.KeyProperty.Size = new System.Drawing.Size(144, 20);
            this.KeyProperty.TabIndex = 12;
            this.KeyProperty.TextChanged += new System.EventHandler(this.KeyProperty_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 344);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Key is Like";
            // 
            // UseKeyFilter
            // 
            this.UseKeyFilter.AutoSize = true;
            this.UseKeyFilter.Location = new System.Drawing.Point(209, 324);
            this.UseKeyFilter.Name = "UseKeyFilter";
            this.UseKeyFilter.Size = new System.Drawing.Size(91, 17);
            this.UseKeyFilter.TabIndex = 11;
            this.UseKeyFilter.Text = "Use Key Filter";
            this.UseKeyFilter.UseVisualStyleBackColor = true;
            // 
            // UseNameFilter
            // 
            this.UseNameFilter.AutoSize = true;
            this.UseNameFilter.Location = new System.Drawing.Point(15, 52);
            this.UseNameFilter.Name = "UseNameFilter";
            this.UseNameFilter.Size = new System.Drawing.Size(128, 17);
            this.UseNameFilter.TabIndex = 1;
            this.UseNameFilter.Text = "Use Task Name Filter";
            this.UseNameFilter.UseVisualStyleBackColor = true;
            // 
            // OwnerProperty
            // 
            this.OwnerProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OwnerProperty.FormattingEnabled = true;
            this.OwnerProperty.Location = new System.Drawing.Point(209, 239);
            this.OwnerProperty.Name = "OwnerProperty";
            this.OwnerProperty.Size = new System.Drawing.Size(144, 21);
            this.OwnerProperty.TabIndex = 14;
            this.OwnerProperty.SelectedIndexChanged += new System.EventHandler(this.OwnerProperty_SelectedIndexChanged);
            // 
            // UseOwnerFilter
            // 
            this.UseOwnerFilter.AutoSize = true;
            this.UseOwnerFilter.Location = new System.Drawing.Point(209, 216);
            this.UseOwnerFilter.Name = "UseOwnerFilter";
            this.UseOwnerFilter.Size = new System.Drawing.Size(132, 17);
            this.UseOwnerFilter.TabIndex = 13;
            this.UseOwnerFilter.Text = "Use Assigned To Filter";
            this.UseOwnerFilter.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(217, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(515, 482);
            this.tabControl1.TabIndex = 26;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CompletedByProperty);
            this.tabPage1.Controls.Add(this.UseCompletedByFilter);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.ComboBoxCompleted);
            this.tabPage1.Controls.Add(this.NameProperty);
            this.tabPage1.Controls.Add(this.OwnerProperty);
            this.tabPage1.Controls.Add(this.UseNameFilter);
            this.tabPage1.Controls.Add(this.UseOwnerFilter);
            this.tabPage1.Controls.Add(this.KeyProperty);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.UseKeyFilter);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.RatingFilterLow);
            this.tabPage1.Controls.Add(this.RatingFilterHigh);
            this.tabPage1.Controls.Add(this.UseRatingFilter);
            this.tabPage1.Controls.Add(this.ComboBoxGroupBy);
            this.tabPage1.Controls.Add(this.groupBoxLabels);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(507, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General Filters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CompletedByProperty
            // 
            this.CompletedByProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompletedByProperty.FormattingEnabled = true;
            this.CompletedByProperty.Location = new System.Drawing.Point(209, 292);
            this.CompletedByProperty.Name = "CompletedByProperty";
            this.CompletedByProperty.Size = new System.Drawing.Size(144, 21);
            this.CompletedByProperty.TabIndex = 17;
            this.CompletedByProperty.SelectedIndexChanged += new System.EventHandler(this.CompletedByProperty_SelectedIndexChanged);
            // 
            // UseCompletedByFilter
            // 
            this.UseCompletedByFilter.AutoSize = true;
            this.UseCompletedByFilter.Location = new System.Drawing.Point(209, 269);
            this.UseCompletedByFilter.Name = "UseCompletedByFilter";
            this.UseCompletedByFilter.Size = new System.Drawing.Size(138, 17);
            this.UseCompletedByFilter.TabIndex = 16;
            this.UseCompletedByFilter.Text = "Use Completed By Filter";
            this.UseCompletedByFilter.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(206, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Completion Filter";
            // 
            // NameProperty
            // 
            this.NameProperty.Location = new System.Drawing.Point(15, 73);
            this.NameProperty.Name = "NameProperty";
            this.NameProperty.Size = new System.Drawing.Size(474, 20);
            this.NameProperty.TabIndex = 2;
            this.NameProperty.TextChanged += new System.EventHandler(this.NameProperty_TextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.LastUpdatedDateEnd);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.LastUpdatedDateBegin);
            this.tabPage2.Controls.Add(this.UseLastUpdatedDateFilter);
            this.tabPage2.Controls.Add(this.CreatedDateEnd);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.CompletedDateEnd);
            this.tabPage2.Controls.Add(this.CreatedDateBegin);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.UseCreationDateFilter);
            this.tabPage2.Controls.Add(this.DueDateEnd);
            this.tabPage2.Controls.Add(this.CompletedDateBegin);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.UseCompletionDateFilter);
            this.tabPage2.Controls.Add(this.DueDateBegin);
            this.tabPage2.Controls.Add(this.UseDateFilter);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(507, 456);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Time Filters";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // LastUpdatedDateEnd
            // 
            this.LastUpdatedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.LastUpdatedDateEnd.Location = new System.Drawing.Point(38, 367);
            this.LastUpdatedDateEnd.Name = "LastUpdatedDateEnd";
            this.LastUpdatedDateEnd.Size = new System.Drawing.Size(119, 20);
            this.LastUpdatedDateEnd.TabIndex = 39;
            this.LastUpdatedDateEnd.ValueChanged += new System.EventHandler(this.LastUpdatedDateBegin_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 325);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "Last Updated Between";
            // 
            // LastUpdatedDateBegin
            // 
            this.LastUpdatedDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.LastUpdatedDateBegin.Location = new System.Drawing.Point(38, 341);
            this.LastUpdatedDateBegin.Name = "LastUpdatedDateBegin";
            this.LastUpdatedDateBegin.Size = new System.Drawing.Size(119, 20);
            this.LastUpdatedDateBegin.TabIndex = 38;
            this.LastUpdatedDateBegin.ValueChanged += new System.EventHandler(this.LastUpdatedDateBegin_ValueChanged);
            // 
            // UseLastUpdatedDateFilter
            // 
            this.UseLastUpdatedDateFilter.AutoSize = true;
            this.UseLastUpdatedDateFilter.Location = new System.Drawing.Point(21, 305);
            this.UseLastUpdatedDateFilter.Name = "UseLastUpdatedDateFilter";
            this.UseLastUpdatedDateFilter.Size = new System.Drawing.Size(163, 17);
            this.UseLastUpdatedDateFilter.TabIndex = 37;
            this.UseLastUpdatedDateFilter.Text = "Use Last Updated Date Filter";
            this.UseLastUpdatedDateFilter.UseVisualStyleBackColor = true;
            // 
            // CreatedDateEnd
            // 
            this.CreatedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CreatedDateEnd.Location = new System.Drawing.Point(38, 270);
            this.CreatedDateEnd.Name = "CreatedDateEnd";
            this.CreatedDateEnd.Size = new System.Drawing.Size(119, 20);
            this.CreatedDateEnd.TabIndex = 35;
            this.CreatedDateEnd.ValueChanged += new System.EventHandler(this.CreatedDateBegin_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Created Between";
            // 
            // CompletedDateEnd
            // 
            this.CompletedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CompletedDateEnd.Location = new System.Drawing.Point(38, 173);
            this.CompletedDateEnd.Name = "CompletedDateEnd";
            this.CompletedDateEnd.Size = new System.Drawing.Size(119, 20);
            this.CompletedDateEnd.TabIndex = 32;
            this.CompletedDateEnd.ValueChanged += new System.EventHandler(this.CompletedDateBegin_ValueChanged);
            // 
            // CreatedDateBegin
            // 
            this.CreatedDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CreatedDateBegin.Location = new System.Drawing.Point(38, 244);
            this.CreatedDateBegin.Name = "CreatedDateBegin";
            this.CreatedDateBegin.Size = new System.Drawing.Size(119, 20);
            this.CreatedDateBegin.TabIndex = 34;
            this.CreatedDateBegin.ValueChanged += new System.EventHandler(this.CreatedDateBegin_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Completed Between";
            // 
            // UseCreationDateFilter
            // 
            this.UseCreationDateFilter.AutoSize = true;
            this.UseCreationDateFilter.Location = new System.Drawing.Point(21, 208);
            this.UseCreationDateFilter.Name = "UseCreationDateFilter";
            this.UseCreationDateFilter.Size = new System.Drawing.Size(138, 17);
            this.UseCreationDateFilter.TabIndex = 33;
            this.UseCreationDateFilter.Text = "Use Creation Date Filter";
            this.UseCreationDateFilter.UseVisualStyleBackColor = true;
            // 
            // DueDateEnd
            // 
            this.DueDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DueDateEnd.Location = new System.Drawing.Point(38, 75);
            this.DueDateEnd.Name = "DueDateEnd";
            this.DueDateEnd.Size = new System.Drawing.Size(119, 20);
            this.DueDateEnd.TabIndex = 29;
            this.DueDateEnd.ValueChanged += new System.EventHandler(this.DueDateBegin_ValueChanged);
            // 
            // CompletedDateBegin
            // 
            this.CompletedDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CompletedDateBegin.Location = new System.Drawing.Point(38, 147);
            this.CompletedDateBegin.Name = "CompletedDateBegin";
            this.CompletedDateBegin.Size = new System.Drawing.Size(119, 20);
            this.CompletedDateBegin.TabIndex = 31;
            this.CompletedDateBegin.ValueChanged += new System.EventHandler(this.CompletedDateBegin_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Due Between";
            // 
            // UseCompletionDateFilter
            // 
            this.UseCompletionDateFilter.AutoSize = true;
            this.UseCompletionDateFilter.Location = new System.Drawing.Point(17, 111);
            this.UseCompletionDateFilter.Name = "UseCompletionDateFilter";
            this.UseCompletionDateFilter.Size = new System.Drawing.Size(151, 17);
            this.UseCompletionDateFilter.TabIndex = 30;
            this.UseCompletionDateFilter.Text = "Use Completion Date Filter";
            this.UseCompletionDateFilter.UseVisualStyleBackColor = true;
            // 
            // DueDateBegin
            // 
            this.DueDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DueDateBegin.Location = new System.Drawing.Point(38, 49);
            this.DueDateBegin.Name = "DueDateBegin";
            this.DueDateBegin.Size = new System.Drawing.Size(119, 20);
            this.DueDateBegin.TabIndex = 28;
            this.DueDateBegin.ValueChanged += new System.EventHandler(this.DueDateBegin_ValueChanged);
            // 
            // UseDateFilter
            // 
            this.UseDateFilter.AutoSize = true;
            this.UseDateFilter.Location = new System.Drawing.Point(17, 13);
            this.UseDateFilter.Name = "UseDateFilter";
            this.UseDateFilter.Size = new System.Drawing.Size(119, 17);
            this.UseDateFilter.TabIndex = 27;
            this.UseDateFilter.Text = "Use Due Date Filter";
            this.UseDateFilter.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxProjects);
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(5, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(206, 222);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Projects (required)";
            // 
            // listBoxProjects
            // 
            this.listBoxProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxProjects.FormattingEnabled = true;
            this.listBoxProjects.Location = new System.Drawing.Point(5, 18);
            this.listBoxProjects.Name = "listBoxProjects";
            this.listBoxProjects.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxProjects.Size = new System.Drawing.Size(196, 199);
            this.listBoxProjects.TabIndex = 0;
            this.listBoxProjects.SelectedIndexChanged += new System.EventHandler(this.listBoxProjects_SelectedIndexChanged);
            this.listBoxProjects.SelectedValueChanged += new System.EventHandler(this.listBoxProjects_SelectedValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBoxMilestones);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(5, 234);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(206, 254);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Milestones";
            // 
            // listBoxMilestones
            // 
            this.listBoxMilestones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMilestones.FormattingEnabled = true;
            this.listBoxMilestones.Location = new System.Drawing.Point(5, 18);
            this.listBoxMilestones.Name = "listBoxMilestones";
            this.listBoxMilestones.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMilestones.Size = new System.Drawing.Size(196, 225);
            this.listBoxMilestones.TabIndex = 0;
            // 
            // TaskReportOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 529);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskReportOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Task Report Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaskReportOptionsForm_FormClosed);
            this.Load += new System.EventHandler(this.TaskReportOptionsForm_Load);
            this.groupBoxLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterHigh)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set this before the dialog is shown. The list boxes and combo boxes stay empty until it
        /// is, because the refresh methods read from _manager.
        /// </summary>
        public ProjectLib.ProjectManager Manager
        {
            set
            {

                // Stored first because each refresh below reads _manager.
                _manager = value;

                refreshProjects();

                // Each refresh clears its list before refilling it, so assigning Manager again
                // replaces the entries instead of adding duplicates.
                refreshLabels();

                refreshOwners();

            }
        }

        private void refreshProjects()
        {

            listBoxProjects.Items.Clear();

            // Listed in the order GetProjectList returns them; unlike the tags, projects are not
            // sorted here.
            List<Project> projects = _manager.GetProjectList();
            foreach (Project project in projects)
            {
                // The Project objects themselves are the items. The list shows each one's ToString
                // text, and SelectedProjects gets the same instances back.
                listBoxProjects.Items.Add(project);
            }



            // Selecting the current project raises SelectedIndexChanged and SelectedValueChanged.
            // That fills the milestone list and enables OK before the user touches anything.
            if (_manager.CurrentProject != null)
                listBoxProjects.SelectedItems.Add(_manager.CurrentProject);
        }

        private void refreshOwners()
        {
            // Both user lists are filled from the same call, so their item order is always the
            // same.
            OwnerProperty.Items.Clear();
            CompletedByProperty.Items.Clear();
            List<User> users = _manager.GetUserList();
            foreach (User user in users)
            {
                OwnerProperty.Items.Add(user);
                CompletedByProperty.Items.Add(user);
            }
        }

        private void refreshLabels()
        {
            listBoxLabels.Items.Clear();
            List<ProjectLib.Label> labels = _manager.GetLabelList();
            // Tags are listed by name, so GetSelectedLabels returns them in that order too.
            labels.Sort(new GenericLabelNameComparer());
            foreach (ProjectLib.Label label in labels)
            {
                listBoxLabels.Items.Add(label);
            }
        }

        /// <summary>
        /// Builds a new list on each call. It is empty when nothing is selected.
        /// </summary>
        public List<Project> SelectedProjects
        {
            get
            {
                // Each item was added as a Project in refreshProjects, so the as cast yields that
                // object.
                List<Project> projects = new List<Project>();
                foreach( Object o in listBoxProjects.SelectedItems )
                {
                    projects.Add( o as Project );
                }
                return projects;
            }
        }

        public List<Milestone> SelectedMilestones
        {
            get
            {
                // The milestone items come from refreshMilestoneList, so this reflects only picks
                // made since the last change to the project selection.
                List<Milestone> milestones = new List<Milestone>();
                foreach ( Object o in listBoxMilestones.SelectedItems )
                {
                    milestones.Add( o as Milestone );
                }
                return milestones;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a fresh LabelList from the selected tags, in the list's name order; with nothing
        /// selected it is empty.
        /// </summary>
        public LabelList GetSelectedLabels()
        {
            LabelList labels = new LabelList();
            foreach (ProjectLib.Label label in this.listBoxLabels.SelectedItems)
                labels.Add(label);
            return labels;
        }

        #endregion
        #region Auto Set CheckBoxes

        /// <summary>
        /// Shared by DueDateBegin and DueDateEnd. Any value change ticks the filter box, including
        /// one made from code. Unticking the box leaves the dates as they are.
        /// </summary>
        private void DueDateBegin_ValueChanged(object sender, System.EventArgs e)
        {
            UseDateFilter.Checked = true;
        }

        private void buttonClearLabel_Click(object sender, System.EventArgs e)
        {
            // Removes only the selection; the tags stay listed and no Use checkbox is changed.
            listBoxLabels.SelectedItems.Clear();
        }

        /// <summary>
        /// Shared by CompletedDateBegin and CompletedDateEnd.
        /// </summary>
        private void CompletedDateBegin_ValueChanged(object sender, System.EventArgs e)
        {
            UseCompletionDateFilter.Checked = true;
        }

        /// <summary>
        /// Shared by both rating bounds, which each allow -99 to 99.
        /// </summary>
        private void RatingFilter_ValueChanged(object sender, System.EventArgs e)
        {
            UseRatingFilter.Checked = true;
        }

        /// <summary>
        /// Shared by CreatedDateBegin and CreatedDateEnd.
        /// </summary>
        private void CreatedDateBegin_ValueChanged(object sender, System.EventArgs e)
        {
            UseCreationDateFilter.Checked = true;
        }

        private void KeyProperty_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every edit, including one that empties the box, so clearing the
            // text still leaves the key filter ticked.
            UseKeyFilter.Checked = true;
        }

        private void NameProperty_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the key box: any text change, even to empty, ticks the name filter.
            UseNameFilter.Checked = true;
        }

        private void OwnerProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for any change to the owner selection, so picking a user ticks the filter; the
            // completed-by list works the same way.
            UseOwnerFilter.Checked = true;
        }

        /// <summary>
        /// Load runs after the CenterScreen placement, so the saved position wins. The default is
        /// (50, 50) when none is stored.
        /// </summary>
        private void TaskReportOptionsForm_Load(object sender, EventArgs e)
        {
            // The key matches the one written in FormClosed, so the position from the last close
            // is reused the next time the dialog opens.
            Location = ProjectSettings.ProjectManagerSettings.Settings.GetPoint(
                "TaskReportOptionsFormLocation", new Point(50, 50));
            // Runs here as well as on selection change, so OK starts disabled when no project has
            // been selected.
            validateProjectSelect();
        }

        /// <summary>
        /// The position is stored on every close, including Cancel.
        /// </summary>
        private void TaskReportOptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProjectSettings.ProjectManagerSettings.Settings.SetPoint(
                "TaskReportOptionsFormLocation", Location);
        }

        private void listBoxProjects_SelectedValueChanged(object sender, EventArgs e)
        {
            // The projects list raises this together with SelectedIndexChanged, so the milestones
            // and the OK state are updated on the same change.
            validateProjectSelect();
        }

        /// <summary>
        /// OK is enabled only while at least one project is selected, which is why the projects box
        /// is marked as required.
        /// </summary>
        private void validateProjectSelect()
        {
            // Example: with two projects selected Count is 2 and OK is enabled; deselecting both
            // makes it 0 and disables OK.
            if (listBoxProjects.SelectedItems.Count == 0)
                this.buttonOK.Enabled = false;
            else
                this.buttonOK.Enabled = true;
        }

        private void CompletedByProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            UseCompletedByFilter.Checked = true;
        }

        /// <summary>
        /// Shared by LastUpdatedDateBegin and LastUpdatedDateEnd.
        /// </summary>
        private void LastUpdatedDateBegin_ValueChanged(object sender, EventArgs e)
        {
            UseLastUpdatedDateFilter.Checked = true;
        }

        private void listBoxProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshMilestoneList();
        }

        /// <summary>
        /// The milestone list is rebuilt from every selected project on each selection change, so
        /// earlier milestone picks are lost. Milestones are sorted by due date within each project
        /// and listed in the order the projects are selected.
        /// </summary>
        private void refreshMilestoneList()
        {
            listBoxMilestones.Items.Clear();
            foreach ( Object o in this.listBoxProjects.SelectedItems )
            {
                // Items are added as Project objects in refreshProjects, so the cast returns the
                // selected project.
                Project selectedProject = o as Project;
                List<Milestone> milestones = selectedProject.GetMilestoneList( new GenericMilestoneComparerDue() );
                foreach ( Milestone milestone in milestones )
                {
                    listBoxMilestones.Items.Add( milestone );
                }
            }
        }
        #endregion
    }
}
