using System;
using System.Windows.Forms;
using System.Resources;

namespace ProjectSecurity
{
	/// <summary>
	/// Summary description for TrialManager.
	/// </summary>
	public class TrialManager
	{
		private byte _company		= 0;
		private byte _product		= 0;
		private byte _major		= 0;
		private byte _minor		= 0;
		private byte _release		= 0;
		private string _password		= "";
		/// <summary>
		/// Default length. GetDaysLeft counts from this field, not from the days value StartTrial
		/// stores.
		/// </summary>
		private int _trialDays		= 15;
		private bool _messageOpen	= false;
		private bool _noUI			= false;

		private FormTrialNotice _form = null;


		/// <summary>
		/// default constructor
		/// </summary>
		/// <param name="company">company id</param>
		/// <param name="product">product id</param>
		/// <param name="major">major version</param>
		/// <param name="minor">minor version</param>
		/// <param name="release">release version</param>
		/// <param name="password">password</param>
		public TrialManager(byte company, byte product, byte major, byte minor, byte release, string password)
		{
			_company = company;
			_product = product;
			_major = major;
			_minor = minor;
			_release = release;
			_password = password;
		}

		/// <summary>
		/// number of trial days
		/// </summary>
		public int TrialDays
		{
			get
			{
				return _trialDays;
			}
			set
			{
				_trialDays = value;
			}
		}

		/// <summary>
		/// gets the days left on the trial
		/// </summary>
		/// <returns>days left, -1 if not installed</returns>
		public int GetDaysLeft()
		{
			// initialize
			int retValue = -1;

			// check the registry
			RegistryRuleHelper registryHelper = new RegistryRuleHelper();
			// The start value is written by StartTrial as a short date string, so parsing it back
			// depends on the same date format.
			string startString = registryHelper.GetRuleValue(_company, _product, _major, _minor, _release, "start", _password);
			if (!String.IsNullOrEmpty(startString))				// if the key has been installed
			{
				// determine days left
				DateTime start = DateTime.Parse(startString);
				// A start date after today gives 0 days left rather than more than the full trial.
				if (start > DateTime.Now.Date)				// expired because they changed the machine time
					retValue = 0;
				else
				{
					// determine days left
					TimeSpan span = DateTime.Now.Date.Subtract(start.Date);
					// Example: a 15-day trial started on the 1st and checked on the 10th gives a
					// span of 9, so 6 days are left. On the 16th it is 0, and later dates go
					// negative.
					retValue = _trialDays - span.Days;
				}
			}

			// all done
			return retValue;
		}

		/// <summary>
		/// determines if the trial has been started
		/// </summary>
		/// <returns>true if exists, otherwise false</returns>
		public bool TrialExists()
		{
			// check the registry
			RegistryRuleHelper registryHelper = new RegistryRuleHelper();
			string startString = registryHelper.GetRuleValue(_company, _product, _major, _minor, _release, "start", _password);
			if (!String.IsNullOrEmpty(startString))		// if the key has been installed
			{
				// exists
				return true;
			}

			// no trial
			return false;
		}

		/// <summary>
		/// starts the trial
		/// </summary>
		/// <param name="days">number of days allowed</param>
		public void StartTrial(int days)
		{
			// only execute if it does not exist
			if (!TrialExists())
			{
				// save to the registry
				RegistryRuleHelper registryHelper = new RegistryRuleHelper();
				// Written only when no start value exists, so repeated calls never restart the
				// trial.
				registryHelper.SetRuleValue(_company, _product, _major, _minor, _release, "days", days.ToString(), _password);
				registryHelper.SetRuleValue(_company, _product, _major, _minor, _release, "start", DateTime.Now.Date.ToShortDateString(), _password);
			}
		}

		/// <summary>
		/// tests the trial status
		/// </summary>
		/// <param name="randomize">determines if the form is going to show randomly</param>
		/// <returns>true if ok, otherwise false</returns>
		public bool TestTrial(bool randomize)
		{
			// initialize
			bool retValue = false;

			// create the form if needed
			if (_form == null)
			{
				_form = new FormTrialNotice();
				_form.FormClosed +=new FormClosedEventHandler(form_FormClosed);
			}

			// initialize times
			int percent = 35;		// starts at 35%

			// randomize display times?
			if (randomize)
			{
				Random rand = new Random((int)DateTime.Now.Ticks);
				// percent falls in 0 to 99 and the notice shows only when it is at most 35, about
				// 36 calls in 100. Without randomizing it stays 35, so the notice shows whenever
				// none is open.
				percent = rand.Next(100);
			}

			// see if today is greater than trial day limit
			if (TrialExists())
			{
				// determine days left
				int daysLeft = GetDaysLeft();
				// Zero or fewer days left means expired and returns false, whether or not the
				// notice is shown.
				if (daysLeft <= 0)
				{
					// pass the information on to the form
					_form.DaysLeft = daysLeft;

					// we've expired on the installation date
					_form.Expired = true;
					// _messageOpen prevents a second ShowDialog while the notice is open.
					// Otherwise, unless NoUI is set, the existing form is restored and raised.
					if (!_messageOpen && percent <= 35)
					{
						_messageOpen = true;
						if (!_noUI)
							_form.ShowDialog();
					}
					else
					{
						if (!_noUI)
						{
							// bring to front
							_form.WindowState = FormWindowState.Normal;
							_form.BringToFront();
						}
					}

					// failure
					retValue = false;
				}
				else
				{
					// pass the information on to the form
					_form.DaysLeft = daysLeft;

					// we've got time left still
					_form.Expired = false;
					if (!_messageOpen && percent <= 35)
					{
						_messageOpen = true;
						if (!_noUI)
							_form.ShowDialog();
					}
					else
					{
						if (!_noUI)
						{
							// bring to front
							_form.WindowState = FormWindowState.Normal;
							_form.BringToFront();
						}
					}

					// success
					retValue = true;
				}
			}
			else
			{
				// pass the information on to the form
				_form.DaysLeft = _trialDays;

				// we've got time left still
				_form.Expired = false;
				// No trial yet: the full length is shown, then today is recorded as the start.
				if (!_messageOpen && percent <= 35)
				{
					_messageOpen = true;
					if (!_noUI)
						_form.ShowDialog();
				}
				else
				{
					if (!_noUI)
					{
						// bring to front
						_form.WindowState = FormWindowState.Normal;
						_form.BringToFront();
					}
				}

				// starting for the first time
				this.StartTrial(_trialDays);

				// success
				retValue = true;
			}

			return retValue;
		}

		/// <summary>
		/// allows disabling of the UI
		/// </summary>
		public bool NoUI 
		{ 
			get { return _noUI;}
			set {_noUI = value;}
		}

		/// <summary>
		/// event firing when the form dismisses
		/// </summary>
		/// <param name="sender">object causing event</param>
		/// <param name="e">event parameters</param>
		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Cleared so the next TestTrial builds a new form and may show the notice again.
			_messageOpen = false;

			// new form
			_form = null;
		}
	}
}
