/*
 * Defines a plug-in drawn on a WinForms Panel. It is opened and closed under a settings name,
 * renders or refreshes from a ProjectManager with untyped parameters, and carries an edit mode and
 * a subscriber.
 */
using System.Windows.Forms;
using SelroVik;

namespace ProjectLib
{
/// <summary>
/// Summary description for IProjectPlugIn.
/// </summary>
public interface IProjectPlugin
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

    EditModeType Mode
    {
        get; set;
    }

	bool Overview
	{
		get;
	}

	bool Visible
	{
		get;
	}

	ISubscriber Subscriber
	{
		get; set;
	}

	void Open(string settingsName);

	void Close(string settingsName);

	void Render(ProjectManager manager, object parameters);

	void RefreshData(ProjectManager manager, object parameters);
}
}
