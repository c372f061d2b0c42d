// Stand-in for the Infragistics NetAdvantage chart object model (Infragistics.UltraChart.*): the
// appearance settings, styles and events the chart renderers set. UltraChart.cs draws from them.
using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The real ChartType enumeration names many more chart kinds than these four. Here the chart
	/// draws PieChart as slices, ColumnChart as bars, LineChart as lines, and any other value as a
	/// smoothed filled area.
	/// </summary>
	public enum ChartType { ColumnChart, LineChart, SplineArea, PieChart }
	public enum AxisIntervalType { Days }
	public enum AxisLabelLayoutBehaviors { Auto }
	public enum AxisTickStyle { Smart, Percentage }
	public enum ColorModels { CustomLinear }
	public enum LineDrawStyle { Solid, Dot }
	public enum PaintElementType { None }
	public enum TextOrientation { Horizontal, VerticalLeftFacing }
}

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>Raised when the bound data can't be charted; Text is the message the chart shows.</summary>
	public class ChartDataInvalidEventArgs : EventArgs
	{
		public ChartDataInvalidEventArgs(string text) { Text = text; }
		public string Text { get; set; }
	}

	public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);
}

// Imported by the renderers, nothing in them is used.
namespace Infragistics.UltraChart.Core.Layers { internal class NamespaceMarker { } }
namespace Infragistics.UltraChart.Core.Primitives { internal class NamespaceMarker { } }
namespace Infragistics.UltraChart.Shared.Layers { internal class NamespaceMarker { } }

namespace Infragistics.UltraChart.Resources.Appearance
{
	using Infragistics.UltraChart.Shared.Styles;

	public class PaintElement
	{
		public PaintElementType ElementType { get; set; }
		public Color Fill { get; set; }
	}

	public class GradientEffect { }

	public class EffectsAppearance
	{
		private readonly IList _effects = new ArrayList();
		public IList Effects { get { return _effects; } }
	}

	public class ColorAppearance
	{
		public ColorAppearance() { AlphaLevel = 255; ColorBegin = Color.SteelBlue; ColorEnd = Color.LightSteelBlue; }
		public byte AlphaLevel { get; set; }
		public Color ColorBegin { get; set; }
		public Color ColorEnd { get; set; }
		public ColorModels ModelStyle { get; set; }
	}

	public class GridlinesAppearance
	{
		public GridlinesAppearance() { AlphaLevel = 255; Color = Color.Gainsboro; }
		public byte AlphaLevel { get; set; }
		public Color Color { get; set; }
		public LineDrawStyle DrawStyle { get; set; }
		public bool Visible { get; set; }
	}

	public class AxisLabelLayoutAppearance
	{
		public AxisLabelLayoutBehaviors Behavior { get; set; }
	}

	public class AxisLabelAppearanceBase
	{
		private readonly AxisLabelLayoutAppearance _layout = new AxisLabelLayoutAppearance();
		public AxisLabelAppearanceBase() { Visible = true; FontColor = Color.Black; }
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public TextOrientation Orientation { get; set; }
		public bool Visible { get; set; }
		public AxisLabelLayoutAppearance Layout { get { return _layout; } }
	}

	public class AxisSeriesLabelAppearance : AxisLabelAppearanceBase
	{
		public string FormatString { get; set; }
	}

	public class AxisLabelAppearance : AxisLabelAppearanceBase
	{
		private readonly AxisSeriesLabelAppearance _seriesLabels = new AxisSeriesLabelAppearance();
		/// <summary>"&lt;ITEM_LABEL&gt;" or "&lt;DATA_VALUE:format&gt;".</summary>
		public string ItemFormatString { get; set; }
		public AxisSeriesLabelAppearance SeriesLabels { get { return _seriesLabels; } }
	}

	public class AxisItem
	{
		private readonly AxisLabelAppearance _labels = new AxisLabelAppearance();
		private readonly GridlinesAppearance _majorGridLines = new GridlinesAppearance();
		private readonly GridlinesAppearance _minorGridLines = new GridlinesAppearance();
		public AxisItem(bool visible) { Visible = visible; LineThickness = 1; }
		/// <summary>
		/// Extent, LineThickness and the tickmark settings are only stored. The chart here never
		/// reads them, whereas the real chart sizes the axis and places its ticks by them.
		/// </summary>
		public int Extent { get; set; }
		public int LineThickness { get; set; }
		public bool Visible { get; set; }
		public double TickmarkInterval { get; set; }
		public AxisIntervalType TickmarkIntervalType { get; set; }
		public AxisTickStyle TickmarkStyle { get; set; }
		public AxisLabelAppearance Labels { get { return _labels; } }
		public GridlinesAppearance MajorGridLines { get { return _majorGridLines; } }
		public GridlinesAppearance MinorGridLines { get { return _minorGridLines; } }
	}

	public class AxisAppearance
	{
		private readonly AxisItem _x = new AxisItem(true), _y = new AxisItem(true), _z = new AxisItem(false);
		private readonly AxisItem _x2 = new AxisItem(false), _y2 = new AxisItem(false), _z2 = new AxisItem(false);
		public AxisAppearance() { BackColor = Color.White; }
		public Color BackColor { get; set; }
		public PaintElement PE { get; set; }
		public AxisItem X { get { return _x; } }
		public AxisItem Y { get { return _y; } }
		public AxisItem Z { get { return _z; } }
		public AxisItem X2 { get { return _x2; } }
		public AxisItem Y2 { get { return _y2; } }
		public AxisItem Z2 { get { return _z2; } }
	}

	public class SplineAreaChartAppearance
	{
		public LineDrawStyle LineDrawStyle { get; set; }
		public bool TreatDateTimeAsString { get; set; }
	}

	public class TitleAppearance
	{
		public Font Font { get; set; }
	}

	public class TooltipsAppearance
	{
		public Color HighlightFillColor { get; set; }
		public Color HighlightOutlineColor { get; set; }
	}
}
