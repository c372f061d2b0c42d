using Infragistics.UltraChart.Shared.Styles;

namespace ProjectVisuals
{
    /// <summary>
    /// The chart of UserControlChartRenderer drawn as a pie: one slice a row of the data set, sized
    /// by its numeric column and named by its text column. RefreshData is inherited.
    /// </summary>
    public class UserControlPieChartRenderer : UserControlChartRenderer
    {
        public UserControlPieChartRenderer()
        {
            UltraChartControl.ChartType = ChartType.PieChart;
        }
    }
}
