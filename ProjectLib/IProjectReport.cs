/*
 * Defines a named and grouped report drawn onto a UserControl together with a subscriber. It
 * reports whether export, print or a refresh is available or needed, holds a list of task
 * exporters, and takes subscribers on and off.
 */
using System.Windows.Forms;
using SelroVik;

namespace ProjectLib
{
public interface IProjectReport
{
	string ReportName
	{
		get;
	}

	string ReportGroup
	{
		get;
	}

	bool Licensed
	{
		get;
	}

	ReportRenderType RenderType
	{
		get; set;
	}

	bool Report(ProjectManager manager, UserControl surface, ISubscriber subscriber);

	bool Refresh();

	bool ExportEnabled
	{
		get;
	}

	System.Collections.Generic.List<ITaskExporter> Exporters
	{
		get; set;
	}

	bool Export(ProjectManager manager);

	bool PrintEnabled
	{
		get;
	}

	bool Print(ProjectManager manager);

	bool NeedsRefresh
	{
		get;
	}

	void Subscribe(ISubscriber subscriber);

	void Unsubscribe(ISubscriber subscriber);
}
}
