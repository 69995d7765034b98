/*
 * Compresses UTF-8 text into GZip bytes and reverses the process. Both decompression paths go
 * through one private method that drains a GZipStream into memory.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Jalnora.Common.Helpers.Compression
{
	/// <summary>
	/// GZip compression of stored contents (wiki pages, exported entity definitions); strings are UTF-8.
	/// </summary>
	public static class Compressor
	{
		public static byte[] CompressString(string text)
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			using (MemoryStream output = new MemoryStream())
			{
				// leaveOpen is true, and the GZipStream is disposed before ToArray. Its final
				// block and footer are therefore in the output, and the MemoryStream is still
				// usable.
				using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress, true))
					gzip.Write(data, 0, data.Length);
				return output.ToArray();
			}
		}

		public static BinaryStream Decompress(BinaryStream data)
		{
			using (Stream input = data.GetStream())
				return BinaryStream.FromBytes(Decompress(input));
		}

		public static string DecompressString(byte[] data)
		{
			return Encoding.UTF8.GetString(Decompress(new MemoryStream(data)));
		}

		private static byte[] Decompress(Stream input)
		{
			using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
			using (MemoryStream output = new MemoryStream())
			{
				gzip.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
