/*
 * A settings dialog that copies stored values from ProjectManagerSettings.Settings into its
 * controls on Load and writes them back in FormClosed, but only when the dialog closes with OK.
 * Load must fill the language combo, plugin lists and summary list first, because the language
 * lookup needs the cultures it collects. Some changes take effect at once whatever button closes
 * the dialog: exporter flags are written straight onto the plugin objects, summary views are added
 * to or removed from ProjectMainForm.SummarySettings, and picking a language changes the thread's
 * UI culture. Callers should set ProjectManager before showing the form, since exporter
 * configuration and execution receive it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TSGlobalize;
using ProjectLib;

using ProjectManagerUI.Properties;
using System.Globalization;
using System.IO;

using ProjectSettings;

namespace ProjectManagerUI
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Set only through the write-only ProjectManager property and passed unchanged to exporter
        /// Configure and AutoExport calls; stays null if the caller never sets it.
        /// </summary>
        private ProjectLib.ProjectManager _manager = null;
        private EditModeType _mode = EditModeType.ReadOnly;
        /// <summary>
        /// Culture name to CultureInfo, rebuilt by populateLanguageCombo; being a SortedList, it
        /// enumerates in key order, and a duplicate name from the dictionary would make Add throw.
        /// </summary>
        private SortedList<string, CultureInfo> _cultures;

        /// <summary>
        /// Upper end of the Low band and lower end of the High band, kept by the ValueChanged
        /// handlers; in this class they only feed the range labels.
        /// </summary>
        private decimal _low;
        private decimal _high;

        public FormSettings()
        {
            InitializeComponent();

            // The compiled help file is expected beside the executable, so F1 help resolves
            // relative to the install folder rather than the working directory.
            FileInfo f = new FileInfo(Application.ExecutablePath);
            string file_path = f.DirectoryName + "\\projectmanager.chm";
            helpProvider1.HelpNamespace = file_path;

            // Control captions are replaced from the Localizer singleton's current dictionary
            // right after the designer sets its default English texts.
            doTranslations();

            _cultures = new SortedList<string, CultureInfo>();
        }

        void doTranslations()
        {
            Localizer.Instance.TranslateControls(this);
        }

        public ProjectLib.ProjectManager ProjectManager
        {
            set { _manager = value; }
        }

        public EditModeType Mode
        {
            set { _mode = value; }
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Must run before the language lookup further down, since _cultures is empty until
            // this fills it, and an empty list forces the "en" fallback.
            populateLanguageCombo();
            populateAutoExporter();
            populateTaskExporter();
            populateSummaryViews();

            // Setting Value raises ValueChanged, which also refreshes the range labels; a stored
            // value outside the designer ranges (2 to 99 here, -99 to -2 for lowest) makes
            // NumericUpDown throw. With stored 4, _high becomes 3 and the label reads "1 to 3".
            numericHighest.Value = ProjectManagerSettings.Settings.GetInteger("HighRatingValue",2);
            numericLowest.Value = ProjectManagerSettings.Settings.GetInteger("LowRatingValue", -2);

            labelColorHighest.BackColor = ProjectManagerSettings.Settings.GetColor("HighestRatingColor", Color.OrangeRed);
            labelColorHigh.BackColor = ProjectManagerSettings.Settings.GetColor("HighRatingColor", Color.Salmon);
            labelColorBaseline.BackColor = ProjectManagerSettings.Settings.GetColor("NormalRatingColor", Color.Gainsboro);
            labelColorLow.BackColor = ProjectManagerSettings.Settings.GetColor("LowRatingColor", Color.LightSteelBlue);
            labelColorLowest.BackColor = ProjectManagerSettings.Settings.GetColor("LowestRatingColor", Color.SteelBlue);

            textBoxDefaultFolder.Text = ProjectManagerSettings.Settings.GetString("DefaultFolderPath", "");
            textBoxImportDefaultFolder.Text = ProjectManagerSettings.Settings.GetString("DefaultImportFolderPath", "");
            textBoxExportDefaultFolder.Text = ProjectManagerSettings.Settings.GetString("DefaultExportFolderPath", "");

            checkBoxReportsInWindow.Checked = ProjectManagerSettings.Settings.GetBoolean("DisplayReportsInWindow",false);
            checkBoxBiDirectional.Checked = ProjectManagerSettings.Settings.GetBoolean("BiDirectionalTaskLinking", false);
            checkBoxAssignUser.Checked = ProjectManagerSettings.Settings.GetBoolean("AutomaticTaskAssignment", false);
            
            // Index into the designer items Overview, Summary, Milestones, so the default 2 opens
            // on Milestones; a stored index above 2 is out of range for the combo.
            comboBoxDefaultPage.SelectedIndex = ProjectManagerSettings.Settings.GetInteger("DefaultTabPageIndex",2);
            
            checkBoxLogging.Checked = ProjectManagerSettings.Settings.GetBoolean("LoggingOn", false);
 
            CultureInfo ci = null;
            if (_cultures.Count > 0)
            {
                // A stored name missing from the dictionary leaves ci null, which falls back to
                // English just as an empty culture list does.
                _cultures.TryGetValue(ProjectManagerSettings.Settings.GetString("Language", "en"), out ci);
                if (null == ci)
                    ci = new CultureInfo("en");
            }
            else
            {
                ci = new CultureInfo("en");
            }
            // When this changes the selection, comboBoxLanguage_SelectedIndexChanged runs and
            // switches the thread's UI culture to the chosen one.
            comboBoxLanguage.SelectedItem = ci;

            // Default 7 lies inside the 5 to 365 range of the control; the minutes default of 5
            // below sits exactly on its minimum.
            DaysBetweenChecks.Value = ProjectManagerSettings.Settings.GetInteger("DaysForCheck", 7);
            EnableVersionCheck.Checked = ProjectManagerSettings.Settings.GetBoolean("EnableVersionCheck", false);

            numericSaveMinutes.Value = ProjectManagerSettings.Settings.GetInteger("MinutesForSave", 5);
            checkBoxEnableSave.Checked = ProjectManagerSettings.Settings.GetBoolean("EnableAutoSave", false);

        }

        /// <summary>
        /// The list holds the plugin objects themselves, so later handlers read and write their
        /// properties directly. Selecting index 0 fires SelectedIndexChanged, which loads that
        /// plugin's flags into the checkboxes; with no plugins the checkboxes are disabled.
        /// </summary>
        private void populateAutoExporter()
        {
            listBoxAutoExporterSettings.Items.Clear();
            foreach (IAutoExporter e in ProjectMainForm.AutoExportPlugins)
            {
                listBoxAutoExporterSettings.Items.Add(e);
            }

            if (listBoxAutoExporterSettings.Items.Count > 0)
            {
                listBoxAutoExporterSettings.SelectedIndex = 0;
                checkBoxExporterEnabled.Enabled = true;
                checkBoxExporterLoggedInOnly.Enabled = true;
            }
            else
            {
                checkBoxExporterEnabled.Enabled = false;
                checkBoxExporterLoggedInOnly.Enabled = false;
            }
        }

        /// <summary>
        /// Same fill as the automatic exporters, but with no plugins nothing is disabled here;
        /// selecting the first item lets its handler set the More Settings button.
        /// </summary>
        private void populateTaskExporter()
        {
            listBoxTaskExporterSettings.Items.Clear();
            foreach (ITaskExporter e in ProjectMainForm.TaskExportPlugins)
            {
                listBoxTaskExporterSettings.Items.Add(e);
            }
            if (listBoxTaskExporterSettings.Items.Count > 0)
            {
                listBoxTaskExporterSettings.SelectedIndex = 0;
            }
        }

        private void populateSummaryViews()
        {
            // The handler is detached while the list is cleared and refilled so it does not run
            // against a half-built list; the finally block reattaches it even if the fill throws.
            listBoxSummaryViews.SelectedIndexChanged -= new EventHandler(listBoxSummaryViews_SelectedIndexChanged);

            listBoxSummaryViews.BeginUpdate();
            try
            {
                listBoxSummaryViews.Items.Clear();
                foreach (ProjectSummaryDefinition def in ProjectMainForm.SummarySettings.Summaries.Values)
                {
                    // Ignore our Hidden Default View
                    Guid hiddenViewId = new Guid("{2044CEDC-A3AB-41c5-9375-27F14ED09526}");
                    // Definitions with this fixed Id are kept in the settings collection but never
                    // shown, so they cannot be edited or deleted from this dialog.
                    if (def.Id != hiddenViewId)
                        listBoxSummaryViews.Items.Add(def);
                }
            }
            finally
            {
                listBoxSummaryViews.EndUpdate();
                listBoxSummaryViews.SelectedIndexChanged += new EventHandler(listBoxSummaryViews_SelectedIndexChanged);
            }
            // Selecting the first entry after reattaching fires the handler once, so the Edit and
            // Delete buttons match the new selection.
            if (listBoxSummaryViews.Items.Count > 0)
            {
                listBoxSummaryViews.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reloads dictionary.xml from the executable's folder into the Localizer singleton and
        /// turns each language name it lists into a CultureInfo; a name the platform does not know
        /// as a culture makes the CultureInfo constructor throw.
        /// </summary>
        void populateLanguageCombo()
        {
            _cultures.Clear();
            comboBoxLanguage.Items.Clear();

            FileInfo info = new FileInfo(Application.ExecutablePath);

            string path = info.DirectoryName + "\\dictionary.xml";
            Localizer.Instance.Filename = path;
            Localizer.Instance.LoadDictionary(path);

            foreach (string name in Localizer.Instance.Dictionary.Names)
            {
                _cultures.Add(name, new CultureInfo(name));
            }

            foreach (KeyValuePair<string, CultureInfo> item in _cultures)
            {
                comboBoxLanguage.Items.Add(item.Value);
            }
        }

        private void FormSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK comes from buttonOK's DialogResult and the AcceptButton; any other close skips
            // every write below and leaves the stored settings as they were.
            if (DialogResult == DialogResult.OK)
            {
                ProjectManagerSettings.Settings.SetInteger("DaysForCheck", Convert.ToInt32(DaysBetweenChecks.Value));

                ProjectManagerSettings.Settings.SetInteger("DefaultTabPageIndex", comboBoxDefaultPage.SelectedIndex);

                // Convert.ToInt32 is safe here because both controls have no decimal places, so
                // their values are whole numbers.
                ProjectManagerSettings.Settings.SetInteger("HighRatingValue", Convert.ToInt32(numericHighest.Value));
                ProjectManagerSettings.Settings.SetInteger("LowRatingValue", Convert.ToInt32(numericLowest.Value));

                ProjectManagerSettings.Settings.SetColor("HighestRatingColor", labelColorHighest.BackColor);
                ProjectManagerSettings.Settings.SetColor("HighRatingColor", labelColorHigh.BackColor);
                ProjectManagerSettings.Settings.SetColor("NormalRatingColor", labelColorBaseline.BackColor);
                ProjectManagerSettings.Settings.SetColor("LowRatingColor", labelColorLow.BackColor);
                ProjectManagerSettings.Settings.SetColor("LowestRatingColor", labelColorLowest.BackColor);

                // Version Check
                ProjectManagerSettings.Settings.SetBoolean("EnableVersionCheck", EnableVersionCheck.Checked);

                // Logging
                ProjectManagerSettings.Settings.SetBoolean("LoggingOn", checkBoxLogging.Checked);

                ProjectManagerSettings.Settings.SetBoolean("DisplayReportsInWindow", checkBoxReportsInWindow.Checked);
                ProjectManagerSettings.Settings.SetBoolean("BiDirectionalTaskLinking", checkBoxBiDirectional.Checked);
                ProjectManagerSettings.Settings.SetBoolean("AutomaticTaskAssignment", checkBoxAssignUser.Checked);

                // Language
                if (null != comboBoxLanguage.SelectedItem) ProjectManagerSettings.Settings.SetString("Language", (comboBoxLanguage.SelectedItem as CultureInfo).Name);

                ProjectManagerSettings.Settings.SetString("DefaultFolderPath", textBoxDefaultFolder.Text);

                ProjectManagerSettings.Settings.SetString("DefaultImportFolderPath", textBoxImportDefaultFolder.Text);

                ProjectManagerSettings.Settings.SetString("DefaultExportFolderPath", textBoxExportDefaultFolder.Text);

                // Exporter - Saving
                ProjectManagerSettings.Settings.SetInteger("MinutesForSave", Convert.ToInt32(numericSaveMinutes.Value));
                ProjectManagerSettings.Settings.SetBoolean("EnableAutoSave", checkBoxEnableSave.Checked);

                // Every plugin is saved, not just the selected one, under keys built from its Id:
                // a plugin with Id "X" gets "X-Exporter" and "X-Exporter-LoggedIn".
                foreach (IAutoExporter exporter in ProjectMainForm.AutoExportPlugins)
                {
                    ProjectManagerSettings.Settings.SetBoolean(exporter.Id + "-Exporter", exporter.Enabled);
                    ProjectManagerSettings.Settings.SetBoolean(exporter.Id + "-Exporter-LoggedIn", exporter.LoggedInUserOnly);
                }
            }
        }

        /// <summary>
        /// The High band ends one below the Highest threshold: Highest 2 gives "1 to 1", Highest 5
        /// gives "1 to 4".
        /// </summary>
        private void numericHighest_ValueChanged(object sender, EventArgs e)
        {
            _high = numericHighest.Value - 1;
            labelHigh.Text = string.Format("1 to {0}", _high);
        }

        /// <summary>
        /// Mirror of the high side: Lowest -2 gives "-1 to -1", matching the designer's starting
        /// text, and Lowest -5 gives "-1 to -4".
        /// </summary>
        private void numericLowest_ValueChanged(object sender, EventArgs e)
        {
            _low = numericLowest.Value + 1;
            labelLow.Text = string.Format("-1 to {0}", _low);
        }

        /// <summary>
        /// The shared colour dialog opens on the swatch's current colour, and only OK replaces it;
        /// nothing is stored until the form closes with OK.
        /// </summary>
        private void labelColorHighest_Click(object sender, EventArgs e)
        {
            colorDialogRating.Color = labelColorHighest.BackColor;
            if (colorDialogRating.ShowDialog() == DialogResult.OK)
            {
                labelColorHighest.BackColor = colorDialogRating.Color;
            }
        }

        private void labelColorHigh_Click(object sender, EventArgs e)
        {
            colorDialogRating.Color = labelColorHigh.BackColor;
            if (colorDialogRating.ShowDialog() == DialogResult.OK)
            {
                labelColorHigh.BackColor = colorDialogRating.Color;
            }
        }

        private void labelColorBaseline_Click(object sender, EventArgs e)
        {
            colorDialogRating.Color = labelColorBaseline.BackColor;
            if (colorDialogRating.ShowDialog() == DialogResult.OK)
            {
                labelColorBaseline.BackColor = colorDialogRating.Color;
            }
        }

        private void labelColorLow_Click(object sender, EventArgs e)
        {
            colorDialogRating.Color = labelColorLow.BackColor;
            if (colorDialogRating.ShowDialog() == DialogResult.OK)
            {
                labelColorLow.BackColor = colorDialogRating.Color;
            }
        }

        private void labelColorLowest_Click(object sender, EventArgs e)
        {
            colorDialogRating.Color = labelColorLowest.BackColor;
            if (colorDialogRating.ShowDialog() == DialogResult.OK)
            {
                labelColorLowest.BackColor = colorDialogRating.Color;
            }
        }

        /// <summary>
        /// Restores the same colours Load uses as fallbacks; thresholds are untouched and nothing
        /// is persisted until OK.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            labelColorHighest.BackColor = Color.OrangeRed;
            labelColorHigh.BackColor = Color.Salmon;
            labelColorBaseline.BackColor = Color.Gainsboro;
            labelColorLow.BackColor = Color.LightSteelBlue;
            labelColorLowest.BackColor = Color.SteelBlue;
        }

        /// <summary>
        /// The culture switch applies to the UI thread at once, so it holds even if the dialog is
        /// then cancelled; only the stored Language value waits for OK.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set Selected Language to selected one for Language Switching
            CultureInfo ci = comboBoxLanguage.SelectedItem as CultureInfo;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// The folder text boxes are read-only, so these browse buttons are the only way to change
        /// the paths; cancelling the dialog keeps the old text.
        /// </summary>
        private void buttonDefaultFolder_Click(object sender, EventArgs e)
        {
            // Get the Default Folder
            folderBrowserDialog1.SelectedPath = textBoxDefaultFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxDefaultFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBoxImportDefaultFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxImportDefaultFolder.Text = folderBrowserDialog1.SelectedPath;
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBoxExportDefaultFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxExportDefaultFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The CheckedChanged handlers are detached while the selected plugin's values are copied
        /// into the checkboxes; otherwise loading them would fire the handlers and write the same
        /// values straight back into the plugin.
        /// </summary>
        private void listBoxAutoExporterSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            IAutoExporter exporter = listBoxAutoExporterSettings.SelectedItem as IAutoExporter;
            if (null != exporter)
            {
                checkBoxExporterEnabled.CheckedChanged -= new EventHandler(checkBoxExporterEnabled_CheckedChanged);
                checkBoxExporterEnabled.Checked = exporter.Enabled;
                checkBoxExporterEnabled.CheckedChanged += new EventHandler(checkBoxExporterEnabled_CheckedChanged);

                checkBoxExporterLoggedInOnly.CheckedChanged -= new EventHandler(checkBoxExporterLoggedInOnly_CheckedChanged);
                checkBoxExporterLoggedInOnly.Checked = exporter.LoggedInUserOnly;
                checkBoxExporterLoggedInOnly.CheckedChanged += new EventHandler(checkBoxExporterLoggedInOnly_CheckedChanged);

                if (exporter.HasConfiguration)
                {
                     buttonAutoExportMoreSettings.Enabled = true;

                }
                else
                {
                    buttonAutoExportMoreSettings.Enabled = false;
                }

                // Execute is enabled for any selected plugin, whether or not it is marked Enabled.
                buttonExecuteExporter.Enabled = true;
            }
            else buttonExecuteExporter.Enabled = false;
        }

        /// <summary>
        /// Writes straight onto the plugin object, so the change survives a Cancel in memory even
        /// though only an OK close persists it.
        /// </summary>
        private void checkBoxExporterEnabled_CheckedChanged(object sender, EventArgs e)
        {
            IAutoExporter exporter = listBoxAutoExporterSettings.SelectedItem as IAutoExporter;
            if (null != exporter)
                exporter.Enabled = checkBoxExporterEnabled.Checked;
        }

        /// <summary>
        /// The button is already disabled for plugins without configuration; the HasConfiguration
        /// check guards against it anyway.
        /// </summary>
        private void buttonAutoExportMoreSettings_Click(object sender, EventArgs e)
        {
            IAutoExporter exporter = listBoxAutoExporterSettings.SelectedItem as IAutoExporter;
            if (null != exporter)
            {
                if (exporter.HasConfiguration)
                    exporter.Configure(_manager);
            }
        }

        /// <summary>
        /// Without a selected task exporter, the button keeps whatever state it had before.
        /// </summary>
        private void listBoxTaskExporterSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            ITaskExporter exporter = listBoxTaskExporterSettings.SelectedItem as ITaskExporter;
            if (null != exporter)
            {
                if (exporter.HasConfiguration)
                    buttonTaskExporterMoreSettings.Enabled = true;
                else
                    buttonTaskExporterMoreSettings.Enabled = false;
            }
        }

        private void buttonTaskExporterMoreSettings_Click(object sender, EventArgs e)
        {
            ITaskExporter exporter = listBoxTaskExporterSettings.SelectedItem as ITaskExporter;
            if (null != exporter)
            {
                if (exporter.HasConfiguration)
                    exporter.Configure(_manager);
            }

        }

        private void checkBoxExporterLoggedInOnly_CheckedChanged(object sender, EventArgs e)
        {
            IAutoExporter exporter = listBoxAutoExporterSettings.SelectedItem as IAutoExporter;
            if (null != exporter)
                exporter.LoggedInUserOnly = checkBoxExporterLoggedInOnly.Checked;
        }

        /// <summary>
        /// Runs the export immediately against the current manager after the user confirms,
        /// independent of the OK/Cancel result of the settings dialog.
        /// </summary>
        private void buttonExecuteExporter_Click(object sender, EventArgs e)
        {
            IAutoExporter exporter = listBoxAutoExporterSettings.SelectedItem as IAutoExporter;
            if (null != exporter)
            {
                if (MessageBox.Show("Execute the selected Exporter?", "Confirmation",MessageBoxButtons.OKCancel) == DialogResult.OK)
                    exporter.AutoExport(_manager);
            }

        }

        /// <summary>
        /// A null Definition tells the edit form to create a new view; on OK it is added to the
        /// shared collection keyed by its Id unless already present, then the list is rebuilt.
        /// </summary>
        private void buttonAddSummary_Click(object sender, EventArgs e)
        {
            FormEditSummaryView frm = new FormEditSummaryView();
            frm.Definition = null;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (!ProjectMainForm.SummarySettings.Summaries.ContainsValue(frm.Definition))
                    ProjectMainForm.SummarySettings.Summaries.Add(frm.Definition.Id, frm.Definition);

                populateSummaryViews();
            }
        }

        /// <summary>
        /// Definitions with an empty Guid are shown but cannot be edited or deleted; with no
        /// selection both buttons are disabled.
        /// </summary>
        private void listBoxSummaryViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxSummaryViews.SelectedItems.Count > 0)
            {
                ProjectSummaryDefinition def = listBoxSummaryViews.SelectedItem as ProjectSummaryDefinition;

                if (def.Id == Guid.Empty)
                {
                    buttonEditSummary.Enabled = false;
                    buttonDeleteSummary.Enabled = false;
                }
                else
                {
                    buttonEditSummary.Enabled = true;
                    buttonDeleteSummary.Enabled = true;
                }
            }
            else
            {
                buttonDeleteSummary.Enabled = false;
                buttonEditSummary.Enabled = false;
            }
        }

        /// <summary>
        /// The existing object is handed to the edit form; if the same object comes back it is
        /// already in the collection and only the list is rebuilt, otherwise the returned
        /// definition is added under its Id.
        /// </summary>
        private void buttonEditSummary_Click(object sender, EventArgs e)
        {
            if (listBoxSummaryViews.SelectedItems.Count > 0)
            {
                ProjectSummaryDefinition def = listBoxSummaryViews.SelectedItem as ProjectSummaryDefinition;
                FormEditSummaryView frm = new FormEditSummaryView();
                frm.Definition = def;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (!ProjectMainForm.SummarySettings.Summaries.ContainsValue(frm.Definition))
                        ProjectMainForm.SummarySettings.Summaries.Add(frm.Definition.Id, frm.Definition);

                    populateSummaryViews();
                }
            }
        }

        /// <summary>
        /// Removes the definition by Id at once, without confirmation, and independent of how the
        /// settings dialog later closes.
        /// </summary>
        private void buttonDeleteSummary_Click(object sender, EventArgs e)
        {
            if (listBoxSummaryViews.SelectedItems.Count > 0)
            {
                ProjectSummaryDefinition def = listBoxSummaryViews.SelectedItem as ProjectSummaryDefinition;
                ProjectMainForm.SummarySettings.Summaries.Remove(def.Id);
                populateSummaryViews();
            }
        }
    }
}
