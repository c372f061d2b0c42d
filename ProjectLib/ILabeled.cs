using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for ILabeled.
/// </summary>
public interface ILabeled
{
	void AddLabel(Label label);

	/// <summary>
	/// Call HasLabel before AddLabel where a label must not appear twice.
	/// </summary>
	bool HasLabel(Label label);

	List<Label> Labels
	{
		get;
	}

	void RemoveLabel(Label label);

	void ClearLabels();
}
}
