// Stand-in for the Infragistics NetAdvantage date editor (Infragistics.Win.UltraWinEditors), built on
// the WinForms DateTimePicker. Only the members the task form uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		/// <summary>Raised when the user leaves the editor after editing it.</summary>
		public event EventHandler AfterExitEditMode;

		public UltraDateTimeEditor()
		{
			Format = DateTimePickerFormat.Short;
		}

		/// <summary>The edited date; a date outside MinDate..MaxDate is held at the nearer bound.</summary>
		public DateTime DateTime
		{
			get { return Value; }
			set
			{
				if (value < MinDate) value = MinDate;
				if (value > MaxDate) value = MaxDate;
				Value = value;
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (null != AfterExitEditMode) AfterExitEditMode(this, EventArgs.Empty);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
