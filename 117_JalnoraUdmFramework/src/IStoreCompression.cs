using Jalnora.Common;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Compression used when storing entity data
	/// </summary>
	interface IStoreCompression
	{
		/// <summary>
		/// Compress and Decompress must be inverse, so decompressing the compressed bytes returns
		/// the input.
		/// </summary>
		BinaryStream Compress(byte[] data);
		byte[] Decompress(BinaryStream data);
	}
}
