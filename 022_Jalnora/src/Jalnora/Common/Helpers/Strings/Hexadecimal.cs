/*
 * Converts byte arrays to lowercase hex strings, two characters per byte, and parses such strings
 * back into bytes.
 */
using System;
using System.Text;
using System.Globalization;

using Jalnora.Common.Collections;

namespace Jalnora.Common.Helpers.Strings
{
	public static class Hexadecimal
	{
        public static string ToString(byte[] data)
		{
            if (data == null)
                throw new ArgumentNullException("data");

            StringBuilder hexString = new StringBuilder(data.Length * 2);
            ArrayUtils.ForEach(data, delegate(byte b) { hexString.Append(b.ToString("x2")); });
			return hexString.ToString();
		}

        public static byte[] ToByteArray(string hexString)
        {
			if (hexString == null)
				throw new ArgumentNullException("hexString");
			// Odd lengths are rejected because each byte needs exactly two characters.
			if (hexString.Length % 2 != 0)
				throw new ArgumentOutOfRangeException("hexString.Length");

			int byteCount = hexString.Length / 2;
			byte[] data = new byte[byteCount];

			for (int i = 0; i < byteCount; i++)
				data[i] = byte.Parse(hexString.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier);

            return data;
        }
	}
}
