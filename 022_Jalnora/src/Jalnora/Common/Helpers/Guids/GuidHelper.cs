using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.Common.Helpers.Guids
{
    /// <summary>
    /// Helper class for Guid operations
    /// </summary>
    public static class GuidHelper
    {
        /// <summary>
        /// The DNS namespace, as specified by RFC 4122.
        /// </summary>
        public static readonly Guid DnsNamespace = new Guid("6ba7b810-9dad-11d1-80b4-00c04fd430c8");

        /// <summary>
        /// The URL namespace, as specified by RFC 4122.
        /// </summary>
        public static readonly Guid UrlNamespace = new Guid("6ba7b811-9dad-11d1-80b4-00c04fd430c8");

        /// <summary>
        /// The ISO OID namespace, as specified by RFC 4122.
        /// </summary>
        public static readonly Guid IsoOidNamespace = new Guid("6ba7b812-9dad-11d1-80b4-00c04fd430c8");

        /// <summary>
        /// Tries the parse.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="parsed">if set to <c>true</c> [parsed].</param>
        /// <returns></returns>
        public static bool TryParse(string input, out Guid parsed)
        {
            // Parsed is still Guid.Empty whenever false is returned, including for null input.
            parsed = Guid.Empty;
            try
            {
                parsed = new Guid(input);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses the specified input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public static Guid Parse(string input)
        {
            return new Guid(input);
        }

        /// <summary>
        /// Creates an XOR guid based on the two supplied guid's.
        /// </summary>
        /// <param name="guid1">The first guid .</param>
        /// <param name="guid2">The second guid.</param>
        /// <returns></returns>
        public static Guid XOR(Guid guid1, Guid guid2)
        {
            var guid1Bytes = guid1.ToByteArray();
            var guid2Bytes = guid2.ToByteArray();

            // This assumes both byte arrays are 16 long, which Guid.ToByteArray always gives. XOR
            // is symmetric, so XOR(a, b) equals XOR(b, a).
            return new Guid(Enumerable.Range(0, guid1Bytes.Length)
                .Select(i => (byte) (guid1Bytes[i] ^ guid2Bytes[i]))
                .ToArray());
        }

        /// <summary>
        /// Creates the specified namespace.
        /// </summary>
        /// <param name="namespaceId">The namespace id.</param>
        /// <param name="name">The name.</param>
        /// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
        /// <returns></returns>
        public static Guid Create(Guid namespaceId, string name, bool caseSensitive)
        {
            // When the name is not case-sensitive it is upper-cased, so "abc" and "ABC" give the
            // same identifier. This overload always uses version 5 (SHA-1).
            return Create(namespaceId, caseSensitive ? name : name.ToUpper(), 5);
        }

        /// <summary>
        /// Creates a name-based UUID using the algorithm from RFC 4122 ยง4.3.
        /// </summary>
        /// <param name="namespaceId">The ID of the namespace.</param>
        /// <param name="name">The name (within that namespace).</param>
        /// <returns>A UUID derived from the namespace and name.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="name" /> is <c>null</c>.
        /// </exception>
        /// <remarks>
        /// See Quickstart: Working with name-based GUIDs (C# version)
        /// at http://msdn.microsoft.com/en-us/library/cc936812.aspx.
        /// </remarks>
        public static Guid Create(Guid namespaceId, string name, int version)
        {
            // The same namespace and name always give the same identifier, because the hash input
            // is fixed.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // convert the name to a sequence of octets (as defined by the standard or conventions of its namespace) (step 3)
            // ASSUME: UTF-8 encoding is always appropriate
            Contract.Assume(name != null);
            // Changing the encoding changes every identifier made so far for non-ASCII names.
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);

            // convert the namespace UUID to octets (step 2)
            byte[] namespaceBytes = namespaceId.ToByteArray();
            // Guid.ToByteArray stores the first three fields little-endian, but the hash needs
            // network order, so those bytes are reversed first.
            SwapByteOrder(namespaceBytes);

            byte[] data;

            // Only 3 (MD5) and 5 (SHA-1) are accepted; any other value throws before hashing.
            switch (version)
            {
                // compute the hash of the concatenated namespace and name (using the appropriate algorithm)
                case 3:
                    using (HashAlgorithm algo = MD5.Create()) // (step 4-5)
                    {
                        // hash the namespace bytes
                        algo.TransformBlock(namespaceBytes, 0, namespaceBytes.Length, null, 0);

                        // hash the name bytes
                        algo.TransformFinalBlock(nameBytes, 0, nameBytes.Length);

                        // get the hash
                        data = algo.Hash;
                    }

                    break;
                case 5:
                    using (HashAlgorithm algo = SHA1.Create()) // (step 4-5)
                    {
                        // hash the namespace bytes
                        algo.TransformBlock(namespaceBytes, 0, namespaceBytes.Length, null, 0);

                        // hash the name bytes
                        algo.TransformFinalBlock(nameBytes, 0, nameBytes.Length);

                        // get the hash
                        data = algo.Hash;
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException("version", "version must be either 3 or 5.");
            }

            // MD5 gives 16 bytes and SHA-1 gives 20, so at least 16 bytes are always there to
            // copy.
            Contract.Assume(data != null);

            // construct resulting byte array
            var result = new byte[16];

            // truncate the hash value and copy to the UUID record
            // (algorithm-specific minor revision number will indicate truncation) (step 7)
            Array.Copy(data, 0, result, 0, 16);

            // set the version number as specified in RFC 4122 ยง4.3 (step 8)
            // note: the 4 MSB represent the version number
            // ref: http://en.wikipedia.org/wiki/Universally_Unique_Identifier#Variants_and_versions
            result[6] = (byte)((result[6] & 0x0F) | (version << 4));

            // set the variant as specified in RFC 4122 ยง4.1.1 (step 9)
            // note: the 2 MSB represent the variant
            // ref: http://en.wikipedia.org/wiki/Universally_Unique_Identifier#Variants_and_versions
            result[8] = (byte)((result[8] & 0x3F) | 0x80);

            // convert resulting UUID to local endianness (step 11)
            SwapByteOrder(result);

            // For example, version 5 turns byte 6 = 0xA7 into 0x57, and byte 8 = 0xFF into 0xBF.
            return new Guid(result);
        }

        /// <summary>
        /// Swaps the byte order of the Guid
        /// </summary>
        /// <param name="guid">The guid.</param>
        private static void SwapByteOrder(byte[] guid)
        {
            // Reversing bytes 0-3, 4-5 and 6-7 switches the first three fields between
            // little-endian and big-endian. Doing it twice restores the original order.
            SwapBytes(guid, 0, 3);
            SwapBytes(guid, 1, 2);
            SwapBytes(guid, 4, 5);
            SwapBytes(guid, 6, 7);
        }

        /// <summary>
        /// Swaps the bytes.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        private static void SwapBytes(byte[] guid, int left, int right)
        {
            byte temp = guid[left];
            guid[left] = guid[right];
            guid[right] = temp;
        }
    }
}
