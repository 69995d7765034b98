/*
 * Turns a Base64 string back into text by reversing Encrypter.Encrypt. It decrypts with Triple DES
 * in ECB mode under an MD5-derived key and reads the result as UTF-8.
 */
using System;
using System.Security.Cryptography;
using System.Text;


namespace Jalnora.Common.Security.Data
{
    public class Decrypter
    {
        public Decrypter()
        {

        }

        public static string Decrypt(string encryptedString, bool isPassword)
        {
            string decryptedString;

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string shareUserKey = "USER_KEY_PLACEHOLDER";
            // isPassword must match the flag used to encrypt, because it chooses which string the
            // key is hashed from.
            if (isPassword) shareUserKey = "PASSWORD_KEY_PLACEHOLDER";
            byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(shareUserKey));

            tdes.Key = hash;
            tdes.Mode = CipherMode.ECB;

            byte[] encryptedValue;
            encryptedValue = Convert.FromBase64String(encryptedString);

            ICryptoTransform tde = tdes.CreateDecryptor();
            // Invalid Base64 makes FromBase64String throw FormatException. Text encrypted under
            // the other key usually fails padding removal with a CryptographicException.
            decryptedString = Encoding.UTF8.GetString(tde.TransformFinalBlock(encryptedValue, 0, encryptedValue.Length));
            return decryptedString;
        }

    }
}
