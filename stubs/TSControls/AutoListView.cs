// Stand-in for the TSControls library's AutoListView, written from the calls the project makes:
// a ListView whose DoubleClickDoesCheck decides whether a double click also toggles an item's check box
// (with CheckBoxes on, a plain ListView toggles it; with DoubleClickDoesCheck = false the check is kept).
using System;
using System.Windows.Forms;

namespace TSControls
{
	public class AutoListView : ListView
	{
		private bool _doubleClickDoesCheck = true;
		private bool _inDoubleClick = false;

		public AutoListView()
		{
		}

		/// <summary>Whether a double click on an item toggles its check box.</summary>
		public bool DoubleClickDoesCheck
		{
			get { return _doubleClickDoesCheck; }
			set { _doubleClickDoesCheck = value; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_inDoubleClick = e.Clicks > 1;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_inDoubleClick = false;
		}

		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			if (_inDoubleClick && !_doubleClickDoesCheck)
				ice.NewValue = ice.CurrentValue;
			base.OnItemCheck(ice);
		}
	}
}
