/*
 * Packs entity data as the version 1 header plus a Deflate stream, and unpacks it the other way
 * round; Decompress skips the header by its length and never compares its bytes.
 */
using System.IO;
using System.IO.Compression;
using Jalnora.Common;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Version 1 of stored entity data: the six bytes of Entity.DATA_HEADER_V1 followed by the
	/// data compressed with Deflate.
	/// </summary>
	class StoreCompressionV1 : IStoreCompression
	{
		public BinaryStream Compress(byte[] data)
		{
			using (var output = new MemoryStream())
			{
				output.Write(Entity.DATA_HEADER_V1, 0, Entity.DATA_HEADER_V1.Length);
				// The Deflate stream leaves output open and is closed before ToArray, so its last
				// block is written. Null data yields the header and an empty compressed stream.
				using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
				{
					if (data != null)
						deflate.Write(data, 0, data.Length);
				}
				return BinaryStream.FromBytes(output.ToArray());
			}
		}

		public byte[] Decompress(BinaryStream data)
		{
			using (Stream input = data.GetStream())
			{
				for (int i = 0; i < Entity.DATA_HEADER_V1.Length; i++)
					input.ReadByte();
				using (var deflate = new DeflateStream(input, CompressionMode.Decompress))
				using (var output = new MemoryStream())
				{
					deflate.CopyTo(output);
					return output.ToArray();
				}
			}
		}
	}
}
