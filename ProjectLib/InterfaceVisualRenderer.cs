using System.Windows.Forms;
using System.Data;

namespace ProjectLib
{
/// <summary>
/// Summary description for IVisualRenderer.
/// </summary>
public interface IVisualRenderer
{
	void Render(Panel surface);

	/// <summary>
	/// Data comes in as a DataSet and is drawn by Render on the given panel.
	/// </summary>
	void RefreshData(DataSet ds, object parameters);
}

public interface ICleanable
{
    void Cleanup();
}
}
