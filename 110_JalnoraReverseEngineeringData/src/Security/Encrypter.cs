/*
 * Encrypts a string with Triple DES in ECB mode and returns it as Base64; the key is the MD5 hash
 * of one of two fixed strings, chosen by the password flag.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.ReverseEngineering.Data.Security
{
	/// <summary>
	/// Summary description for Encrypter.
	/// </summary>
	public class Encrypter
	{
		public Encrypter() {	}

		#region ENCRYPT
		public static string Encrypt(string stringToEncrypt, bool isPassword)
		{   
			string strReturn;
 
			TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
			MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider(); // use MD5 hash to generate a key based off a string
 
			string DESKey = "USER_KEY_PLACEHOLDER";
			if (isPassword)
			{
				DESKey = "PASSWORD_KEY_PLACEHOLDER";
			}
			// The 16-byte MD5 digest serves as a two-key Triple DES key.
			DES.Key = hashMD5.ComputeHash(Encoding.ASCII.GetBytes(DESKey));
			DES.Mode = CipherMode.ECB;
 
			byte[] Buffer = Encoding.UTF8.GetBytes(stringToEncrypt);
			// Default PKCS7 padding fills the last 8-byte block, so a 5-byte input becomes 8
			// bytes, or 12 Base64 characters.
			strReturn = Convert.ToBase64String(DES.CreateEncryptor().TransformFinalBlock(Buffer,0,Buffer.Length));
 
			return strReturn;
		}
 
		#endregion
	}
}
