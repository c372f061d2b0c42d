// Stand-in for the Internet Explorer WebBrowser control, a renderer that Mono has no engine for here
// (its WebBrowser stays blank): the cost reports' HTML is shown as plain text, a line for each table row
// with its cells side by side. It has no printer, so Print throws NotImplementedException as Mono's does.
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebBrowserStandIn
{
	public class WebBrowser : TextBox
	{
		private string _documentText = "";

		public WebBrowser()
		{
			Multiline = true;
			ReadOnly = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			Font = new Font(FontFamily.GenericMonospace, 9);
		}

		public string DocumentText
		{
			get { return _documentText; }
			set
			{
				_documentText = value;
				string flat = Regex.Replace(value, "\\s+", " ");
				flat = Regex.Replace(flat, "</tr>", "\n", RegexOptions.IgnoreCase);
				flat = Regex.Replace(flat, "</td>", "\t", RegexOptions.IgnoreCase);
				flat = Regex.Replace(flat, "<[^>]*>", "");
				StringBuilder sb = new StringBuilder();
				foreach (string row in flat.Split('\n'))
				{
					StringBuilder line = new StringBuilder();
					foreach (string cell in row.Split('\t'))
					{
						string text = WebUtility.HtmlDecode(cell).Trim();
						if (text.Length > 0)
							line.Append(text.PadRight(line.Length == 0 ? 50 : 16));
					}
					if (line.Length > 0)
						sb.AppendLine(line.ToString().TrimEnd());
				}
				Text = sb.ToString();
			}
		}

		public void Print()
		{
			throw new NotImplementedException("No printer is served to this stand-in.");
		}
	}
}
