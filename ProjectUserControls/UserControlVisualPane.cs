/*
 * Lists plugin visuals in a combo box and draws the chosen one into a fill panel. Callers set
 * Plugins, Renderers, Exporters, Subscriber and Overview, then call LoadPane, which creates one
 * visual per plugin type, wires it up, sorts by Name and keeps only those whose Overview flag
 * equals the pane's. Choosing an item clears the panel and renders that visual with the last
 * manager passed to RefreshData, which may still be null if RefreshData has not run. RefreshData
 * stores the manager and re-renders the current selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SelroVik;

using ProjectLib;

namespace ProjectUserControls
{
  public partial class UserControlVisualPane : UserControl
  {
    #region Fields

    /// <summary>
    /// Only the values are read: each type is instantiated once per LoadPane and must implement
    /// IProjectVisual.
    /// </summary>
    private Dictionary<string, Type> _plugins;
    private Dictionary<string, Type> _renderers;
    private List<ITaskExporter> _exporters;
    /// <summary>
    /// Filter for the list: true keeps visuals whose Overview is set, false keeps the rest.
    /// </summary>
    private bool _overview = true;
    private EditModeType _mode;
    private VisualType _visualType = VisualType.Chart;
    /// <summary>
    /// Set only by RefreshData and reused by the selection handler.
    /// </summary>
    private ProjectManager _manager;
    private ISubscriber _subscriber;

    #endregion

    #region Constructor

    public UserControlVisualPane()
    {
      InitializeComponent();
    }

    #endregion

    #region Properties

    public VisualType VisualType
    {
      get { return _visualType; }
      set { _visualType = value; }
    }

    public bool Overview
    {
      get { return _overview; }
      set { _overview = value; }
    }

    public EditModeType Mode
    {
      get { return _mode; }
      set { _mode = value; }
    }

    public Panel VisualPane
    {
      get { return this.panelVisualData; }
    }

    public List<ITaskExporter> Exporters
    {
      get { return _exporters; }
      set { _exporters = value; }
    }

    public string SelectedVisualId
    {
      get
      {
        IProjectVisual v = this.comboBoxSelection.SelectedItem as IProjectVisual;
        if (null != v) return v.Id;
        return string.Empty;
      }
    }

    public Dictionary<string, Type> Renderers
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

    #endregion

    #region Methods

    public void LoadPane(string selectedVisualId)
    {
      // Skipped in the designer so plugin types are not instantiated there.
      if (!this.DesignMode)
      {
        loadComboBox(selectedVisualId);
      }
    }

    public void RefreshData(ProjectManager manager)
    {
      _manager = manager;
      if (comboBoxSelection.SelectedItem != null)
      {
        IProjectVisual sv = comboBoxSelection.SelectedItem as IProjectVisual;
        if (null != sv)
        {
          if (sv.Surface != this.panelVisualData) sv.Surface = this.panelVisualData;
          sv.Mode = _mode;
          sv.Render(_manager, null);
        }
      }
    }

    private void loadComboBox(string selectedVisualId)
    {
      // Visuals of an earlier load are released, as Dispose releases them, before they are dropped.
      foreach (IProjectVisual old in this.comboBoxSelection.Items) old.Clean();
      this.comboBoxSelection.Items.Clear();
      // Keys are visual names, so the list comes out alphabetical; SortedList.Add throws
      // ArgumentException if two plugins share a Name.
      SortedList<string, IProjectVisual> sortedList = new SortedList<string, IProjectVisual>();

      // first, iterate plugins
      foreach (Type item in this._plugins.Values)
      {
        IProjectVisual v = (IProjectVisual)Activator.CreateInstance(item);
        if(null != v)
        {
          sortedList.Add(v.Name, v);
        }
      }

      // assign subscriber and exporters to the current list of plugins (ordered by name)
      foreach(IProjectVisual v in sortedList.Values)
      {
        if(null != v)
        {
          v.Subscribe(_subscriber);
          v.SetExporters(this._exporters);
          v.SetRenderers(this._renderers);

          // adding the ones that apply to selected view
          if (this._overview)
          {
            if (v.Overview)
            {
              this.comboBoxSelection.Items.Add(v);
            }
          }
          else
          {
            // With the pane's Overview false, visuals A (Overview true) and B (false) yield a list
            // holding only B, and A is cleaned just below.
            if (!v.Overview)
            {
              this.comboBoxSelection.Items.Add(v);
            }
          }
          // Dispose releases only the listed visuals, so the others are released here.
          if (!this.comboBoxSelection.Items.Contains(v)) v.Clean();
        }
      }

      // if there's an existing selection
      if (selectedVisualId != string.Empty)
      {
        // Setting SelectedItem raises SelectedIndexChanged, which renders; an id with no match
        // leaves nothing selected and the panel as it was, and with repeated ids the last match
        // wins.
        foreach (var item in this.comboBoxSelection.Items)
        {
          IProjectVisual v = item as IProjectVisual;
          if (v.Id == selectedVisualId) this.comboBoxSelection.SelectedItem = v;
        }
      }
    }

    private void comboBoxSelection_SelectedIndexChanged(object sender, EventArgs e)
    {
      // refreshing control draw
      IProjectVisual v = this.comboBoxSelection.SelectedItem as IProjectVisual;
      if (null != v)
      {
        // Removes any controls left by the previously drawn visual before the new one draws.
        this.panelVisualData.Controls.Clear();
        v.Surface = panelVisualData;
        // Exporters and renderers are passed again, so values replaced on the pane after LoadPane
        // reach the visual when it is selected.
        v.SetExporters(this._exporters);
        v.SetRenderers(this._renderers);
        v.Render(_manager, null);
        v.RefreshData(_manager, null);
      }
    }

    #endregion
  }
}
