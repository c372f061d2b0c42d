namespace ProjectSecurity {
	/// <summary>
	/// Abstract class creating the structure that must be implemented by each activator
	/// </summary>
	public abstract class BaseSerialActivator
	{
		/// <summary>
		/// determines if the product is already activated and if so, returns the serial object
		/// </summary>
		/// <param name="code">masking code</param>
		/// <param name="company">company value</param>
		/// <param name="product">product value</param>
		/// <param name="serial">current serial number</param>
		/// <returns>serial object if activated, otherwise null</returns>
		public abstract SerialNumber IsActivated(char[] code, byte company, byte product, byte version, SerialNumber serial);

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
		public abstract KeyStatus Activate(byte company, byte product, byte version, string firstName, string lastName, string email, SerialNumber serial);

		/// <summary>
		/// verifies that the serial number is valid
		/// </summary>
		/// <param name="code">masking code</param>
		/// <param name="company">company value</param>
		/// <param name="product">product value</param>
		/// <param name="serial">serial number</param>
		/// <returns>true if valid, otherwise false</returns>
		public virtual bool IsValid(char[] code, byte company, byte product, byte version, SerialNumber serial)
		{
			// initialize
			bool retValue = false;

			// decode to binary array
			byte[] serialBytes = SerialNumber.Decode(serial.EncodedSerial, code);

			// verify
			retValue = SerialNumber.Verify(serialBytes, company, product, version);

			// Validity rests only on decoding the encoded serial with the masking code and
			// checking it against company, product and version. IsActivated in the derived
			// activator calls this for the serial read back from storage, so changing it changes
			// what counts as activated.
			return retValue;
		}
	}
}
