/*
 * Handles the main form's shutdown, saving and loading of the project data through the current
 * source's store, plugin discovery, report display and the messages that plugins send back.
 * Loading asks the store for a project; the store's loaded handler signs the user in, picks edit
 * or read-only mode, takes the manager into `_manager` and refreshes every view. Saving writes
 * through the same store, and each save and each close also runs the auto exporters on `_manager`.
 * `loadPlugins` scans the DLLs beside the executable, creates plugin instances by interface name
 * and fills the menus and plugin lists. Menu handlers later read those instances back from each
 * item's `Tag`, and `Signal` is where reports and plugins ask the form to act.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using System.Xml.Serialization;
using ProjectLib;

using ProjectSettings;
using ProjectControls;
using ProjectUserControls;
using ProjectDataLayer;
using ProjectPlugins;
using SettingsLib;
using SelroVik;
using Microsoft.Win32;
using Infragistics.Win.UltraWinTree;
using TSGlobalize;

namespace ProjectManagerUI
{
    public partial class ProjectMainForm : Form, ISubscriber
    {
        #region ---- Form event methods ----

        /// <summary>
        /// `saveWithCheck` decides whether the close goes ahead; any result other than Cancel lets
        /// the form close.
        /// </summary>
        private void ProjectMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Check to save if edit mode is true

            if (saveWithCheck() == DialogResult.Cancel)
            {
                // Cancelling keeps the form open, so `FormClosed` and its saving of settings don't
                // run.
                e.Cancel = true;
            }
            else
            {
                // Every source in the connection settings closes its project, not only the current
                // `_source`.
                foreach (IProjectSource src in _connectionSettings.Sources)
                    src.ProjectStore.CloseProject();
            }
        }

        /// <summary>
        /// Persists window, view and plugin state when the form has closed. The order is window
        /// settings, unlocking the store, auto export, views and plugins, and last the settings
        /// files and the temp folder.
        /// </summary>
        private void ProjectMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tray icon goes with the window (left visible, its finalizer fails at exit).
            notifyIconMain.Visible = false;
            notifyIconMain.Dispose();

            // With no manager loaded, this return skips all the saving below: no settings, no
            // connections, summaries or task view files, and no temp folder removal.
            if (null == _manager)
                return;

            // Size and location are taken only from a normal window, so a maximized window keeps
            // its last normal bounds and only sets the flag. A minimized window changes none of
            // the three, so `MainFormMaximized` keeps its earlier value.
            if (this.WindowState == FormWindowState.Maximized)
            {
                ProjectManagerSettings.Settings.MainFormMaximized = true;
            }
            else if (this.WindowState != FormWindowState.Minimized)
            {
                ProjectManagerSettings.Settings.MainFormSize = this.Size;
                ProjectManagerSettings.Settings.MainFormLocation = this.Location;
                ProjectManagerSettings.Settings.MainFormMaximized = false;
            }

            // Each key string is the name of the field whose value it stores.
            ProjectManagerSettings.Settings.SetBoolean("_hideCompletedMilestones", _hideCompletedMilestones);
            ProjectManagerSettings.Settings.SetBoolean("_hideCompletedTasks", _hideCompletedTasks);

            ProjectManagerSettings.Settings.SetInteger("splitContainerMilestone.SplitterDistance", splitContainerMilestone.SplitterDistance);

            // The store is unlocked before the auto exporters and the closing of plugins and
            // views.
            _source.ProjectStore.Unlock(false);

            // Runs after the unlock and before plug-ins and views are closed; an exporter that
            // fails here is passed over, so the settings files are still written.
            try
            {
                executeAutoExporters();
            }
            catch
            {
            }

            // Each summary display saves its indexes before plugins and views close.
            foreach (UserControlVisualDisplay ctrl in _summaries)
            {
                ctrl.SaveIndexes();
            }

            // inform (unload) plugins
            foreach (IProjectPlugin p in _projectPlugins)
                p.Close(p.Name);

            // The two views are closed under fixed name strings.
            _taskView.Close("MainTaskList");
            _milestoneView.Close("MainMilestoneView");
            _projectTree.SaveSizes();

            // All three settings files go in the executable's folder, found from
            // `Application.ExecutablePath`.
            FileInfo f = new FileInfo(Application.ExecutablePath);
            ProjectSettingsManager psm = new ProjectSettingsManager();

            if (null != _connectionSettings)
            {
                // The current source is recorded as `LastSource` before the connection settings
                // are written.
                _connectionSettings.LastSource = _source;
                psm.Save(_connectionSettings, f.DirectoryName + "\\connections.dat");
            }
            

            // A settings object that is null is passed over and its file isn't written.
            if (null != _summarySettings)
                psm.Save(_summarySettings, f.DirectoryName + "\\summaries.dat");

            if (null != ProjectTaskViewSettings.Instance)
                psm.Save(ProjectTaskViewSettings.Instance, f.DirectoryName + "\\taskview.dat");

            try
            {
                // `f.Directory` turns into the executable's folder path in this concatenation.
                string tempDir = f.Directory + "\\temp\\";
                if (Directory.Exists(tempDir))
                {
                    string[] files = Directory.GetFiles(tempDir);

                    // Attributes are set to Normal so that read-only files don't stop the
                    // recursive delete. Only files directly in the folder are reset; files in
                    // subfolders keep their attributes.
                    foreach (string file in files)
                        File.SetAttributes(file, FileAttributes.Normal);

                    // Any failure while clearing the temp folder is ignored, so the close still
                    // finishes.
                    Directory.Delete(tempDir, true);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region ---- File menu and toolbar event methods ----

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // `Close` goes through `FormClosing`, so leaving by the menu still asks about saving.
            Close();
        }

        #endregion

        #region ---- Auto save

        /// <summary>
        /// The timer saves only when a manager is loaded and marked dirty. `saveProjectManager`
        /// also saves only in Edit mode, so a read-only session never writes on a tick.
        /// </summary>
        private void _autoSaveTimer_Tick(object sender, EventArgs e)
        {
            if (_manager != null && _manager.Dirty)
            {
                saveProjectManager();
            }
        }
        #endregion

        #region ---- Helper methods ----

        /// <summary>
        /// Saves only in Edit mode and shows a wait cursor, which the `finally` restores on every
        /// path. A failure in the exporters is ignored, while a failed save shows a message and the
        /// exporters don't run.
        /// </summary>
        private void saveProjectManager()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (_editMode == EditModeType.Edit)
                {
                    try
                    {
                        // The manager the store returns replaces `_manager`, and the status strip
                        // is drawn from that returned object.
                        _manager = _source.ProjectStore.SaveProject(_manager);
                        refreshStatusStrip(_manager);
                        try
                        {
                            executeAutoExporters();
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        // An exception from either `SaveProject` or `refreshStatusStrip` ends
                        // here, and this message is its only sign.
                        MessageBox.Show("There was a problem saving the Project Data File.");
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each exporter gets the default export folder fresh from settings, an empty string when
        /// it is unset, and then exports `_manager`. An exception from one exporter ends the loop,
        /// so the exporters after it don't run for that pass.
        /// </summary>
        private void executeAutoExporters()
        {
            foreach (IAutoExporter exp in _autoExportPlugins)
            {
                exp.DefaultPath = ProjectManagerSettings.Settings.GetString("DefaultExportFolderPath", "");
                exp.AutoExport(_manager);
            }
        }

        /// <summary>
        /// Loads the project data from the current source's store. With no source, or when the
        /// store returns no manager, a new project operation is started instead. On success it
        /// restores the project last selected for this manager and shows it.
        /// </summary>
        private void loadProjectManager()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (null != _source)
                {
                    // The store is unlocked before `LoadProject` is called.
                    _source.ProjectStore.Unlock(false);
                    _manager = null; // Let the garbage collector get rid of it
                    _manager = _source.ProjectStore.LoadProject();

                    if (null == _manager)
                    {
                        // A null result is handled like a missing source. The return inside the
                        // `try` still runs the `finally`, so the cursor is reset.
                        newProjectFileOperation();
                        return;
                    }
                }
                else
                {
                    newProjectFileOperation();
                    return;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (null == _manager)
            {
                this.Close();
            }
            else if (_manager != null)
            {
                // `LastProjectSelected` maps a manager Id to the Guid of a project. With no entry
                // for this file, or when the stored project is no longer in `Projects`,
                // `CurrentProject` is set to null. For example, an entry pointing at a deleted
                // project gives null.
                if (ProjectManagerSettings.Settings.LastProjectSelected.ContainsKey(_manager.Id))
                {
                    Guid lastProjectId = ProjectManagerSettings.Settings.LastProjectSelected[_manager.Id];

                    if (_manager.Projects.ContainsKey(lastProjectId))
                        _manager.CurrentProject = _manager.Projects[lastProjectId];
                    else
                        _manager.CurrentProject = null;
                }
                else
                {
                    _manager.CurrentProject = null;
                }

                // The toolbar, hidden while loading, is shown for the project or overview now
                // selected in the combo box.
                setProjectOperation();
            }
        }

        /// <summary>
        /// Rebuilds the Reports, Import and Export menus and the plugin lists from every DLL in the
        /// executable's folder. Each type is created with its parameterless constructor. The `else
        /// if` chain means only the first matching interface counts, so a type that is both a
        /// report and an exporter becomes only a report.
        /// </summary>
        private void loadPlugins()
        {
            reportsToolStripMenuItem.Visible = true;
            // Import is offered only in Edit mode; Reports and Export are always visible.
            if (_editMode == EditModeType.Edit)
                importToolStripMenuItem.Visible = true;
            else
                importToolStripMenuItem.Visible = false;
            toolStripMenuItemExport.Visible = true;
            toolStripSeparator15.Visible = true;
            // The drop-downs are cleared first, so calling this again doesn't add the same menu
            // entries twice.
            reportsToolStripMenuItem.DropDownItems.Clear();
            importToolStripMenuItem.DropDownItems.Clear();
            toolStripMenuItemExport.DropDownItems.Clear();

            // Items are gathered as `PluginObject` wrappers so they can be sorted before they go
            // into the menus.
            ArrayList reportObjects = new ArrayList();
            ArrayList importerObjects = new ArrayList();
            ArrayList exporterObjects = new ArrayList();

            FileInfo me = new FileInfo(Application.ExecutablePath);
            String pluginFolder = me.DirectoryName;

            // Every DLL in the folder is a candidate, including the application's own libraries.
            string[] files = Directory.GetFiles(pluginFolder, "*.dll");

            foreach (string path in files)
            {
                // `DoEvents` lets the UI repaint between DLLs during a long scan.
                Application.DoEvents();

                // A DLL that fails to load or whose types can't be listed (a native library, say)
                // is passed over, and the scan goes on with the next file.
                Type[] assemblyTypes;
                try
                {
                    Assembly pluginAssembly = Assembly.LoadFrom(path);
                    assemblyTypes = pluginAssembly.GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }

                foreach (Type type in assemblyTypes)
                {
                    // `GetInterface` with a simple name matches an interface of that name from any
                    // namespace.
                    if (type.GetInterface("IProjectReport") != null)
                    {
                        try
                        {
                            IProjectReport report = (IProjectReport)Activator.CreateInstance(type);

                            if (null != report)
                            {
                                ToolStripItem newItem = new ToolStripMenuItem();
                                // The menu shows the translated name, while the `PluginObject`
                                // gets the untranslated `ReportName` along with the item.
                                newItem.Text = Localizer.Instance.Translate(report.ReportName);
                                newItem.Tag = report;
                                newItem.Click += new EventHandler(item_Report_Click);
                                PluginObject po = new PluginObject(report.ReportName,
                                                                     newItem);
                                reportObjects.Add(po);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed report is reported in a message box and the trace, and the
                            // scan goes on with the next type.
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("IProjectExporter") != null)
                    {
                        try
                        {
                            IProjectExporter exporter = (IProjectExporter)Activator.CreateInstance(type);

                            if (null != exporter)
                            {
                                // An exporter whose `Displayed` is false gets no menu entry and is
                                // dropped.
                                if (exporter.Displayed)
                                {
                                    ToolStripItem newItem = new ToolStripMenuItem();

                                    // The text is the translated word "Export" followed by the
                                    // translated exporter name.
                                    newItem.Text = Localizer.Instance.Translate("Export") + " " + Localizer.Instance.Translate(exporter.Name);
                                    newItem.Tag = exporter;
                                    newItem.Click += new EventHandler(item_Export_Click);
                                    PluginObject po = new PluginObject(exporter.Name,
                                                                         newItem);
                                    exporterObjects.Add(po);
                                }
                                else
                                    exporter = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("IProjectImporter") != null)
                    {
                        try
                        {
                            IProjectImporter importer = (IProjectImporter)Activator.CreateInstance(type);

                            if (null != importer)
                            {
                                ToolStripItem newItem = new ToolStripMenuItem();

                                // The text is the translated word "Import" followed by the
                                // translated importer name.
                                newItem.Text = Localizer.Instance.Translate("Import") + " " + Localizer.Instance.Translate(importer.Name);
                                newItem.Tag = importer;
                                newItem.Click += new EventHandler(item_Import_Click);
                                PluginObject po = new PluginObject(importer.Name,
                                                                     newItem);
                                importerObjects.Add(po);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("IAttachment") != null)
                    {
                        try
                        {
                            // Only attachment types marked serializable are created; the others
                            // are passed over without a message.
                            if (type.IsSerializable)
                            {
                                IAttachment attach =
                                    (IAttachment)Activator.CreateInstance(type);
                                if (null != attach)
                                    _attachmentPlugins.Add(attach);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("ITaskExporter") != null)
                    {
                        // A task exporter is kept only when its `Displayed` is true; it gets no
                        // menu entry here.
                        ITaskExporter taskexp =
                            (ITaskExporter)Activator.CreateInstance(type);

                        if (null != taskexp && taskexp.Displayed)
                            _taskExportPlugins.Add(taskexp);
                    }
                    else if (type.GetInterface("IAutoExporter") != null)
                    {
                        try
                        {
                            IAutoExporter exp =
                                (IAutoExporter)Activator.CreateInstance(type);
                            if (null != exp)
                            {
                                // Auto exporters are only collected here; their `Enabled` and
                                // `LoggedInUserOnly` are set after the scan.
                                _autoExportPlugins.Add(exp);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("IProjectPlugin") != null)
                    {
                        try
                        {
                            IProjectPlugin plugin =
                                (IProjectPlugin)Activator.CreateInstance(type);

                            if (null != plugin)
                            {
                                // Only plugins reporting `Visible` get the subscriber and edit
                                // mode and are kept; the others are dropped.
                                if (plugin.Visible)
                                {
                                    // With this form as subscriber, the plugin can reach `Signal`.
                                    plugin.Subscriber = this;
                                    plugin.Mode = _editMode;
                                    _projectPlugins.Add(plugin);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error loading plugin : " + ex.Message);
                            Trace.WriteLine("Error loading plugin : " + ex.Message);
                        }
                    }
                    else if (type.GetInterface("IProjectVisual") != null)
                    {
                        // Visual and renderer types are kept as types, not instances, keyed by
                        // their full type name.
                        ProjectVisualPlugins.Add(type.ToString(), type);
                    }
                    else if (type.GetInterface("IVisualRenderer") != null)
                    {
                        VisualRenderers.Add(type.ToString(), type);
                    }
                }
            }

            // Sort All And Add To Menu
            reportObjects.Sort(StringComparer.CurrentCulture);
            // The three lists are sorted separately, so each menu comes out in its own sorted
            // order.
            exporterObjects.Sort(StringComparer.CurrentCulture);
            importerObjects.Sort(StringComparer.CurrentCulture);

            // Submenus are keyed by the translated group name, so they come out in that name's
            // order.
            SortedList<string, ToolStripMenuItem> groups = new SortedList<string, ToolStripMenuItem>();

            foreach (PluginObject reportObject in reportObjects)
            {
                IProjectReport report = reportObject.Item.Tag as IProjectReport;

                // A report with an empty group goes straight into the Reports menu, in sorted
                // order and ahead of all group submenus.
                if (report.ReportGroup.Length == 0)
                {
                    reportsToolStripMenuItem.DropDownItems.Add(reportObject.Item);
                }
                else
                {
                    // The lookup uses the translated name, so two raw group names with the same
                    // translation share one submenu.
                    int idx = groups.IndexOfKey(Localizer.Instance.Translate(report.ReportGroup));

                    if (idx != -1)
                    {
                        ToolStripMenuItem toolItem = groups.Values[idx];
                        toolItem.DropDownItems.Add(reportObject.Item);
                    }
                    else
                    {
                        ToolStripMenuItem toolItem = new ToolStripMenuItem(Localizer.Instance.Translate(report.ReportGroup));
                        toolItem.Text = Localizer.Instance.Translate(report.ReportGroup);
                        groups.Add(toolItem.Text, toolItem);

                        toolItem.DropDownItems.Add(reportObject.Item);
                    }
                }
            }

            // Group submenus are added after all ungrouped reports, in key order.
            foreach (KeyValuePair<string, ToolStripMenuItem> tsm in groups)
                reportsToolStripMenuItem.DropDownItems.Add(tsm.Value);

            foreach (PluginObject pluginObject in exporterObjects)
            {
                toolStripMenuItemExport.DropDownItems.Add(pluginObject.Item);
            }

            foreach (PluginObject pluginObject in importerObjects)
            {
                importToolStripMenuItem.DropDownItems.Add(pluginObject.Item);
            }

            // load auto export plugin-in settings
            foreach (IAutoExporter exp in _autoExportPlugins)
            {
                // Settings keys are built from the exporter's Id, for example Id + "-Exporter";
                // with no stored value an exporter stays disabled and isn't limited to the
                // logged-in user.
                exp.Enabled = ProjectManagerSettings.Settings.GetBoolean(exp.Id + "-Exporter", false);
                exp.LoggedInUserOnly = ProjectManagerSettings.Settings.GetBoolean(exp.Id + "-Exporter-LoggedIn", false);
            }
        }

        /// <summary>
        /// The report in the menu item's `Tag` serves only as a template. Each click creates a
        /// fresh instance of its type, so each open report has its own state, then picks where the
        /// report is drawn and shows it only if `Report` succeeds.
        /// </summary>
        private void item_Report_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                IProjectReport menuReport = item.Tag as IProjectReport;
                
                IProjectReport report =
                    (IProjectReport)Activator.CreateInstance(menuReport.GetType());
                
                report.Subscribe(this);
                report.Exporters = TaskExportPlugins;

                ReportSurfaceControl control = null;
                ReportRenderForm form = null;
                ReportRenderTabPage page = null;

                // `CustomRender` is never changed. Otherwise `DisplayReportsInWindow` forces a
                // window. With that setting off, a report opens as a tab unless the global
                // overview is displayed, in which case it opens in a window. Example: setting off
                // and overview shown gives `WindowRender`.
                if (ProjectManagerSettings.Settings.GetBoolean("DisplayReportsInWindow", false))
                {
                    if (report.RenderType != ReportRenderType.CustomRender)
                        report.RenderType = ReportRenderType.WindowRender;
                }
                else if (report.RenderType != ReportRenderType.CustomRender)
                {
                    if (!_globalOverviewDisplayed)
                    {
                        report.RenderType = ReportRenderType.TabRender;
                    }
                    else
                    {
                        report.RenderType = ReportRenderType.WindowRender;
                    }
                }
                
                // For `CustomRender` neither a page nor a form is built, so `control` stays null
                // and that null is what is tracked and passed to `Report`.
                switch (report.RenderType)
                {
                    case ReportRenderType.TabRender:
                        page = new ReportRenderTabPage();
                        page.Text = Localizer.Instance.Translate(report.ReportName);
                        page.CloseTab += new EventHandler(page_CloseTab);
                        page.Tag = report;
                        control = page.ReportSurfaceControl;
                        control.Report = report;
                        control.EditMode = _editMode;
                        break;
                    case ReportRenderType.WindowRender:
                        form = new ReportRenderForm();
                        form.Text = Localizer.Instance.Translate(report.ReportName);
                        form.CloseWindow += new EventHandler(form_CloseWindow);
                        // The window takes the bounds saved by `form_CloseWindow`, falling back to
                        // (50, 50) and 800×600.
                        form.Location = ProjectManagerSettings.Settings.GetPoint("ReportWindowLocation", new Point(50, 50));
                        form.Size = ProjectManagerSettings.Settings.GetSize("ReportWindowSize", new Size(800, 600));
                        form.Tag = report;
                        control = form.ReportSurfaceControl;
                        control.Report = report;
                        control.EditMode = _editMode;
                        break;
                }
               
                // The control is tracked before Report runs; a report that returns false is taken
                // off the list again, and its page or window, never shown, is disposed.
                _reportControls.Add(control);
                // `Report` gets the manager, the surface and this form as subscriber; true means
                // the page or window is shown.
                if (report.Report(_manager, control, this))
                {
                    switch (report.RenderType)
                    {
                        case ReportRenderType.TabRender:
                            if (null != page)
                            {
                                tabControl1.TabPages.Add(page);
                                // The new tab is selected so the report is in view at once.
                                tabControl1.SelectedTab = page;
                            }
                            break;
                        case ReportRenderType.WindowRender:
                            if (null != form)
                                form.Show();
                            break;
                    }
                }
                else
                {
                    _reportControls.Remove(control);
                    if (null != page) page.Dispose();
                    if (null != form) form.Dispose();
                }
            }
        }

        /// <summary>
        /// Saves the window's bounds under one pair of keys, so the next report window opens where
        /// the last one was closed. It then stops tracking that window's surface.
        /// </summary>
        private void form_CloseWindow(object sender, EventArgs e)
        {
            if (sender is Form)
            {
                ProjectManagerSettings.Settings.SetPoint("ReportWindowLocation", (sender as Form).Location);
                ProjectManagerSettings.Settings.SetSize("ReportWindowSize", (sender as Form).Size);
            }

            // The surface is removed from `_reportControls` so later report refreshes no longer
            // reach it.
            _reportControls.Remove((sender as ReportRenderForm).ReportSurfaceControl);
        }

        private void page_CloseTab(object sender, EventArgs e)
        {
            // The closed tab's surface leaves `_reportControls` before the page is removed.
            _reportControls.Remove((sender as ReportRenderTabPage).ReportSurfaceControl);
            ReportRenderTabPage item = sender as ReportRenderTabPage;
            // The first tab is selected again, before the page goes (removing the selected page
            // that holds the focus throws under Mono).
            tabControl1.SelectedIndex = 0;
            tabControl1.TabPages.Remove(item);
        }

        // Blackbox for all pluggins
        #region Signal
        public void Signal(object sender, Type type, object data)
        {
            // `ISubscriber` entry point for reports and plugins. A `Task` payload is checked first
            // and navigates to that task whatever `type` is. A `BulkChangeManager` type comes
            // next, then a `TaskSummaryMessage` dispatched by its `MessageType`; any other payload
            // is ignored.
            if (data is Task)
            {
                Task task = data as Task;
                navigateToTaskOperation(task);
            }
            else if (type == typeof(BulkChangeManager))
            {
                // After a bulk change, the milestone list for the current project and all open
                // reports are refreshed.
                refreshMilestoneList(_manager.CurrentProject, true);
                RefreshReports();

            }
            else if (data is TaskSummaryMessage)
            {
                TaskSummaryMessage message = data as TaskSummaryMessage;

                if (null != message)
                {
                    if (message.MessageType == TaskSummaryMessageType.EditTask)
                    {
                        EditTask(_manager, AttachmentPlugins, message.Task, _editMode,
                            null, _hideCompletedTasks);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.NewTask)
                    {
                        object tlist;
                        // A Milestone lister gives its `TaskList`; any other lister is taken as a
                        // Task and gives its `SubTasks`.
                        if (message.Lister is Milestone)
                        {
                            tlist = (message.Lister as Milestone).TaskList;
                        }
                        else
                        {
                            tlist = (message.Lister as Task).SubTasks;
                        }

                        AddTask(_manager,
                            AttachmentPlugins,
                            null,
                            _editMode,
                            message.Lister,
                            tlist
                            , null, false);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.DeleteTask)
                    {
                        Task task = message.Task;

                        // A top-level task is deleted from its milestone's list, found through
                        // `ProjectHelper`. A subtask is deleted from its parent's `SubTasks`.
                        if (!task.IsSubTask())
                        {
                            ProjectHelper ph = new ProjectHelper(_manager);
                            Milestone ms = ph.GetTaskMilestone(task);
                            DeleteTask(_manager, ms, task, ms.TaskList, null);
                        }
                        else
                        {
                            // For performance sake don't need to get up tree - just 1 level
                            ProjectHelper ph = new ProjectHelper(_manager);
                            DeleteTask(_manager, task.ParentTask, task, task.ParentTask.SubTasks, null);
                        }
                    }
                    else if (message.MessageType == TaskSummaryMessageType.IncreaseRating)
                    {
                        IncreaseRating(_manager, message.Task);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.DecreaseRating)
                    {
                        DecreaseRating(_manager, message.Task);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.TagTask)
                    {
                        AddLabelToTask(_manager, message.Task);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.Clock)
                    {
                        ClockInOut(_manager, message.Task);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.EditTaskComments)
                    {
                        // In Edit mode, a role with no `edit_tasks` permission opens the comments
                        // read-only; in read-only mode it stays read-only. The attachment and
                        // assignment branches below use the same rule.
                        EditModeType etm = _editMode;

                        if (_editMode == EditModeType.Edit)
                        {
                            if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") ==
                                PermissionType.None)
                                etm = EditModeType.ReadOnly;
                        }

                        EditComments(_manager, message.Task, etm);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.EditTaskAttachments)
                    {
                        EditModeType etm = _editMode;

                        if (_editMode == EditModeType.Edit)
                        {
                            if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") ==
                                PermissionType.None)
                                etm = EditModeType.ReadOnly;
                        }

                        EditAttachments(_manager, message.Task, etm);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.EditTaskAssignments)
                    {
                        EditModeType etm = _editMode;

                        if (_editMode == EditModeType.Edit)
                        {
                            if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") ==
                                PermissionType.None)
                                etm = EditModeType.ReadOnly;
                        }

                        EditAssignments(_manager, message.Task, etm);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.ClearTaskAssignments)
                    {
                        EditModeType etm = _editMode;

                        if (_editMode == EditModeType.Edit)
                        {
                            if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") ==
                                PermissionType.None)
                                etm = EditModeType.ReadOnly;
                        }

                        ClearAssignments(_manager, message.Task, etm);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.EditMilestone)
                    {
                        EditModeType etm = _editMode;

                        // The milestone dialog uses the `edit_milestones` permission in the same
                        // way.
                        if (_editMode == EditModeType.Edit)
                        {
                            if (_manager.LoggedInUser.Role.GetPermission("edit_milestones") ==
                                PermissionType.None)
                                etm = EditModeType.ReadOnly;
                        }

                        EditMilestone(_manager, message.Milestone, etm);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.TagMilestone)
                    {
                        AddLabelToLabeled(_manager, message.Milestone);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.AddMilestone)
                    {
                        ProjectHelper ph = new ProjectHelper(_manager);
                        Project p = null;

                        // The project given in the message wins; otherwise it is looked up from
                        // the milestone.
                        if (null == message.Project)
                            p = ph.GetMilestoneProject(message.Milestone);
                        else
                            p = message.Project;

                        // The new milestone's finish defaults to the project's finish date, or to
                        // today when no project is found. Example: with no project found, today's
                        // date is used.
                        DateTime finish = DateTime.Now.Date;

                        if (null != p)
                            finish = p.ProjectFinishDate.Date;

                        AddMilestone(_manager,
                            p,
                            null,
                            _editMode, finish);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.DeleteMilestone)
                    {
                        ProjectHelper ph = new ProjectHelper(_manager);
                        Project p = ph.GetMilestoneProject(message.Milestone);
                        DeleteMilestone(_manager, p, message.Milestone);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.SetCurrentMilestone)
                    {
                        // The task list is refreshed after the current milestone changes, so it
                        // shows the new milestone's tasks.
                        _manager.CurrentMilestone = message.Milestone;
                        refreshTaskList();
                    }
                    else if (message.MessageType == TaskSummaryMessageType.CloneMilestone)
                    {
                        ProjectHelper ph = new ProjectHelper(_manager);
                        Project p = ph.GetMilestoneProject(message.Milestone);

                        CloneMilestone(p, message.Milestone);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.TagNote)
                    {
                        AddLabelToLabeled(_manager, message.Note);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.AddProject)
                    {
                        AddProject(_manager,
                            AttachmentPlugins);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.EditProject)
                    {
                        EditProject(_manager,
                            AttachmentPlugins,
                            message.Project,
                            _editMode);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.DeleteProject)
                    {
                        DeleteProject(_manager,
                            message.Project);
                    }
                    else if (message.MessageType == TaskSummaryMessageType.TagProject)
                    {
                        AddLabelToLabeled(_manager, message.Project);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Unlike reports, the exporter instance stored in the menu item is reused on every click.
        /// It gets the default export folder and the current manager before `Export` runs.
        /// </summary>
        private void item_Export_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                IProjectExporter exporter = (item.Tag as IProjectExporter);


                exporter.DefaultPath = ProjectManagerSettings.Settings.GetString("DefaultExportFolderPath", "");

                exporter.ProjectManager = _manager;
                exporter.Export();
            }
        }

        private void item_Import_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                IProjectImporter importer = (item.Tag as IProjectImporter);

                // The default import folder comes from its own key, separate from the export
                // folder.
                importer.DefaultPath = ProjectManagerSettings.Settings.GetString("DefaultImportFolderPath", "");

                // The project list and label form are refreshed only when the importer reports
                // success.
                if (importer.Import(_manager))
                {
                    refreshProjectList();
                    refreshLabelForm();
                }
            }
        }

        #endregion

        #region ---- Project store event handlers ----

        /// <summary>
        /// The connection event may be raised off the UI thread. With `InvokeRequired`, the same
        /// status update is posted with `BeginInvoke` and runs later on the UI thread; otherwise it
        /// runs at once.
        /// </summary>
        private void ProjectStore_ProjectStoreConnectionRestored(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
                    this.toolStripStatusLabel1.Text = "";
                    Console.WriteLine("Connection Restored Event received in main thread.");
                };

                this.BeginInvoke(mi);
            }
            else
            {
                this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
                this.toolStripStatusLabel1.Text = "";
                Console.WriteLine("Connection Restored Event received in main thread.");
            }
        }

        private void ProjectStore_ProjectStoreConnectionLost(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    // Connection loss is shown as an orange-red "Not Connected" status label.
                    this.toolStripStatusLabel1.BackColor = System.Drawing.Color.OrangeRed;
                    this.toolStripStatusLabel1.Text = "Not Connected";
                    Console.WriteLine("Connection Lost Event received in main thread.");
                };

                this.BeginInvoke(mi);
            }
            else
            {
                this.toolStripStatusLabel1.BackColor = System.Drawing.Color.OrangeRed;
                this.toolStripStatusLabel1.Text = "Not Connected";
                Console.WriteLine("Connection Lost Event received in main thread.");
            }
        }

        private void _projectStore_ProjectManagerSaving(IProjectStore store, ProjectManager manager)
        {
        }

        /// <summary>
        /// After a save, plugins are refreshed with no change data, the status strip is redrawn and
        /// the edit mode is applied again.
        /// </summary>
        private void _projectStore_ProjectManagerSaved(IProjectStore store, ProjectManager manager)
        {
            refreshProjectPlugins();
            refreshStatusStrip(manager);

            setEditMode(_editMode);
        }

        private void _projectStore_ProjectManagerLoading(IProjectStore store, ProjectManager manager)
        {
            // `DoEvents` lets the form repaint while the store loads.
            Application.DoEvents();
        }

        /// <summary>
        /// Decides whether a loaded manager is accepted, who is logged in and which edit mode
        /// applies. The `success` value set here goes back to the store through `ref`. A read-only
        /// store, a lock held by someone else, or a manager requiring login all go through the
        /// first branch. A failed login there rejects the file only when login is required;
        /// otherwise the default user is signed in.
        /// </summary>
        private void _projectStore_ProjectManagerLoaded(IProjectStore store,
                                                        ProjectManager manager,
                                                        ref bool success)
        {
            bool userLogin = true;
            bool readOnlyLogin = store.ReadOnly;
            bool lockLogin = store.Locked && !store.HasLock();

            // `success` starts false, so any path not setting it rejects the load.
            success = false;

            if (readOnlyLogin || lockLogin || manager.RequiresLogin)
            {
                if (loginOperation(store, manager))
                {
                    success = true;
                    userLogin = false;
                }
                else
                {
                    userLogin = true;
                    if (manager.RequiresLogin)
                        success = false;
                    else
                    {
                        success = true;
                        LoggedInUser = manager.DefaultUser;

                        manager.MakeDefaultLoggedIn();
                    }
                }
            }
            else
            {
                // Here the login is also attempted; if it fails, the default user is signed in and
                // the load still succeeds.
                if (loginOperation(store, manager))
                {
                    success = true;
                    userLogin = false;
                }
                else
                {
                    userLogin = true;
                    success = true;
                    LoggedInUser = manager.DefaultUser;
                    manager.MakeDefaultLoggedIn();
                }
            }

            // When the load is rejected, no handlers are hooked and `_manager` keeps its earlier
            // value.
            if (!success)
                return;

            FormMonitor.Instance.Manager = manager;

            // Change notifications are suspended during the refresh below. The `finally` resumes
            // them even if a refresh throws.
            manager.PostAllCurrentChanges = false;
            manager.SuspendPostNotification();

            this.Cursor = Cursors.WaitCursor;

            try
            {
                _labelMilestoneFilter = null;
                // Rating bounds come from settings, defaulting to 2 and -2.
                manager.HighValue = ProjectManagerSettings.Settings.GetInteger("HighRatingValue", 2);
                manager.LowValue = ProjectManagerSettings.Settings.GetInteger("LowRatingValue", -2);

                // The new manager's events are hooked before it becomes `_manager` and the shared
                // `ProjectManager.Instance`.
                manager.CurrentProjectChanged += new EventHandler(manager_CurrentProjectChanged);
                manager.CurrentMilestoneChanged += new EventHandler(_manager_CurrentMilestoneChanged);
                manager.CurrentTaskChanged += new EventHandler(manager_CurrentTaskChanged);
                manager.CurrentNoteChanged += new EventHandler(manager_CurrentNoteChanged);
                manager.ProjectDataChanged += new ProjectDataChangedEvent(manager_ProjectDataChanged);
                _manager = manager;
                ProjectManager.Instance = manager;

                // Only a successful login on a writable store not locked by another user gives
                // Edit mode. Example: a successful login on a read-only store still gives
                // read-only; a default-user sign-in always does.
                if (readOnlyLogin || lockLogin || userLogin)
                {
                    //User does not have edit permission!
                    _editMode = EditModeType.ReadOnly;
                }
                else
                {
                    _editMode = EditModeType.Edit;
                }

                refreshProjectList();
                // The milestone page shows this file's current project, not a project of the file before.
                _milestoneView.Project = manager.CurrentProject;
                refreshMilestoneList(manager.CurrentProject, true);
                refreshLabelForm();
                // The task list is refreshed here only when there is no current milestone or its
                // task list is empty.
                if (manager.CurrentMilestone == null ||
                    manager.CurrentMilestone.TaskList.Count <= 0)
                    refreshTaskList();
                refreshProjectDetails();
                _projectTree.RefreshData( true );

                // Edit mode is applied after all lists are refreshed.
                setEditMode(_editMode);

                refreshProjectPlugins();
                refreshVisuals();

            }
            finally
            {
                manager.PostAllCurrentChanges = true;
                manager.ResumePostNotification( true );

                this.Cursor = Cursors.Default;
            }

            // The status strip is redrawn after notifications have resumed and the cursor is
            // reset.
            refreshStatusStrip(manager);
        }

        #endregion

        /// <summary>
        /// Passes the change data to each plugin kept by `loadPlugins`, together with the current
        /// `_manager`.
        /// </summary>
        private void refreshProjectPlugins(ProjectChangeData args)
        {
            foreach (IProjectPlugin plugin in _projectPlugins)
            {
                plugin.RefreshData(_manager, args);
            }
        }

        private void refreshProjectPlugins()
        {
            // The parameterless overload passes null as the change data.
            refreshProjectPlugins(null);
        }
    }
}
