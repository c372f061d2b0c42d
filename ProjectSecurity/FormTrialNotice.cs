using System;
using System.Windows.Forms;
using TSGlobalize;

namespace ProjectSecurity
{
	/// <summary>
	/// Tells the user how many trial days are left, or that the trial has expired.
	/// </summary>
	public partial class FormTrialNotice : Form
	{
		private int _daysLeft = 0;
		private bool _expired = false;

		public FormTrialNotice()
		{
			InitializeComponent();

			Localizer.Instance.TranslateControls(this);
		}

		public int DaysLeft
		{
			set
			{
				_daysLeft = value;
				showMessage();
			}
		}

		public bool Expired
		{
			set
			{
				_expired = value;
				showMessage();
			}
		}

		private void showMessage()
		{
			if (_expired)
				labelMessage.Text = Localizer.Instance.Translate("Your trial period has expired.");
			else
				labelMessage.Text = string.Format(Localizer.Instance.Translate("Your trial period ends in {0} days."), _daysLeft);
		}
	}
}
