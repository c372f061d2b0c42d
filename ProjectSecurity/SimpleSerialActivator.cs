using System;
using System.Net;
using ProjectSettings;


namespace ProjectSecurity
{
	/// <summary>
	/// Summary description for SimpleSerialActivator.
	/// </summary>
	public class SimpleSerialActivator : BaseSerialActivator
	{
		private string _password		= ProjectSettingsGlobals.Password;

		/// <summary>
		/// default constructor
		/// </summary>
		public SimpleSerialActivator()
		{}

		/// <summary>
		/// checks for a valid connection
		/// </summary>
		/// <returns>true if available, otherwise false</returns>
		private bool IsConnectionAvailable()
		{
			// Starts true and drops to false on any exception from the request or response, so a
			// name lookup failure or an HTTP error status also counts as no connection.
			bool retValue = true;
			
			// test connection
			Uri uri = new Uri(ProjectSettingsGlobals.OrderURL);
			WebRequest req = WebRequest.Create(uri);
			try
			{
				WebResponse rsp = req.GetResponse();
				rsp.Close();
			}
			catch
			{
				retValue = false;
			}

			return retValue;
		}

		/// <summary>
		/// determines if the product is already activated and if so, returns the serial object
		/// </summary>
		/// <param name="code">masking code</param>
		/// <param name="company">company value</param>
		/// <param name="product">product value</param>
		/// <param name="serial">current serial number</param>
		/// <returns>serial object if activated, otherwise null</returns>
		public override SerialNumber IsActivated(char[] code, byte company, byte product, byte version, SerialNumber serial)
		{
			// initialize
			SerialNumber retValue = null;

			// test registry
			RegistryRuleHelper registryHelper = new RegistryRuleHelper();
			// All values here are stored with version in the major position and zero for minor and
			// release.
			string serialString = registryHelper.GetRuleValue(company, product,version, 0, 0, "serial", _password);
			SerialNumber regSerial = new SerialNumber(serialString, String.Empty);
			if (this.IsValid(code, company, product, version, regSerial))
			{
				// copy to outgoing serial
				retValue = regSerial;
			}

			// if activated locally, verify the web registration
			if (retValue != null)
			{
				// web activated?
				bool webActivated = false;
				// The web flag is stored as the text of a bool. A missing value leaves
				// webActivated false, so the server check below runs on every call until a
				// confirming answer is stored.
				string webString = registryHelper.GetRuleValue(company, product, version, 0, 0, "web", _password);
				if (!String.IsNullOrEmpty(webString))
					webActivated = Convert.ToBoolean(webString);

				// get alternate information
				string firstName	= registryHelper.GetRuleValue(company, product, version, 0, 0, "first", _password);
				string lastName		= registryHelper.GetRuleValue(company, product, version, 0, 0, "last", _password);
				string email		= registryHelper.GetRuleValue(company, product, version, 0, 0, "email", _password);

				// If the server cannot be reached or the call throws, serverFound stays false and
				// the local activation is kept. Only missing contact details or a non-confirming
				// answer clear retValue.
				if (!webActivated)
				{
					// initialize
					KeyStatus status = KeyStatus.LocalOnly;
					bool serverFound = false;

					try
					{
						// make sure all variables are set
						if (!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName) && !String.IsNullOrEmpty(email))
						{
							if (IsConnectionAvailable())
							{
								// instantiate service and pass updated contact information
								OrderService svc = new OrderService();
								svc.Url = ProjectSettingsGlobals.OrderURL;
								KeyInformation keyInformation = new KeyInformation();
								keyInformation.ActivationKey	= serialString;
								keyInformation.FirstName			= firstName;
								keyInformation.LastName			= lastName;
								keyInformation.Email				= email;
								status = svc.AuthenticateKey(keyInformation, ProjectSettingsGlobals.SecurityKey);
								serverFound = true;
							}
						}
						else
						{
							// neither set of values was available
							retValue = null;
						}
					}
					catch
					{
					}

					// set webActivated flag as appropriate
					if (serverFound)
					{
						// make sure all variables are set
						if (!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName) && !String.IsNullOrEmpty(email))
						{
							// Only these three answers store the web flag, so later calls skip the
							// server. Any other answer rejects the serial for this call without
							// changing stored values.
							switch (status)
							{
								case KeyStatus.Individual:
								case KeyStatus.Enterprise:
								case KeyStatus.InUse:		// already activated
									registryHelper.SetRuleValue(company, product, version, 0, 0, "web", true.ToString(), _password);
									break;
								default:		// not activated for web or failed
									retValue = null;
									break;
							}
						}
						else		// missing registry info
						{
							retValue = null;
						}
					}
				}
				else	// if they did not auto activate then they were given a free key. They just need to fill in the web info
				{
					// Once the web flag is stored, the serial still counts as activated only while
					// first name, last name and email are all present.
					if (!(!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName) && !String.IsNullOrEmpty(email)))
					{
						retValue = null;
					}
				}
			}

			// all done
			return retValue;
		}


		/// <summary>
		/// activates the serial number
		/// </summary>
		/// <param name="company">company value</param>
		/// <param name="product">product value</param>
		/// <param name="firstName">first name</param>
		/// <param name="lastName">last name</param>
		/// <param name="email">email address</param>
		/// <param name="serial">current serial</param>
		/// <returns>activation status</returns>
		public override KeyStatus Activate(byte company, byte product, byte version, string firstName, string lastName, string email, SerialNumber serial)
		{
			// save to registry
			string keyString = SerialNumber.SerialString(serial.EncodedSerial);
			RegistryRuleHelper registryHelper = new RegistryRuleHelper();
			bool firstNameSet	= false;
			bool lastNameSet	= false;
			bool keySet			= false;
			bool emailSet		= false;
			KeyStatus status	= KeyStatus.Unknown;
			// All four values are written before the server is contacted. registrySet is true only
			// if every write succeeded, and it alone decides whether an unreachable server yields
			// LocalOnly.
			firstNameSet	= registryHelper.SetRuleValue(company, product, version, 0, 0, "first", firstName, _password);
			lastNameSet		= registryHelper.SetRuleValue(company, product, version, 0, 0, "last", lastName, _password);
			keySet			= registryHelper.SetRuleValue(company, product, version, 0, 0, "serial", keyString, _password);
			emailSet		= registryHelper.SetRuleValue(company, product, version, 0, 0, "email", email, _password);
			bool registrySet = firstNameSet && lastNameSet && keySet && emailSet;

			// activate on server
			bool serverFound = false;
			try
			{
				// No connection or any exception leaves status Unknown and serverFound false.
				if (IsConnectionAvailable())
				{
					OrderService svc = new OrderService();
					svc.Url = ProjectSettingsGlobals.OrderURL;
					KeyInformation keyInformation = new KeyInformation();
					keyInformation.ActivationKey	= keyString;
					keyInformation.FirstName			= firstName;
					keyInformation.LastName			= lastName;
					keyInformation.Email				= email;
					status = svc.AuthenticateKey(keyInformation, ProjectSettingsGlobals.SecurityKey);
					serverFound = true;
				}
			}
			catch
			{
			}

			// set registry web activated
			if (!serverFound)
			{
				// let then use it if web failed
				if (registrySet)
				{
					// Without a server answer the serial is usable locally. Storing the web flag
					// as false makes IsActivated retry the server later. If a registry write
					// failed, Unknown is returned.
					status = KeyStatus.LocalOnly;
					registryHelper.SetRuleValue(company, product, version, 0, 0, "web", false.ToString(), _password);
				}
			}
			else
			{
				// check activation
				switch (status)
				{
					// Same accepted answers as in IsActivated; both lists decide the same web
					// flag.
					case KeyStatus.Individual:		// active!
					case KeyStatus.Enterprise:
					case KeyStatus.InUse:
						registryHelper.SetRuleValue(company, product, version, 0, 0, "web", true.ToString(), _password);
						break;
					default:						// not active
						registryHelper.SetRuleValue(company, product, version, 0, 0, "web", false.ToString(), _password);
						break;
				}
			}

			// all done
			return status;
		}
	}
}
