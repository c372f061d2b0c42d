using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;

namespace ProjectSecurity
{
	public class SerialNumber
	{
		/// <summary>
		/// the encoded serial number
		/// the serial number is stored in an array of bytes.  The size of the
		/// array depends upon the length of the license code.
		/// 
		/// the structure of the serial array in bytes is as follows:
		/// byte 0			=	offset of the company code
		/// byte 1			=	offset of the product code
		/// byte 2			=	offset of the version code
		/// byte 3			=	checksum
		/// 
		/// remaining bytes are utilized according to offsets provided in bytes
		/// 0, 1, and 2 by the random number generator which creates the serial
		/// number.
		/// </summary>
		private byte[] _encodedSerial;
		
		/// <summary>
		/// create an instance from an encoded serial number
		/// </summary>
		public SerialNumber(byte[] encodedSerial)
		{
			_encodedSerial = encodedSerial;
		}

		/// <summary>
		/// a checksum algorithm to verify the authenticity of the serial number
		/// </summary>
		/// <param name="serial">the serial to check</param>
		/// <returns>the checksum of the serial data</returns>
		public static byte checkSum(byte[] serial)
		{
			int sum = 0;
			for (int i = 0; i < serial.Length; i++)
			{
				sum += serial[i];
			}
			// The result is 0..254 and never 255. For example, bytes summing to 510 give 0.
			return (byte)(sum % 255);
		}

		/// <summary>
		/// create a random serial number of arbitrary length using a user-defined
		/// password
		/// </summary>
		/// <param name="length">the length of the serial number to create</param>
		/// <param name="company">the company code to encode</param>
		/// <param name="product">the product code to encode</param>
		/// <param name="version">the version code to encode</param>
		/// <param name="code">the seed used to encode the serial number</param>
		/// <param name="password">the password utilized to encrypt the serial
		/// number</param>
		public SerialNumber(int length, byte company, byte product, byte version,
			char[] code, string password)
		{
			// create a cryptographically strong random number generator
			RandomNumberGenerator rand = RandomNumberGenerator.Create();
			byte[] randomOffset = new byte[4];
			rand.GetBytes(randomOffset);
			
			// create a random number in the range of 4 -> serialnumber.Length - 4
			int range = length - 8;
			// Offset1 falls in 4..length-5, so offsets 1-3 never overwrite the header bytes 0-3.
			// For example, length 16 gives range 8 and offset1 in 4..11, so offset3 is at most 13.
			// At length 8 or less, offset1 is fixed at 4.
			byte offset1 = (byte)(range > 0 ? 4 + (int)(BitConverter.ToUInt32(randomOffset, 0) % (uint)range) : 4);
			
			// the next two offsets follow the first one
            byte offset2 = (byte) (offset1 + 1);
            byte offset3 = (byte) (offset2 + 1);

			// create an array to hold the serial number
			byte[] serow = new byte[length];

			// fill it with random bytes
			rand.GetBytes(serow);

			// store the arguments passed into the first bytes of the salt
			serow[0] = company;
			// The salt carries the codes and must be at least 8 bytes for Rfc2898DeriveBytes, so
			// length below 8 throws.
			serow[1] = product;
			serow[2] = version;

			// next, derive bytes from the password using the random salt
			Rfc2898DeriveBytes rawserow = new Rfc2898DeriveBytes(password, serow);
			
			// next, take as many derived bytes as the serial number is long
			byte[] serialrow = rawserow.GetBytes(length);

			// the first three bytes magically point to the offsets so they can
			// be properly decoded

			serialrow[0] = offset1;
			serialrow[1] = offset2;
			serialrow[2] = offset3;

			// set byte to zero before calculating check sum
			serialrow[3] = 0;
			
			// make the bytes at the offset pointers equal to the values of the
			// key inputs specified in the arguments passed into this
			// constructor.
			serialrow[offset1] = company;
			// These are written after byte 3 is zeroed and before the checksum, so the checksum
			// covers them.
			serialrow[offset2] = product;
			serialrow[offset3] = version;
			
			// store the checksum, then encode the serial number with the code
			serialrow[3] = checkSum(serialrow);
            int i = 0;
            int j;
            for(j = 0;j < code.Length;j++){
                i += (byte)code[j];
            }
			// This must match the key in Decode. Each char keeps only its low byte, so "AB" gives
			// 65+66 = 131.
			byte key = (byte)(i % 255);
			for (j = 0; j < serialrow.Length; j++)
			{
                // The addition wraps modulo 256, and Decode reverses it by subtracting. The
                // checksum was taken before this step, so Verify needs the decoded bytes.
                serialrow[j] = (byte)(serialrow[j] + key);
			}
			_encodedSerial = serialrow;
		}
		
		/// <summary>
		/// create an instance from a string
		/// </summary>
		/// <param name="serial">the string to convert to a serial number</param>
		/// <param name="separator">the string separator</param>
		public SerialNumber(string serial, string separator)
		{
			try
			{
				List<byte> b = new List<byte>();
				
				string s = string.Empty;
				serial = serial.Trim();
				// An empty separator skips Replace, which throws on an empty search string.
				if (separator.Length > 0)
				{
					s = serial.Replace(separator, "");
				}
				else
				{
					s = serial;
				}
				
				string sb = string.Empty;
				for (int i = 0; i < s.Length; i++)
				{
					// A pair is flushed only when the next char arrives, so the last pair is
					// handled after the loop. Odd-length input ends with a one-digit byte, so
					// "ABC" gives AB and 0C.
					if(sb.Length == 2)
					{
						byte x = System.Convert.ToByte(sb, 16);
						b.Add(x);
						sb = string.Empty;
						sb += s[i];
					}
					else
					{
						sb += s[i];
					}
				}
				byte x2 = System.Convert.ToByte(sb, 16);
				b.Add(x2);
				_encodedSerial = b.ToArray();
			}
			catch
			{
				// Any parse failure, including non-hex characters or a null argument, leaves the
				// serial null. Decode then returns null and Verify returns false.
				_encodedSerial = null;
			}
		}
		
		/// <summary>
		/// accessor
		/// </summary>
		public byte[] EncodedSerial
		{
			get { return _encodedSerial; }
		}
		
		/// <summary>
		/// string conversion operator
		/// </summary>
		/// <returns>the encoded serial number as a hex string</returns>
		public override string ToString()
		{
			string s = string.Empty;
			for (int i = 0; i < _encodedSerial.Length; i++)
				s += string.Format("{0:X2}", _encodedSerial[i]);
			return s;
		}

		/// <summary>
		/// decode an encoded serial number
		/// </summary>
		/// <param name="encodedSerial">the serial to decode</param>
		/// <param name="code">the code used to decode the serial</param>
		/// <returns>the decoded serial number</returns>
		public static byte[] Decode(byte[] encodedSerial, char[] code)
		{
			if (null != encodedSerial)
			{
				// create output array
				byte[] decodedSerial = new byte[encodedSerial.Length];
				
				// get sum of input code
				int sum = 0;
				for (int i = 0; i < code.Length; i++)
				{
					sum += (byte)code[i];
				}
				int key = (byte)(sum % 255);
				for (int i = 0; i < encodedSerial.Length; i++)
				{
					decodedSerial[i] = (byte)(encodedSerial[i] - key);
				}
				return decodedSerial;
			}
			return null;
		}
		
		/// <summary>
		/// verify the authenticity of a decoded serial number
		/// </summary>
		/// <param name="decodedSerial">the decoded serial number</param>
		/// <param name="company">the company code to verify</param>
		/// <param name="product">the product code to verify</param>
		/// <param name="version">the version code to verify</param>
		/// <returns>true if the serial number is authentic</returns>
		public static bool Verify(byte[] decodedSerial, byte company, byte product, byte version)
		{
			bool b = false;
			if (null != decodedSerial)
			{
				// Offsets are checked before they are used as indexes, so a wrong code returns
				// false instead of throwing. Arrays shorter than four bytes still throw. Byte 3 of
				// the caller's array is left at zero, so a second Verify on the same array fails
				// unless the checksum was 0.
				if (
					(decodedSerial[0] < decodedSerial.Length)
					&&
					(decodedSerial[1] < decodedSerial.Length)
					&&
					(decodedSerial[2] < decodedSerial.Length)
					)
				{
					// get old checksum
					byte oldSum = decodedSerial[3];
					// zero the checksum byte
					decodedSerial[3] = 0;
					
					// recalculate the checksum
					byte newSum = checkSum(decodedSerial);
					
					// verify the stored checksum matches the recalculated one
					if (oldSum == newSum)
					{
						// compare the codes at the offsets pointed to by bytes 0, 1 and 2
						if((decodedSerial[decodedSerial[0]] == company) && (decodedSerial[decodedSerial[1]] == product) && (decodedSerial[decodedSerial[2]] == version))
						{
							return true;
						}
					}
				}
			}
			return b;
		}

		/// <summary>
		/// convert an encoded serial number into a string
		/// </summary>
		/// <param name="encodedSerial">the encoded serial number</param>
		/// <returns>the encoded serial number as a string</returns>
		public static string SerialString(byte[] encodedSerial)
		{
			string s = string.Empty;
			for (int i = 0; i < encodedSerial.Length; i++)
				s += string.Format("{0:X2}", encodedSerial[i]);
			return s;
		}

		/// <summary>
		/// convert an encoded serial number to a string and insert the necessary
		/// separators at the specified locations
		/// </summary>
		/// <param name="encodedSerial">the encoded serial number</param>
		/// <param name="separator">the separator used to separate the data</param>
		/// <param name="count">the number of characters to write before inserting a
		/// separator character</param>
		/// <returns>the encoded serial number as a separated string</returns>
		public static string SerialString(byte[] encodedSerial, char separator, byte count)
		{
			string s = string.Empty;
			int count2 = 0;
			for (int i = 0; i < encodedSerial.Length; i++)
				s += string.Format("{0:X2}", encodedSerial[i]);
			
			string s2 = string.Empty;
			for (int i = 0; i < s.Length; i++)
			{
				s2 += s[i];
				count2++;
				// No separator follows the last character. For example, four bytes with count 4
				// give "ABCD-EF01", and count 0 never inserts one.
				if ((count2 == count)&&(i != (s.Length - 1)))
				{
					s2 += separator;
					count2 = 0;
				}
			}
			return s2;
		}
	}
}
