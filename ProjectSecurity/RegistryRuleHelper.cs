using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace ProjectSecurity
{
	/// <summary>
	/// Reads and writes licence values in the current user's registry, under a key built from
	/// company, product and version. Values are kept encrypted with the password.
	/// </summary>
	public class RegistryRuleHelper
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public RegistryRuleHelper()
		{}

		private string keyName(byte company, byte product, byte major, byte minor, byte release)
		{
			return string.Format("Software\\{0}\\{1}\\{2}.{3}.{4}", company, product, major, minor, release);
		}

		/// <summary>
		/// gets a value
		/// </summary>
		/// <returns>the value, or an empty string if it is not set; a value that cannot be read throws</returns>
		public string GetRuleValue(byte company, byte product, byte major, byte minor, byte release, string name, string password)
		{
			string retValue = String.Empty;
			string path = keyName(company, product, major, minor, release);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
			{
				if (key != null)
				{
					string stored = key.GetValue(name) as string;
					if (!String.IsNullOrEmpty(stored))
					{
						byte[] data = crypt(Convert.FromBase64String(stored), path, password, false);
						retValue = Encoding.UTF8.GetString(data);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// sets a value
		/// </summary>
		/// <returns>true if written, otherwise false</returns>
		public bool SetRuleValue(byte company, byte product, byte major, byte minor, byte release, string name, string value, string password)
		{
			bool retValue = false;
			string path = keyName(company, product, major, minor, release);
			try
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
				{
					byte[] data = crypt(Encoding.UTF8.GetBytes(value), path, password, true);
					key.SetValue(name, Convert.ToBase64String(data));
					retValue = true;
				}
			}
			catch
			{
			}
			return retValue;
		}

		/// <summary>
		/// encrypts or decrypts with a key derived from the password, salted with the key name
		/// </summary>
		private byte[] crypt(byte[] data, string salt, string password, bool encrypt)
		{
			using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(salt)))
			using (Aes aes = Aes.Create())
			{
				aes.Key = derived.GetBytes(32);
				aes.IV = derived.GetBytes(16);
				ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
					{
						cs.Write(data, 0, data.Length);
					}
					return ms.ToArray();
				}
			}
		}
	}
}
