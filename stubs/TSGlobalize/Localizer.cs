// Stand-in for the TSGlobalize localisation library (Localizer and LocalizerDictionary),
// written from the calls the project makes. It reads dictionary.xml:
//   <dictionary>
//     <language name="en" />
//     <language name="de"><text key="&amp;File">&amp;Datei</text></language>
//   </dictionary>
// and translates a text by the culture name held in Name; a text the dictionary lacks comes back unchanged.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace TSGlobalize
{
	/// <summary>The languages of a dictionary file, each with its table of translations.</summary>
	public class LocalizerDictionary
	{
		private List<string> _names = new List<string>();
		private Dictionary<string, Dictionary<string, string>> _languages = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The culture names the file holds, in file order.</summary>
		public List<string> Names
		{
			get { return _names; }
		}

		public static LocalizerDictionary Load(string path)
		{
			LocalizerDictionary dic = new LocalizerDictionary();
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement lang in doc.DocumentElement.SelectNodes("language"))
			{
				string name = lang.GetAttribute("name");
				Dictionary<string, string> table;
				if (!dic._languages.TryGetValue(name, out table))
				{
					table = new Dictionary<string, string>();
					dic._languages.Add(name, table);
					dic._names.Add(name);
				}
				foreach (XmlElement text in lang.SelectNodes("text"))
					table[text.GetAttribute("key")] = text.InnerText;
			}
			return dic;
		}

		/// <summary>Translation of text into the culture (or, failing that, its neutral parent), or null.</summary>
		public string Lookup(string culture, string text)
		{
			while (!String.IsNullOrEmpty(culture))
			{
				Dictionary<string, string> table;
				string result;
				if (_languages.TryGetValue(culture, out table) && table.TryGetValue(text, out result))
					return result;
				int dash = culture.LastIndexOf('-');
				culture = dash > 0 ? culture.Substring(0, dash) : null;
			}
			return null;
		}
	}

	/// <summary>Translates texts and the texts of controls and menus into the current language.</summary>
	public class Localizer
	{
		private static Localizer _instance = new Localizer();
		private LocalizerDictionary _dictionary = new LocalizerDictionary();
		private string _name = "";
		private string _filename;

		public static Localizer Instance
		{
			get { return _instance; }
		}

		/// <summary>Culture name (as CultureInfo.Name) that texts are translated into.</summary>
		public string Name
		{
			get { return _name; }
			set { _name = value ?? ""; }
		}

		public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		public LocalizerDictionary Dictionary
		{
			get { return _dictionary; }
		}

		public void LoadDictionary(string path)
		{
			_filename = path;
			_dictionary = LocalizerDictionary.Load(path);
		}

		public string Translate(string text)
		{
			if (String.IsNullOrEmpty(text))
				return text;
			string result = _dictionary.Lookup(_name, text);
			return result ?? text;
		}

		/// <summary>Translates the control's text and those of its children, menus and list columns.</summary>
		public void TranslateControls(Control control)
		{
			// Set only when it changes: setting a DateTimePicker's Text raises its ValueChanged.
			string text = Translate(control.Text);
			if (text != control.Text)
				control.Text = text;
			ToolStrip strip = control as ToolStrip;
			if (strip != null)
				TranslateItems(strip.Items);
			ListView list = control as ListView;
			if (list != null)
				foreach (ColumnHeader column in list.Columns)
					column.Text = Translate(column.Text);
			foreach (Control child in control.Controls)
				TranslateControls(child);
		}

		public void TranslateContextMenuStrip(ContextMenuStrip menu)
		{
			TranslateItems(menu.Items);
		}

		private void TranslateItems(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				item.Text = Translate(item.Text);
				item.ToolTipText = Translate(item.ToolTipText);
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
					TranslateItems(dropDown.DropDownItems);
			}
		}
	}
}
