// Stand-in for the Infragistics NetAdvantage grid and its Excel exporter (Infragistics.Win.UltraWinGrid,
// .ExcelExport), built on the WinForms DataGridView. The exporter writes the grid's visible columns
// and rows as an Excel 2003 XML workbook (SpreadsheetML), which spreadsheet programs open.
using System;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGrid : DataGridView
	{
	}
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	public class UltraGridExcelExporter
	{
		private const string SpreadsheetNs = "urn:schemas-microsoft-com:office:spreadsheet";

		/// <summary>
		/// The real exporter builds the workbook with its own Excel engine and returns it as a
		/// Workbook. This one returns nothing and writes SpreadsheetML whatever the file name's
		/// extension.
		/// </summary>
		public void Export(UltraGrid grid, string fileName)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings))
			{
				writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				writer.WriteStartElement("Workbook", SpreadsheetNs);
				writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNs);
				writer.WriteStartElement("Worksheet");
				writer.WriteAttributeString("ss", "Name", SpreadsheetNs, "Sheet1");
				writer.WriteStartElement("Table");

				writer.WriteStartElement("Row");
				foreach (DataGridViewColumn column in grid.Columns)
					if (column.Visible) writeCell(writer, column.HeaderText);
				writer.WriteEndElement();

				foreach (DataGridViewRow row in grid.Rows)
				{
					if (row.IsNewRow) continue;
					writer.WriteStartElement("Row");
					foreach (DataGridViewColumn column in grid.Columns)
						if (column.Visible) writeCell(writer, row.Cells[column.Index].Value);
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		private static void writeCell(XmlWriter writer, object value)
		{
			bool number = value is int || value is long || value is short || value is double || value is float || value is decimal;
			writer.WriteStartElement("Cell");
			writer.WriteStartElement("Data");
			writer.WriteAttributeString("ss", "Type", SpreadsheetNs, number ? "Number" : "String");
			writer.WriteString(number ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(value));
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
	}
}
