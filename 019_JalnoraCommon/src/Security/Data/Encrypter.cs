/*
 * Encrypts text as UTF-8 bytes with Triple DES in ECB mode and returns Base64 that
 * Decrypter.Decrypt turns back. The key is the MD5 hash of one of two fixed strings, chosen by
 * isPassword.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.Common.Security.Data
{
    public class Encrypter
    {

        public Encrypter()
        {

        }

        public static string Encrypt(string stringToEncrypt, bool isPassword)
        {
            string encryptedString;
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string shareUserKey = "USER_KEY_PLACEHOLDER";
            if (isPassword) shareUserKey = "PASSWORD_KEY_PLACEHOLDER";
            // The 16-byte MD5 digest is a valid two-key Triple DES key. With ECB there is no IV,
            // so the same text and flag always give the same Base64.
            byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(shareUserKey));

            tdes.Key = hash;
            tdes.Mode = CipherMode.ECB;

            byte[] stringValue;
            stringValue = Encoding.UTF8.GetBytes(stringToEncrypt);

            ICryptoTransform tde = tdes.CreateEncryptor();
            // The final block is padded to 8 bytes, so an empty string still gives one block,
            // which is 12 Base64 characters.
            encryptedString = Convert.ToBase64String(tde.TransformFinalBlock(stringValue, 0, stringValue.Length));
            return encryptedString;
        }
    }
}
