using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Jalnora.Aldanix.Utils
{
	/// <summary>
	/// The encoding of the user names and passwords that the workflow connection settings store:
	/// Twofish (ECB, zero-padded blocks, BouncyCastle's engine) under a hexadecimal key, written as
	/// Base64. A value is stored with a checksum of CheckSumLength hexadecimal digits appended.
	/// </summary>
	public static class TwoFishHelper
	{
		// The key of the stored connection settings (a value chosen for this build, see the README).
		private const string SERVER_KEY = "7A1C39E2B54F80D6C3A9E15B72F048D1";
		private const int CHECKSUM_LENGTH = 6;

		public static string GetServerKey()
		{
			return SERVER_KEY;
		}

		public static int getCheckSumLength()
		{
			return CHECKSUM_LENGTH;
		}

		/// <summary>
		/// The sum of the value's character codes, as hexadecimal digits, padded or cut to length.
		/// </summary>
		public static string CheckSum(string value, int length)
		{
			long sum = 0;
			foreach (char c in value ?? string.Empty)
				sum += c;
			string hex = sum.ToString("x").PadLeft(length, '0');
			return hex.Substring(hex.Length - length);
		}

		public static string Encrypt64(string value, string key)
		{
			return Convert.ToBase64String(Run(true, Encoding.UTF8.GetBytes(value), key));
		}

		public static string Decrypt64(string value, string key)
		{
			return Encoding.UTF8.GetString(Run(false, Convert.FromBase64String(value), key)).TrimEnd('\0');
		}

		/// <summary>
		/// Encrypt64 of the value read from its end, the form the runtime's own settings file holds.
		/// </summary>
		public static string Encrypt64Reverse(string value, string key)
		{
			char[] chars = value.ToCharArray();
			Array.Reverse(chars);
			return Encrypt64(new string(chars), key);
		}

		private static byte[] Run(bool encrypt, byte[] input, string key)
		{
			byte[] keyBytes = new byte[key.Length / 2];
			for (int i = 0; i < keyBytes.Length; i++)
				keyBytes[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);

			PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new EcbBlockCipher(new TwofishEngine()), new ZeroBytePadding());
			cipher.Init(encrypt, new KeyParameter(keyBytes));
			return cipher.DoFinal(input);
		}
	}
}
