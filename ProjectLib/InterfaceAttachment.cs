/*
 * Declares IAttachment, a versioned attachment identified by a Guid. It can be cloned, imitated
 * and duplicated through its base interfaces, and it holds untyped data that is set, read, reset
 * or deleted. The file also declares IReportable, which yields a list of ReportData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{

/// <summary>
/// Summary description for IAttachment.
/// </summary>
public interface IAttachment: ICloneable, IImitatable, IDuplicatable
{
	Guid Id
	{
		get;
	}

	string Name
	{
		get;
	}

	string Description
	{
		get; set;
	}

	string DataString
	{
		get;
	}

	long Version
	{
		get; set;
	}

	void Subscribe(ProjectManager manager);

	bool SetData(Object data);

	Object GetData();

	bool IsMergeable();

	Object ResetData(ProjectManager source, ProjectManager target);

	bool DeleteData();

	void SetSource(IProjectSource source);

	bool SourceSupported(IProjectSource currentSource);
}

public interface IReportable
{
    List<ReportData> ReportData();
}
}
