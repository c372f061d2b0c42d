using System;
using System.Drawing;
using System.Windows.Forms;

using ProjectLib;
using ProjectSettings;

namespace ProjectManagerUI
{
	/// <summary>
	/// Task list control. The task summary lists share its owner drawing of list rows, in which a
	/// rating column is painted in the rating colours chosen in Settings.
	/// </summary>
	public class UserControlTaskListView : UserControl
	{
		/// <summary>
		/// Draws one sub-item. The column at ratingColumn (and at otherRatingColumn, -1 for none)
		/// holds a RatingLevel name and gets that level's colour as background; every other
		/// sub-item is drawn by the list itself.
		/// </summary>
		public static void DrawSubItems( DrawListViewSubItemEventArgs e, int ratingColumn, int otherRatingColumn )
		{
			if ( e.ColumnIndex != ratingColumn && e.ColumnIndex != otherRatingColumn )
			{
				e.DrawDefault = true;
				return;
			}

			RatingLevel level;
			if ( !Enum.TryParse( e.SubItem.Text, out level ) )
			{
				e.DrawDefault = true;
				return;
			}

			using ( Brush back = new SolidBrush( GetRatingColor( level ) ) )
				e.Graphics.FillRectangle( back, e.Bounds );
			TextRenderer.DrawText( e.Graphics, e.SubItem.Text, e.Item.Font, e.Bounds, e.Item.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis );
			if ( e.Item.Selected )
				e.DrawFocusRectangle( e.Bounds );
		}

		/// <summary>
		/// The colour Settings holds for a rating level (the defaults are those of FormSettings).
		/// </summary>
		public static Color GetRatingColor( RatingLevel level )
		{
			switch ( level )
			{
				case RatingLevel.Highest: return ProjectManagerSettings.Settings.GetColor( "HighestRatingColor", Color.OrangeRed );
				case RatingLevel.High: return ProjectManagerSettings.Settings.GetColor( "HighRatingColor", Color.Salmon );
				case RatingLevel.Low: return ProjectManagerSettings.Settings.GetColor( "LowRatingColor", Color.LightSteelBlue );
				case RatingLevel.Lowest: return ProjectManagerSettings.Settings.GetColor( "LowestRatingColor", Color.SteelBlue );
				default: return ProjectManagerSettings.Settings.GetColor( "NormalRatingColor", Color.Gainsboro );
			}
		}
	}
}
