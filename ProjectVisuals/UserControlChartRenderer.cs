/*
 * Hosts a single UltraChart drawn as a semi-transparent spline area chart, with its axes, colours
 * and fonts configured in InitializeComponent. RefreshData binds a DataSet to it. The chart's
 * invalid-data event is wired to a handler that clears the chart's message text, and the
 * empty-chart text is also blank, so no text appears in place of the chart.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;


namespace ProjectVisuals
{
	public class UserControlChartRenderer : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		void UltraChartControl_InvalidDataReceived_1(object sender, ChartDataInvalidEventArgs e)
        {
            // We have to override the invalid data received event so we can remove the error messages that might occur, 
            // otherwise it will just show the message until the data is correct.  As these messages are irrelevant to 
            // the user we are blanking them out.
            e.Text = "";
        }


        
        public UserControlChartRenderer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.UltraChart.Resources.Appearance.SplineAreaChartAppearance splineAreaChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.SplineAreaChartAppearance();
            this.UltraChartControl = new Infragistics.Win.UltraWinChart.UltraChart();
            ((System.ComponentModel.ISupportInitialize)(this.UltraChartControl)).BeginInit();
            this.SuspendLayout();
            // 
            // UltraChartControl
            // 
            this.UltraChartControl.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.UltraChartControl.Axis.PE = paintElement1;
            this.UltraChartControl.Axis.X.Extent = 55;
            this.UltraChartControl.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.UltraChartControl.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.UltraChartControl.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.X.LineThickness = 1;
            this.UltraChartControl.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.X.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.X.MinorGridLines.Visible = true;
            this.UltraChartControl.Axis.X.TickmarkInterval = 2;
            this.UltraChartControl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Days;
            this.UltraChartControl.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.UltraChartControl.Axis.X.Visible = true;
            this.UltraChartControl.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.UltraChartControl.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.UltraChartControl.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.UltraChartControl.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.X2.Labels.Visible = false;
            this.UltraChartControl.Axis.X2.LineThickness = 1;
            this.UltraChartControl.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.X2.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.X2.MinorGridLines.Visible = false;
            this.UltraChartControl.Axis.X2.TickmarkInterval = 1;
            this.UltraChartControl.Axis.X2.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Days;
            this.UltraChartControl.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
            this.UltraChartControl.Axis.X2.Visible = false;
            this.UltraChartControl.Axis.Y.Extent = 41;
            this.UltraChartControl.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.UltraChartControl.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.UltraChartControl.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Y.LineThickness = 1;
            this.UltraChartControl.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Y.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Y.MinorGridLines.Visible = false;
            this.UltraChartControl.Axis.Y.TickmarkInterval = 2;
            this.UltraChartControl.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
            this.UltraChartControl.Axis.Y.Visible = true;
            this.UltraChartControl.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.UltraChartControl.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Y2.Labels.Visible = false;
            this.UltraChartControl.Axis.Y2.LineThickness = 1;
            this.UltraChartControl.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Y2.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Y2.MinorGridLines.Visible = false;
            this.UltraChartControl.Axis.Y2.TickmarkInterval = 2;
            this.UltraChartControl.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
            this.UltraChartControl.Axis.Y2.Visible = false;
            this.UltraChartControl.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.UltraChartControl.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Z.Labels.Visible = false;
            this.UltraChartControl.Axis.Z.LineThickness = 1;
            this.UltraChartControl.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Z.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Z.MinorGridLines.Visible = false;
            this.UltraChartControl.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
            this.UltraChartControl.Axis.Z.Visible = false;
            this.UltraChartControl.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Z2.Labels.ItemFormatString = "";
            this.UltraChartControl.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.UltraChartControl.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.UltraChartControl.Axis.Z2.Labels.Visible = false;
            this.UltraChartControl.Axis.Z2.LineThickness = 1;
            this.UltraChartControl.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.UltraChartControl.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Z2.MajorGridLines.Visible = true;
            this.UltraChartControl.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.UltraChartControl.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.UltraChartControl.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.UltraChartControl.Axis.Z2.MinorGridLines.Visible = false;
            this.UltraChartControl.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
            this.UltraChartControl.Axis.Z2.Visible = false;
            this.UltraChartControl.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.SplineArea;
            this.UltraChartControl.ColorModel.AlphaLevel = ((byte)(150));
            this.UltraChartControl.ColorModel.ColorBegin = System.Drawing.Color.Salmon;
            this.UltraChartControl.ColorModel.ColorEnd = System.Drawing.Color.LightSteelBlue;
            this.UltraChartControl.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.UltraChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UltraChartControl.Effects.Effects.Add(gradientEffect1);
            this.UltraChartControl.EmptyChartText = "";
            this.UltraChartControl.Location = new System.Drawing.Point(0, 0);
            this.UltraChartControl.Name = "UltraChartControl";
            this.UltraChartControl.Size = new System.Drawing.Size(505, 357);
            splineAreaChartAppearance1.LineDrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            splineAreaChartAppearance1.TreatDateTimeAsString = false;
            this.UltraChartControl.SplineAreaChart = splineAreaChartAppearance1;
            this.UltraChartControl.TabIndex = 2;
            this.UltraChartControl.TitleTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.UltraChartControl.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.UltraChartControl.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.UltraChartControl.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.UltraChartControl_InvalidDataReceived_1);
            // 
            // UserControlChartRenderer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UltraChartControl);
            this.Name = "UserControlChartRenderer";
            this.Size = new System.Drawing.Size(505, 357);
            ((System.ComponentModel.ISupportInitialize)(this.UltraChartControl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Assigns the DataSet as the chart source and calls DataBind so the chart redraws from it;
        /// parameters is not used here.
        /// </summary>
        public void RefreshData(DataSet ds, object parameters)
        {
            UltraChartControl.DataSource = ds;
            UltraChartControl.DataBind();          
        }
        /// <summary>
        /// Created in InitializeComponent, so RefreshData relies on the constructor having run
        /// first.
        /// </summary>
        public Infragistics.Win.UltraWinChart.UltraChart UltraChartControl;
    }
}
