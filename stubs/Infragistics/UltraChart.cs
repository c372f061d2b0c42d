// Stand-in for the Infragistics NetAdvantage chart control (Infragistics.Win.UltraWinChart.UltraChart).
// It draws the bound data with ZedGraph (a ZedGraphControl filling it). As the renderers bind it,
// each row of the first table is a series named by its first text column and each numeric column
// is an item along the X axis (column, line and spline-area charts); a pie chart makes one slice
// of each row from its first numeric column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using ZedGraph;

namespace Infragistics.Win.UltraWinChart
{
	public class UltraChart : UserControl, ISupportInitialize
	{
		private readonly ZedGraphControl _graph = new ZedGraphControl();
		private readonly AxisAppearance _axis = new AxisAppearance();
		private readonly ColorAppearance _colorModel = new ColorAppearance();
		private readonly EffectsAppearance _effects = new EffectsAppearance();
		private readonly TitleAppearance _titleTop = new TitleAppearance();
		private readonly TooltipsAppearance _tooltips = new TooltipsAppearance();

		public event ChartDataInvalidEventHandler InvalidDataReceived;

		public UltraChart()
		{
			_graph.Dock = DockStyle.Fill;
			_graph.IsEnableZoom = false;
			_graph.IsEnableHPan = false;
			_graph.IsEnableVPan = false;
			_graph.IsEnableWheelZoom = false;
			_graph.IsShowContextMenu = false;
			// ZedGraph's own point-value tips stand in for the chart's tooltips. The highlight
			// colours set on Tooltips are never read here, whereas the real chart uses them to
			// colour the data element under the pointer.
			_graph.IsShowPointValues = true;
			GraphPane pane = _graph.GraphPane;
			pane.IsFontsScaled = false;
			// The pane's title stays hidden and TitleTop is never drawn here, whereas the real
			// chart draws a title at its top from TitleTop.
			pane.Title.IsVisible = false;
			pane.XAxis.Title.IsVisible = false;
			pane.YAxis.Title.IsVisible = false;
			pane.Legend.IsVisible = false;
			pane.Border.IsVisible = false;
			Controls.Add(_graph);
			ChartType = ChartType.ColumnChart;
			EmptyChartText = "No Data";
		}

		public ChartType ChartType { get; set; }
		public object DataSource { get; set; }
		public string EmptyChartText { get; set; }
		/// <summary>
		/// SplineAreaChart is only stored here. Spline-area series are always drawn as solid
		/// smoothed lines whatever its LineDrawStyle, whereas the real chart takes the line style
		/// from it.
		/// </summary>
		public SplineAreaChartAppearance SplineAreaChart { get; set; }
		public AxisAppearance Axis { get { return _axis; } }
		public ColorAppearance ColorModel { get { return _colorModel; } }
		public EffectsAppearance Effects { get { return _effects; } }
		public TitleAppearance TitleTop { get { return _titleTop; } }
		public TooltipsAppearance Tooltips { get { return _tooltips; } }

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Draws the chart anew from DataSource (a DataSet, whose first table is used, or a DataTable).</summary>
		public void DataBind()
		{
			DataTable table = DataSource as DataTable;
			DataSet dataSet = DataSource as DataSet;
			if (null == table && null != dataSet && dataSet.Tables.Count > 0) table = dataSet.Tables[0];

			GraphPane pane = _graph.GraphPane;
			pane.CurveList.Clear();
			pane.GraphObjList.Clear();
			pane.Fill = new Fill(BackColor);
			pane.Chart.Fill = new Fill(_axis.BackColor);
			applyAxis(pane.XAxis, _axis.X);
			applyAxis(pane.YAxis, _axis.Y);

			DataColumn labelColumn = null;
			List<DataColumn> valueColumns = new List<DataColumn>();
			if (null != table)
			{
				foreach (DataColumn column in table.Columns)
				{
					if (isNumeric(column.DataType)) valueColumns.Add(column);
					else if (null == labelColumn) labelColumn = column;
				}
			}

			string message = null;
			if (null == table || table.Rows.Count == 0)
			{
				message = EmptyChartText;
			}
			else if (valueColumns.Count == 0)
			{
				ChartDataInvalidEventArgs e = new ChartDataInvalidEventArgs("The data holds no numeric column to chart.");
				if (null != InvalidDataReceived) InvalidDataReceived(this, e);
				message = e.Text;
			}
			else if (ChartType == ChartType.PieChart)
			{
				if (!addPie(pane, table, labelColumn, valueColumns[0])) message = EmptyChartText;
			}
			else
			{
				addSeries(pane, table, labelColumn, valueColumns);
			}

			if (!string.IsNullOrEmpty(message))
			{
				TextObj text = new TextObj(message, 0.5, 0.5, CoordType.ChartFraction, AlignH.Center, AlignV.Center);
				text.FontSpec.Border.IsVisible = false;
				text.FontSpec.Fill.IsVisible = false;
				pane.GraphObjList.Add(text);
			}

			_graph.AxisChange();
			_graph.Invalidate();
		}

		private void addSeries(GraphPane pane, DataTable table, DataColumn labelColumn, List<DataColumn> valueColumns)
		{
			string[] items = new string[valueColumns.Count];
			for (int i = 0; i < items.Length; i++) items[i] = valueColumns[i].ColumnName;
			pane.XAxis.Type = AxisType.Text;
			pane.XAxis.Scale.TextLabels = items;

			for (int r = 0; r < table.Rows.Count; r++)
			{
				DataRow row = table.Rows[r];
				string label = null == labelColumn ? string.Empty : Convert.ToString(row[labelColumn]);
				double[] values = new double[valueColumns.Count];
				for (int i = 0; i < values.Length; i++) values[i] = toDouble(row[valueColumns[i]]);
				Color color = seriesColor(r, table.Rows.Count);

				if (ChartType == ChartType.ColumnChart)
				{
					BarItem bar = pane.AddBar(label, null, values, color);
					bar.Bar.Fill = makeFill(color);
				}
				else if (ChartType == ChartType.LineChart)
				{
					LineItem line = pane.AddCurve(label, null, values, color, SymbolType.Circle);
					line.Line.Width = 2F;
					line.Symbol.Fill = new Fill(color);
				}
				else
				{
					LineItem area = pane.AddCurve(label, null, values, color, SymbolType.None);
					area.Line.IsSmooth = true;
					area.Line.SmoothTension = 0.5F;
					area.Line.Fill = makeFill(color);
				}
			}
		}

		/// <summary>One slice a row; returns false when there is nothing to share out (all values zero).</summary>
		private bool addPie(GraphPane pane, DataTable table, DataColumn labelColumn, DataColumn valueColumn)
		{
			double total = 0;
			foreach (DataRow row in table.Rows) total += toDouble(row[valueColumn]);
			if (total <= 0) return false;

			for (int r = 0; r < table.Rows.Count; r++)
			{
				DataRow row = table.Rows[r];
				string label = null == labelColumn ? string.Empty : Convert.ToString(row[labelColumn]);
				PieItem slice = pane.AddPieSlice(toDouble(row[valueColumn]), seriesColor(r, table.Rows.Count), 0, label);
				slice.LabelType = PieLabelType.Name_Value;
			}
			return true;
		}

		private void applyAxis(ZedGraph.Axis zedAxis, AxisItem item)
		{
			zedAxis.IsVisible = item.Visible;
			zedAxis.MajorGrid.IsVisible = item.MajorGridLines.Visible;
			zedAxis.MajorGrid.Color = item.MajorGridLines.Color;
			zedAxis.MinorGrid.IsVisible = item.MinorGridLines.Visible;
			zedAxis.MinorGrid.Color = item.MinorGridLines.Color;
			zedAxis.Scale.IsVisible = item.Labels.Visible;
			zedAxis.Scale.FontSpec.FontColor = item.Labels.FontColor;
			if (null != item.Labels.Font)
			{
				zedAxis.Scale.FontSpec.Family = item.Labels.Font.FontFamily.Name;
				zedAxis.Scale.FontSpec.Size = item.Labels.Font.SizeInPoints;
			}
			// "<DATA_VALUE:00.##>" gives the number format "00.##".
			string format = item.Labels.ItemFormatString;
			if (null != format && format.StartsWith("<DATA_VALUE:") && format.EndsWith(">"))
				zedAxis.Scale.Format = format.Substring(12, format.Length - 13);
		}

		/// <summary>The colours run evenly from ColorBegin to ColorEnd over the series, at AlphaLevel.</summary>
		private Color seriesColor(int index, int count)
		{
			double t = count > 1 ? (double)index / (count - 1) : 0;
			Color b = _colorModel.ColorBegin, e = _colorModel.ColorEnd;
			return Color.FromArgb(_colorModel.AlphaLevel,
				(int)(b.R + (e.R - b.R) * t), (int)(b.G + (e.G - b.G) * t), (int)(b.B + (e.B - b.B) * t));
		}

		private Fill makeFill(Color color)
		{
			foreach (object effect in _effects.Effects)
			{
				if (effect is GradientEffect)
					return new Fill(Color.FromArgb(color.A, ControlPaint.LightLight(color)), color, 90F);
			}
			return new Fill(color);
		}

		private static bool isNumeric(Type type)
		{
			return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(double)
				|| type == typeof(float) || type == typeof(decimal);
		}

		private static double toDouble(object value)
		{
			return value is DBNull ? 0 : Convert.ToDouble(value);
		}
	}
}
