/*
 * Compress gzips a byte array and puts the original length in front as four BitConverter bytes.
 * Decompress reads that length prefix and inflates the gzip data that follows it. QueueItem uses
 * this pair to keep its payload compressed for transfer.
 */
using System.IO.Compression;
using System;
using System.IO;

namespace Contracts
{
    static class Compression
    {
        public static byte[] Compress(byte[] buffer)
        {
            using (MemoryStream decompressedStream = new MemoryStream())
            {
                // leaveOpen is true, so the memory stream stays usable after the gzip stream is
                // disposed; disposing the gzip stream first flushes its final compressed block.
                using (GZipStream compressionStream = new GZipStream(decompressedStream, CompressionMode.Compress, true))
                {
                    compressionStream.Write(buffer, 0, buffer.Length);
                }

                // Rewinds so that the whole gzip output is read back into the array.
                decompressedStream.Position = 0;

                using (MemoryStream outStream = new MemoryStream())
                {
                    byte[] compressedBytes = new byte[decompressedStream.Length];

                    decompressedStream.Read(compressedBytes, 0, compressedBytes.Length);
                    var gzBuffer = new byte[compressedBytes.Length + 4];
                    Buffer.BlockCopy(compressedBytes, 0, gzBuffer, 4, compressedBytes.Length);
                    // The result is laid out as [length][gzip bytes]. BitConverter uses the
                    // machine's byte order, so both ends must share it.
                    Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);
                    return gzBuffer;
                }
            }
        }

        public static byte[] Decompress(byte[] compressedBuffer)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Input shorter than four bytes makes ToInt32 throw; a negative prefix is rejected
                // before any inflating.
                int msgLength = BitConverter.ToInt32(compressedBuffer, 0);
                if (msgLength < 0)
                {
                    throw new InvalidDataException("Invalid decompressed length.");
                }
                ms.Write(compressedBuffer, 4, compressedBuffer.Length - 4);

                ms.Position = 0;
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream stream = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        byte[] chunk = new byte[4096];
                        int remaining = msgLength;
                        int read;
                        // Reads in chunks of at most 4096 bytes, capped by the bytes still owed,
                        // and stops at the prefix length or at the end of the gzip data. A prefix
                        // of 10000 reads 4096, 4096, then 1808; a prefix of 0 gives an empty
                        // array.
                        while (remaining > 0 && (read = stream.Read(chunk, 0, Math.Min(chunk.Length, remaining))) > 0)
                        {
                            outStream.Write(chunk, 0, read);
                            remaining -= read;
                        }
                    }

                    return outStream.ToArray();
                }
            }
        }
    }
}
