/*
 * Encrypts text to Base64 and back with AES in CBC mode with PKCS7 padding. Make builds the cipher
 * from the key text through KeyBytes, and Encrypt64 and Decrypt64 each build their own, so a value
 * only round-trips when both get the same key text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.Common.Security.Cryptography
{
    /// <summary>
    /// Text encrypted with a key and carried as Base64: AES with a 128-bit key taken from the key
    /// text (32 hex digits as they are, any other text through its SHA-256).
    /// </summary>
    public static class Crypto
    {
        private static byte[] KeyBytes(string key)
        {
            // Null counts as empty, and surrounding spaces are dropped, so " key" and "key" give
            // the same bytes.
            key = (key ?? string.Empty).Trim();
            if (key.Length == 32)
            {
                // A 32-character key that contains a non-hex character throws FormatException here
                // and falls through to hashing.
                try
                {
                    // Each pair of hex digits gives one byte: characters 2i and 2i+1 make byte i,
                    // so "ff" at the start puts 255 in bytes[0].
                    byte[] bytes = new byte[16];
                    for (int i = 0; i < 16; i++)
                        bytes[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
                    return bytes;
                }
                catch (FormatException)
                {
                }
            }
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                byte[] bytes = new byte[16];
                // Only the first 16 of the 32 hash bytes are kept, which gives a 128-bit key.
                Array.Copy(hash, bytes, 16);
                return bytes;
            }
        }

        private static Aes Make(string key)
        {
            Aes aes = Aes.Create();
            aes.Key = KeyBytes(key);
            aes.IV = new byte[16];
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        public static string Encrypt64(string text, string key)
        {
            using (Aes aes = Make(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                // Null text is encrypted as empty text.
                byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The text back; empty when the value was not encrypted with this key.
        /// </summary>
        public static string Decrypt64(string value, string key)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            try
            {
                using (Aes aes = Make(key))
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Whitespace around the Base64 is trimmed first; text that still is not Base64
                    // throws FormatException, which is caught below.
                    byte[] data = Convert.FromBase64String(value.Trim());
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                // A failed decryption, such as padding that does not check out, also yields empty
                // text.
                return string.Empty;
            }
        }
    }
}
