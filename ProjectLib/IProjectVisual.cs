/*
 * Defines a chart or listing visual drawn on a WinForms Panel. A host can supply renderer types
 * keyed by string and a list of task exporters. Render, RenderPopup and RefreshData each take a
 * ProjectManager and untyped parameters, and Clean and Subscribe complete the set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelroVik;

namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectVisual.
/// </summary>
public interface IProjectVisual
{
	string Id
	{
		get;
	}

	string Name
	{
		get;
	}

	Panel Surface
	{
		get; set;
    }

    bool Overview
    {
        get;
    }

    VisualType VisualType
    {
        get;
    }

    EditModeType Mode
    {
        get; set;
    }

    /// <summary>
    /// The renderers are given as Type objects keyed by string, not as instances, so the visual
    /// receives types rather than ready objects.
    /// </summary>
    void SetRenderers(Dictionary<string, Type> renderers);

    void SetExporters(List<ITaskExporter> exporters);

	void Render(ProjectManager manager, object parameters);

	void RenderPopup(ProjectManager manager, object parameters);

	void RefreshData(ProjectManager manager, object parameters);

    void Subscribe(ISubscriber subscriber);

	void Clean();
}
}
