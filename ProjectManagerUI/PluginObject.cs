using System;
using System.Windows.Forms;

namespace ProjectManagerUI
{
	class PluginObject : IComparable
	{
		/// <summary>
		/// The item (menu or button) that we want to show up
		/// </summary>
		ToolStripItem _item;

		string _name;

		public PluginObject(string name, ToolStripItem item)
		{
			_item = item;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public ToolStripItem Item
		{
			get { return _item; }
		} 
		 
		/// <summary>
		/// Returns the name so list controls display the entry by it.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}


		/// <summary>
		/// Orders entries by name using culture-sensitive string comparison, as used when sorting
		/// the list; obj must be a PluginObject and _name non-null.
		/// </summary>
		public int CompareTo(object obj)
		{
			return _name.CompareTo((obj as PluginObject).Name);
		}
	}
}
