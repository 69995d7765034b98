using System.IO;

namespace Jalnora.Common.Helpers.Streams
{
    /// <summary>
    /// Reads and copies whole streams.
    /// </summary>
    public static class StreamHelper
    {
        /// <summary>
        /// Told, as a copy goes on, how many bytes are copied so far of how many.
        /// </summary>
        public delegate void CopyProgressObserver(long copied, long total);

        public static void CopyTo(Stream input, Stream output)
        {
            input.CopyTo(output);
        }

        public static byte[] GetBytes(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// The stream's text, in the encoding its byte order mark names (UTF-8 without one).
        /// </summary>
        public static string GetString(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 4096, true))
                return reader.ReadToEnd();
        }
    }
}
