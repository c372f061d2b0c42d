/*
 * Builds and starts the application's main window. The constructor loads configuration files from
 * the executable's folder, writing default files back when some are missing. It reads the version
 * bytes and trial settings, attaches the same store event handlers to the last-used source and to
 * every other configured source, and falls back to another available source when needed. It then
 * places the task tree, restores the window and filter state, starts the update-check timer, opens
 * a project path given on the command line, and builds the plugin and summary tabs. The Load
 * handler creates the milestone and task views, rebuilds the main tabs, loads the project manager,
 * and sets up the version check and auto-save. Static fields expose the form, the source, the
 * settings and the plugin lists to other code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using SelroVik;
using TSControls;
using TSGlobalize;
using ProjectControls;
using ProjectDataLayer;
using ProjectLib;
using ProjectPlugins;
using ProjectSettings;
using ProjectSecurity;
using ProjectUserControls;
using ProjectSources;
using System.IO;
using SettingsLib;

namespace ProjectManagerUI
{
    public partial class ProjectMainForm : Form, ISubscriber
    {
        /// <summary>
        /// Win32 values: the WM_SYSCOMMAND message id, followed by the SC_MAXIMIZE, SC_MINIMIZE and
        /// SC_RESTORE command codes carried in that message's wParam.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_RESTORE = 0xF120;
        
        private const int RF_TESTMESSAGE = 0xA123;
        /// <summary>
        /// Assigned as the first step of the constructor, so it refers to the most recently
        /// constructed main form, even while that form is still being built.
        /// </summary>
        public static ProjectMainForm Instance;
        /// <summary>
        /// The English default is replaced by its translated text in doTranslations, so after
        /// construction the field holds the localized form of "Show All".
        /// </summary>
        private string _tagFilter = "Show All";
        private ProjectLib.Label _labelFilter = null;
        private ProjectLib.Label _labelMilestoneFilter = null;
        /// <summary>
        /// Starts as ReadOnly and is passed to each summary display, each tab plugin and the
        /// project and milestone edit dialogs, so they all open in the same mode.
        /// </summary>
        private EditModeType _editMode = EditModeType.ReadOnly;
        private bool _showArchivedProjects = false;
        private bool _hideCompletedMilestones = false;
        private bool _hideCompletedTasks = false;
        /// <summary>
        /// Set to true only by resetTabs, when the stored default tab index is 0; in that case the
        /// tab control is left hidden.
        /// </summary>
        private bool _globalOverviewDisplayed = false;

        private FormUsers _usersForm = null;

        private ProjectConnectionSettings _connectionSettings;
        private ProjectSummarySettings _summarySettings;

        public static SerialNumber Serial;

        /// <summary>
        /// Created in the constructor before InitializeComponent runs, so it exists before any
        /// designer-created control could reach it.
        /// </summary>
        public static List<FormTask> TaskFormList;

        /// <summary>
        /// These private lists are created in the constructor, and the static fields below are
        /// pointed at the same list objects, so an item added through either reference is seen
        /// through both.
        /// </summary>
        private List<IAttachment> _attachmentPlugins;
        private List<ITaskExporter> _taskExportPlugins;
        private List<IAutoExporter> _autoExportPlugins;
        private List<IProjectPlugin> _projectPlugins;

        public static List<IAttachment> AttachmentPlugins;
        public static List<ITaskExporter> TaskExportPlugins;
        public static List<IAutoExporter> AutoExportPlugins;
        public static List<IProjectPlugin> ProjectPlugins;
        /// <summary>
        /// Name-to-Type maps that are handed by reference to every summary display, so each display
        /// sees whatever entries the maps hold when it uses them.
        /// </summary>
        public static Dictionary<string, Type> VisualRenderers;
        public static Dictionary<string, Type> ProjectVisualPlugins;

        /// <summary>
        /// Read from the "Trial" setting with a default of 15, and copied onto TrialManager both at
        /// construction and again in each TestTrial call.
        /// </summary>
        public static int TrialDays;
        public static TrialManager TrialManager;

        /// <summary>
        /// Filled from integer settings by a byte cast, which keeps only the low 8 bits in an
        /// unchecked context: for example, a stored 300 becomes 44, and a missing key gives 0.
        /// </summary>
        public static byte Company, Product, Major, Minor, Release;

        public static char[] Code;

        /// <summary>
        /// Static copies of the instance settings, assigned in the constructor once loading or
        /// defaulting has produced a non-null object.
        /// </summary>
        public static ProjectConnectionSettings ConnectionSettings = null;
        public static ProjectSummarySettings SummarySettings = null;

        private ProjectManager _manager;
        private FormLabels _labelForm;
        private FormTaskSearch _taskSearchForm;
        private UserControlTaskTree _projectTree;
        private ProjectTaskView _taskView;
        private ProjectMilestoneView _milestoneView;

        private List<ReportSurfaceControl> _reportControls;
        private List<UserControlVisualDisplay> _summaries;

        /// <summary>
        /// Created disabled in the constructor; the Load handler sets its interval from the saved
        /// minutes and enables it only when auto-save is on.
        /// </summary>
        private Timer _autoSaveTimer;
        private Timer _updateCheckTimer;

        private FormWindowState _currentState;
        private NotifyBalloonAction _balloonAction;

        private StatusStrip statusStripMainForm;
        private MenuStrip menuStripMainForm;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStrip toolStripMainForm;
        private ToolStripComboBox toolStripComboBoxProjects;
        private TabControl tabControl1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripStatusLabel toolStripStatusLabelFile;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private BackgroundWorker backgroundWorkerVersionCheck;
        private Timer timerTrialMessage;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolStripMenuItemExport;
        private ToolStripMenuItem visitBranoTecToolStripMenuItem;
        private ToolStripMenuItem supportAndForumToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton toolStripButtonLabelProject;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem globalClockOutToolStripMenuItem;
        private ToolStripButton toolStripButtonProjectClockInOut;
        private ToolStripMenuItem lockedModeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem seeLockInformationToolStripMenuItem;
        private ToolStripMenuItem onLineHelpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator41;
        private HelpProvider helpProvider1;
        private ToolStripSeparator toolStripSeparator42;
        private TabPage tabPageMilestone;
        private GroupBox groupBoxMilestones;
        private TabPage tabPageProjectSummary;
        private GroupBox groupBoxTasks;
        private Panel visualPanel;
        private ToolStripMenuItem editUsersToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator23;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panelLayout;
        private ToolStripMenuItem viewToolStripMenuItem;
        private Panel panelTaskListing;
        private ToolStripMenuItem overviewPageToolStripMenuItem;
        private SplitContainer splitContainerMilestone;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButtonOverviewPage;
        private ToolStripStatusLabel toolStripStatusLabelLastSerialized;
        private ToolStripStatusLabel toolStripStatusLabelVersion;
        private ToolStripStatusLabel toolStripStatusLabelUser;
        private ToolStripStatusLabel toolStripStatusLabelChanges;
        private ToolStripMenuItem labelManagerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem projectSummaryPageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem milestonePageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolTip toolTipAdds;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private NotifyIcon notifyIconMain;
        private ContextMenuStrip contextMenuStripTray;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem minimizeHidesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem openProjectManagerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private ToolStripButton buttonAddProject;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripButton buttonEditProject;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem editProjectDataPropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripButton toolStripButtonAttachments;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem configureSourcesToolStripMenuItem;
        private TabControl tabControlSummaries;
        private TabPage tabPageMain;
        private ProjectManagerUI.UserControlTaskSummary taskSummaryView;
        private Panel panelMilestoneView;
        private ToolStripMenuItem pageSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem addProjectToolStripMenuItem;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripMenuItem trashCompletedTasksToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem projectFileWizardToolStripMenuItem;

        private IContainer components = null;

        /// <summary>
        /// The order of steps matters. Settings and sources are prepared first, and
        /// InitializeComponent must run before doTranslations and before the tree is added to
        /// panelLayout, because both use designer-created controls. Window size and location are
        /// applied after InitializeComponent, so the saved values replace the designer defaults.
        /// </summary>
        public ProjectMainForm()
        {
            Instance = this;
            
            // Every configuration file, and the help file, is resolved against the folder that
            // holds the running executable.
            FileInfo fi = new FileInfo(Application.ExecutablePath);

            if (this.DesignMode)
                ProjectManagerSettings.Settings = new ProjectManagerSettings();

            // A client id is created only when the stored one is empty; an id that is already
            // stored is reused and then copied to ClientID.
            if (ProjectManagerSettings.Settings.ClientID == Guid.Empty)
            {
                ProjectManagerSettings.Settings.ClientID = Guid.NewGuid();
            }            
            ClientID = ProjectManagerSettings.Settings.ClientID;

            // load settings
            ProjectSettingsManager settingsManager = new ProjectSettingsManager();

            // pmconf.dat is required. If Load returns null, construction stops with an exception,
            // and the form is never created.
            BasicSettings basicSettings = (BasicSettings)settingsManager.Load(fi.DirectoryName + "\\pmconf.dat");
            if (null == basicSettings)
            {
                throw new Exception("Configuration could not be loaded.  Contact support.");
            }
            // connections.dat is optional. When Load returns null, a default object is built and
            // saved straight away, so the next start finds the file.
            _connectionSettings = (ProjectConnectionSettings)settingsManager.Load(fi.DirectoryName + 
                "\\connections.dat");
            if (null == _connectionSettings)
            {
                _connectionSettings = new ProjectConnectionSettings();
                settingsManager.Save(_connectionSettings, fi.DirectoryName + "\\connections.dat");
            }
            ConnectionSettings = _connectionSettings;
            // Unlike the other files, summaries.dat is also guarded against exceptions. Any
            // failure while loading, including an InvalidCastException from the cast, is replaced
            // with defaults that overwrite the file.
            try
            {
                _summarySettings = (ProjectSummarySettings)settingsManager.Load(fi.DirectoryName +
                    "\\summaries.dat");
                if (null == _summarySettings)
                {
                    _summarySettings = new ProjectSummarySettings();
                    settingsManager.Save(_summarySettings, fi.DirectoryName + "\\summaries.dat");
                }
            }
            catch
            {
                _summarySettings = new ProjectSummarySettings();
                settingsManager.Save(_summarySettings, fi.DirectoryName + "\\summaries.dat");
            }
            SummarySettings = _summarySettings;

            // taskview.dat follows the same null fallback as connections.dat, but an exception
            // during its load is not caught here.
            ProjectTaskViewSettings.Instance = (ProjectTaskViewSettings)settingsManager.Load(fi.DirectoryName +
                "\\taskview.dat");
            if (ProjectTaskViewSettings.Instance == null)
            {
                ProjectTaskViewSettings.Instance = new ProjectTaskViewSettings();
                settingsManager.Save(ProjectTaskViewSettings.Instance, fi.DirectoryName + "\\taskview.dat");
            }

            Company = (byte)basicSettings.GetInteger("Company", 0);
            Product = (byte)basicSettings.GetInteger("Product", 0);
            Major = (byte)basicSettings.GetInteger("Major", 0);
            Minor = (byte)basicSettings.GetInteger("Minor", 0);
            Release = (byte)basicSettings.GetInteger("Release", 0);

            TrialDays = basicSettings.GetInteger("Trial", 15);

            ProjectSettingsGlobals.SecurityKey = basicSettings.GetString("FFA1B0", "");
            ProjectSettingsGlobals.Password = basicSettings.GetString("X65aj90", "");
            Code = ProjectSettingsGlobals.Password.ToCharArray();

            // TrialDays is set after construction, so the manager uses the value from
            // configuration; a missing "Trial" key gives 15.
            TrialManager = new TrialManager(Company, Product, Major, Minor, Release,
                ProjectSettingsGlobals.Password);
            TrialManager.TrialDays = TrialDays;
            // The source list and the last-used source both come from the connection settings, and
            // the last-used source may be null.
            _sources = _connectionSettings.Sources;
            _source = _connectionSettings.LastSource;
            // The last-used source is subscribed first, and only when it is not null.
            if (null != _source)
            {
                _source.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                _source.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                _source.ProjectStore.ProjectManagerSaved +=new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                _source.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                _source.ProjectStore.ProjectStoreConnectionLost += new System.EventHandler(ProjectStore_ProjectStoreConnectionLost);
                _source.ProjectStore.ProjectStoreConnectionRestored += new System.EventHandler(ProjectStore_ProjectStoreConnectionRestored);
            }

            // The remaining sources get the same six handlers. The reference check skips _source,
            // so that source is not subscribed a second time; a double subscription would run each
            // handler twice per event.
            foreach (IProjectSource source in _sources)
            {
                if (source != _source)
                {
                    source.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                    source.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                    source.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                    source.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                    source.ProjectStore.ProjectStoreConnectionLost += new System.EventHandler(ProjectStore_ProjectStoreConnectionLost);
                    source.ProjectStore.ProjectStoreConnectionRestored += new System.EventHandler(ProjectStore_ProjectStoreConnectionRestored);
                }
            }

            // Fallback when there is no last source or it reports as unavailable: the first other
            // source in list order that is available becomes current. For example, with the last
            // source B unavailable and the list [A unavailable, B, C available], C is chosen. If
            // no source is available, _source is left as it was, which may be null.
            if (_source == null || !_source.IsAvailable())
            {
                // try to find an active source
                if (_sources.Count > 0)
                {
                    foreach (IProjectSource source in _sources)
                    {
                        if (source != _source)
                        {
                            if (source.IsAvailable())
                            {
                                _source = source;
                                break;
                            }
                        }
                    }
                }
            }
            

            // These collections must exist before loadPlugins and loadProjectSummaries run at the
            // end of the constructor.
            _reportControls = new List<ReportSurfaceControl>();

            _attachmentPlugins = new List<IAttachment>();
            _taskExportPlugins = new List<ITaskExporter>();
            _autoExportPlugins = new List<IAutoExporter>();
            _projectPlugins = new List<IProjectPlugin>();
            VisualRenderers = new Dictionary<string, Type>();
            ProjectVisualPlugins = new Dictionary<string, Type>();
            _summaries = new List<UserControlVisualDisplay>();


            // The static fields alias the private lists rather than copy them.
            AttachmentPlugins = _attachmentPlugins;
            TaskExportPlugins = _taskExportPlugins;
            AutoExportPlugins = _autoExportPlugins;
            ProjectPlugins = _projectPlugins;

            

            TaskFormList = new List<FormTask>();
            InitializeComponent();   
            doTranslations();
            
            // The tree is created in code rather than by the designer, and is docked to fill
            // panelLayout.
            _projectTree = new UserControlTaskTree();


            // ResumeLayout sits in finally, so layout resumes even if wiring an event handler
            // throws.
            _projectTree.SuspendLayout();
            try
            {
                _projectTree.Visible = true;
                _projectTree.Dock = DockStyle.Fill;
                // In each tree event, sender is the clicked Project, Milestone or Task. A
                // double-click opens an editor, and a GoTo click navigates to the item.
                _projectTree.ProjectDoubleClicked += new EventHandler(_projectTree_ProjectDoubleClicked);
                _projectTree.MilestoneDoubleClicked += new EventHandler(_projectTree_MilestoneDoubleClicked);
                _projectTree.TaskDoubleClicked +=new EventHandler(_projectTree_TaskDoubleClicked);
                _projectTree.ProjectGoToClicked += new EventHandler(_projectTree_ProjectGoToClicked);
                _projectTree.MilestoneGoToClicked +=new EventHandler(_projectTree_MilestoneGoToClicked);
                _projectTree.TaskGoToClicked +=new EventHandler(_projectTree_TaskGoToClicked); 
                panelLayout.Controls.Add(_projectTree);
                
            }
            finally
            {
                _projectTree.ResumeLayout();
            }


            // Double buffering with all painting done in WM_PAINT reduces flicker when the form
            // redraws.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);


            // The compiled help file is expected next to the executable.
            string helpPath = fi.DirectoryName + "\\projectmanager.chm";
            helpProvider1.HelpNamespace = helpPath;
            Properties.Settings.Default.Reload();

            // The saved size and location are applied here. A location that has become off-screen
            // is corrected horizontally in the Load handler by EnsureFormVisible.
            this.Size = ProjectManagerSettings.Settings.MainFormSize;
            this.Location = ProjectManagerSettings.Settings.MainFormLocation;
            if (ProjectManagerSettings.Settings.MainFormMaximized)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;

            // Both completed-item filters default to false when no saved value exists.
            _hideCompletedMilestones = ProjectManagerSettings.Settings.GetBoolean("_hideCompletedMilestones", false);
            _hideCompletedTasks = ProjectManagerSettings.Settings.GetBoolean("_hideCompletedTasks", false);

            _autoSaveTimer = new Timer();
            _autoSaveTimer.Tick += new EventHandler(_autoSaveTimer_Tick);
            // Every 10 seconds the store is asked whether another client saved the file.
            _updateCheckTimer = new Timer();
            _updateCheckTimer.Interval = 10000;
            _updateCheckTimer.Tick += new EventHandler(_updateCheckTimer_Tick);
            _updateCheckTimer.Enabled = true;
      
            // Element 0 of GetCommandLineArgs is the program path, so args[1] is the first user
            // argument. Only that one argument is used, and any further arguments are ignored.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                openLocalProjectFile(args[1]);
            }
            
            // The status bar shows the selected file of whichever source the fallback above chose.
            if (Source != null)
                toolStripStatusLabelFile.Text = Source.SelectedProjectFile;

            // load plugins and summaries
            loadPlugins();

            // Each summary display receives the plugin and renderer collections by reference, so
            // it sees whatever loadPlugins placed in them.
            loadProjectSummaries();
        }

        /// <summary>
        /// Rebuilds the summary tabs from scratch, so calling it again replaces the tabs rather
        /// than adding to them. Old pages are disposed and removed, and _summaries is emptied. One
        /// tab is then built per visible definition, and all new tabs are added in a single
        /// AddRange call.
        /// </summary>
        private void loadProjectSummaries()
        {   
            tabControlSummaries.SuspendLayout();
            foreach (TabPage page in tabControlSummaries.TabPages)
            {
                page.Dispose();
                page.Controls.Clear();
            }
            tabControlSummaries.TabPages.Clear();
            _summaries.Clear();
            
            // this is the id of the visual online help definition, this visual does not display
            Guid guidOnlineHelp = new Guid("{2044CEDC-A3AB-41c5-9375-27F14ED09526}");
            // New pages are gathered first and added together, so the tab control handles a single
            // range addition.
            List<TabPage> pagesToAdd = new List<TabPage>();
            // Tabs follow the enumeration order of the Summaries dictionary's values.
            foreach (ProjectSummaryDefinition definition in _summarySettings.Summaries.Values)
            {
                // Pages the user set not to show (Settings, Summary Views) get no tab.
                if (definition.Id == guidOnlineHelp || !definition.Visible)
                    continue;
                // The tab caption is the definition name exactly as stored; it is not passed
                // through the Localizer.
                TabPage tpge = new TabPage(definition.Name);
                tpge.BackColor = System.Drawing.Color.Transparent;
                tpge.UseVisualStyleBackColor = true;
                tpge.Padding = new System.Windows.Forms.Padding(3);

                // Each display gets its definition, this form as subscriber, the shared export,
                // plugin and renderer collections, and the current edit mode before LoadVisual
                // runs.
                UserControlVisualDisplay ucvd = new UserControlVisualDisplay();
                ucvd.Id = definition.Id;
                ucvd.Definition = definition;
                ucvd.Subscriber = this;
                ucvd.Exporters = TaskExportPlugins;
                ucvd.Plugins = ProjectMainForm.ProjectVisualPlugins;
                ucvd.Renderers = ProjectMainForm.VisualRenderers;
                ucvd.Mode = _editMode;
                tpge.Controls.Add(ucvd);
                // Overview and VisualType are set before LoadVisual, so the visual loads as a
                // non-overview chart.
                ucvd.Overview = false;
                ucvd.VisualType = VisualType.Chart;
                ucvd.LoadVisual();
                
                // The fixed size and origin are only starting values, because Dock.Fill resizes
                // the display to the tab page once layout runs.
                ucvd.Size = new System.Drawing.Size(200, 200);
                ucvd.Location = new System.Drawing.Point(0, 0);
                ucvd.Dock = DockStyle.Fill;
                _summaries.Add(ucvd);
                pagesToAdd.Add(tpge);
            }
            tabControlSummaries.TabPages.AddRange(pagesToAdd.ToArray());
            tabControlSummaries.ResumeLayout();
        }

        /// <summary>
        /// The "as" cast gives null when sender is not a Task, and that null is passed on to the
        /// navigation operation; the two handlers below work the same way.
        /// </summary>
        private void _projectTree_TaskGoToClicked(object sender, EventArgs e)
        {
            navigateToTaskOperation(sender as Task);
        }

        private void _projectTree_MilestoneGoToClicked(object sender, EventArgs e)
        {
            navigateToMilestoneOperation(sender as Milestone);
        }

        private void _projectTree_ProjectGoToClicked(object sender, EventArgs e)
        {
            navigateToProjectOperation(sender as Project);
        }


        /// <summary>
        /// Requires _manager to be set, because the selected task is written straight to it.
        /// </summary>
        private void userControlTaskListViewMain_CurrentTaskChanged(object sender, EventArgs e)
        {
            _manager.CurrentTask = sender as Task;
        }

        private void _projectTree_TaskDoubleClicked(object sender, EventArgs e)
        {
            editTaskOperation(sender as Task);
        }

        private void _projectTree_MilestoneDoubleClicked(object sender, EventArgs e)
        {
            // The current edit mode is forwarded, so in ReadOnly mode the milestone dialog opens
            // read-only.
            EditMilestone(_manager, sender as Milestone, _editMode);
        }

        private void _projectTree_ProjectDoubleClicked(object sender, EventArgs e)
        {
            // The attachment plugin list is passed so that the project editor can offer
            // attachments.
            EditProject(_manager, _attachmentPlugins, sender as Project, _editMode);
        }

        /// <summary>
        /// Two menu captions are translated one by one, and then the whole control tree is
        /// translated. The filter default is also replaced with the translated text.
        /// </summary>
        private void doTranslations()
        {
            toolStripMenuItem1.Text = Localizer.Instance.Translate(toolStripMenuItem1.Text);
            toolsToolStripMenuItem.Text = Localizer.Instance.Translate(toolsToolStripMenuItem.Text);


            Localizer.Instance.TranslateControls(this);
            _tagFilter = Localizer.Instance.Translate("Show All");
        }

        /// <summary>
        /// Static wrapper over the shared _source field. It is set by the constructor's fallback
        /// logic and read in this file for the status bar text.
        /// </summary>
        public static IProjectSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

      
        /// <summary>
        /// Rebuilds the main tab set while the tab control is hidden: two fixed pages first, then
        /// one page per eligible plugin. Stored index 0 leaves the control hidden and marks the
        /// overview as shown. Index 1 selects the summary tab, and index 2 (the default) selects
        /// the milestone tab. Any other value, for example 5, selects the summary tab and rewrites
        /// the setting to 1.
        /// </summary>
        private void resetTabs()
        {
            tabControl1.Visible = false;

            tabControl1.SuspendLayout();
            try
            {
                // add default tabs
                tabControl1.TabPages.Clear();
                tabControl1.TabPages.Add(tabPageProjectSummary);
                tabControl1.TabPages.Add(tabPageMilestone);
                int tabIndex = ProjectManagerSettings.Settings.GetInteger("DefaultTabPageIndex", 2);
                if (tabIndex == 0)
                {
                    _globalOverviewDisplayed = true;
                }
                else if (tabIndex == 1)
                {
                    tabControl1.SelectedTab = tabPageProjectSummary;
                    tabControl1.Visible = true;
                }
                else if (tabIndex == 2)
                {
                    tabControl1.SelectedTab = tabPageMilestone;
                    tabControl1.Visible = true;
                }
                else
                {
                    tabControl1.SelectedTab = tabPageProjectSummary;
                    tabControl1.Visible = true;
                    // reset it
                    ProjectManagerSettings.Settings.SetInteger("DefaultTabPageIndex", 1);
                }
                // Only plugins with Overview false and Visible true get a tab. Mode and Surface
                // are set before Render and Open, and the page's Tag keeps the plugin. On the
                // first call from Load, _manager may still be null, because loadProjectManager
                // runs later.
                foreach (IProjectPlugin plugin in _projectPlugins)
                {
                    if (!plugin.Overview && plugin.Visible)
                    {
                        TabPage page = new TabPage(Localizer.Instance.Translate(plugin.Name));

                        page.UseVisualStyleBackColor = true;
                        page.BackColor = System.Drawing.Color.Transparent;
                        page.Tag = plugin;
                        plugin.Mode = _editMode;
                        plugin.Surface = page;
                        plugin.Render(_manager, null);
                        plugin.Open(plugin.Name);
                        tabControl1.TabPages.Add(page);
                    }
                }
            }
            finally
            {
                tabControl1.ResumeLayout();
            }
            
        }

        /// <summary>
        /// Only the horizontal position is tested, against the working area of the screen that
        /// holds the form. For example, with a working area from 0 to 1920 and X = 2500, the form
        /// moves to the working area's top-left corner, and the vertical position is then replaced
        /// as well.
        /// </summary>
        public static void EnsureFormVisible(Form form)
        {
            Screen screen = Screen.FromControl(form);

            if (form.Location.X < screen.WorkingArea.Left || form.Location.X > screen.WorkingArea.Right)
            {
                form.Location = new Point(screen.WorkingArea.X, screen.WorkingArea.Y);
            }
        }

        /// <summary>
        /// Order: the views are built, then window state is restored, the tabs are rebuilt, toolbar
        /// buttons are hidden, the project manager is loaded, and finally the version check and
        /// auto-save are set up.
        /// </summary>
        private void ProjectMainForm_Load(object sender, EventArgs e)
        {
            // Both views are rendered without a manager and opened under fixed names, before any
            // project is loaded.
            _milestoneView = new ProjectMilestoneView();
            _milestoneView.Surface = panelMilestoneView;
            _milestoneView.Subscriber = this;
            _milestoneView.Render(null, null);
            _milestoneView.Open("MainMilestoneView");
           
            _taskView = new ProjectTaskView();
            _taskView.Surface = panelTaskListing;
            _taskView.Subscriber = this;
            _taskView.Render(null, TaskExportPlugins);
            _taskView.Open("MainTaskList");

            _projectTree.LoadSizes();
     
            notifyIconMain.Visible = true;
            EnsureFormVisible(this);
            // The handler is detached while the saved value is applied, so restoring the check
            // mark does not run the change handler. The finally block re-attaches it even if
            // reading the setting throws.
            minimizeHidesToolStripMenuItem.CheckedChanged -= minimizeHidesToolStripMenuItem_CheckedChanged;
            try
            {
                minimizeHidesToolStripMenuItem.Checked = ProjectManagerSettings.Settings.GetBoolean("HideWhenMinimized", false);
            }
            finally
            {
                minimizeHidesToolStripMenuItem.CheckedChanged += minimizeHidesToolStripMenuItem_CheckedChanged;
            }
            
            // The saved splitter position defaults to 300 pixels.
            splitContainerMilestone.SplitterDistance = ProjectManagerSettings.Settings.GetInteger("splitContainerMilestone.SplitterDistance", 300);
            
            resetTabs();
            
            // The result is ignored here, and the method returns true in every case.
            checkActivationOperation();
            setTrialNotices();
            toolStripButtonOverviewPage.Visible = false;
            toolStripSeparator9.Visible = false;
            toolStripButtonProjectClockInOut.Visible = false;
            toolStripButtonLabelProject.Visible = false;
            toolStripButtonLabelProject.Visible = false;
            toolStripSeparator28.Visible = false;
            toolStripButtonProjectClockInOut.Visible = false;
            buttonAddProject.Visible = false;
            buttonEditProject.Visible = false;
            toolStripSeparator9.Visible = false;
            toolStripSeparator35.Visible = false;
            toolStripSeparator31.Visible = false;
            toolStripSeparator38.Visible = false;
            toolStripButtonAttachments.Visible = false;

            loadProjectManager();

            // check for version updates if enabled
            bool doCheck = ProjectManagerSettings.Settings.GetBoolean("EnableVersionCheck", false);
            DateTime lastChecked = ProjectManagerSettings.Settings.GetDate("VersionLastChecked", DateTime.Now.Date);
            int dayInterval = ProjectManagerSettings.Settings.GetInteger("DaysForCheck", 7);
            if (doCheck)
            {
                DateTime today = DateTime.Now.Date;
                TimeSpan span = today.Subtract(lastChecked);
                if (span.Days >= dayInterval)
                {
                    // do the check
                    backgroundWorkerVersionCheck.RunWorkerAsync(false);
                    ProjectManagerSettings.Settings.SetDate("VersionLastChecked", DateTime.Now.Date);
                }
            }
            else
                ProjectManagerSettings.Settings.SetDate("VersionLastChecked", DateTime.Now.Date);

            // 600000 ms is 10 minutes, but setTrialNotices has already disabled this timer.
            timerTrialMessage.Interval = 600000;
            int m;
            if (ProjectManagerSettings.Settings.GetBoolean("EnableAutoSave", false))
            {
                // Minutes are converted to milliseconds, so the default of 5 gives 300000.
                m = ProjectManagerSettings.Settings.GetInteger("MinutesForSave", 5);
                _autoSaveTimer.Interval = m * 60000;
                _autoSaveTimer.Enabled = true;
            }
            else
                _autoSaveTimer.Enabled = false;

            this.BringToFront();
            this.Activate();
        }

        /// <summary>
        /// Sets the window title to the translated product name and keeps the trial message timer
        /// off.
        /// </summary>
        private void setTrialNotices()
        {
            this.Text = string.Format(Localizer.Instance.Translate("Project Manager .NET"));
            timerTrialMessage.Enabled = false;
        }

        /// <summary>
        /// When Trial is false, this returns true without consulting the trial manager. Otherwise
        /// it first reapplies TrialDays and then returns the manager's result for the given
        /// randomize flag.
        /// </summary>
        public static bool TestTrial(bool randomize)
        {
            if (Trial)
            {
                TrialManager.TrialDays = TrialDays;
                return TrialManager.TestTrial(randomize);
            }
            else
                return true;
        }

        private bool checkActivationOperation()
        {
            return true;
        }

        /// <summary>
        /// Returns Yes when there is no manager or no unsaved change, so nothing is asked. When
        /// changes exist, it asks Yes/No/Cancel, saves only on Yes, and returns the chosen answer
        /// unchanged.
        /// </summary>
        private DialogResult saveWithCheck()
        {
            DialogResult result = DialogResult.Yes;

           
            if (null == _manager)
                return result;

            if (_manager.Dirty)
            {
                result = MessageBox.Show("Changes have been made. Would you like to save your changes?", "Save", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    saveProjectManager();
                }
            }
            return result;
        }
    }
  
}
