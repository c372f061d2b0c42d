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

		// The bounds are kept here while Mono's picker keeps its own at the widest, as it sets a typed,
		// stepped or picked date unchecked (an ArgumentOutOfRangeException that ends the program).
		private DateTime _minDate = MinimumDateTime, _maxDate = MaximumDateTime;

		public new DateTime MinDate { get { return _minDate; } set { _minDate = value; DateTime = Value; } }
		public new DateTime MaxDate { get { return _maxDate; } set { _maxDate = value; DateTime = Value; } }

		protected override void OnValueChanged(EventArgs e)
		{
			if (Value < _minDate || Value > _maxDate) DateTime = Value;
			else base.OnValueChanged(e);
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
