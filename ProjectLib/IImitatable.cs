using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Summary description for IImitatable.
	/// </summary>
	public interface IImitatable
	{
		/// <summary>
		/// Takes the object to copy and both managers, for copying across projects.
		/// </summary>
		void Imitate(object sourceObject, ProjectManager target, ProjectManager source);
	}
}
