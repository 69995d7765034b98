/*
 * Computes, stores and loads 16-byte MD5 checksums of entities. Save serializes an entity through
 * a write-only stream that feeds every written byte into the hash, then stores the hash as model
 * entity output under OBJECT_CHECKSUM. Source checksums are saved and loaded as
 * version-independent output under SOURCE_CHECKSUM. The Load methods return false with a null
 * checksum when there is nothing to load, and the string helpers turn that into null or turn the
 * stored bytes into hexadecimal text.
 */
namespace Jalnora.Architecture.Common.Helpers {
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Helpers.Strings;
    using Jalnora.Common.IO;
    using Jalnora.Common.Tracing;
    using Jalnora.Udm.Framework;
    using System;
    using System.IO;
    using System.Security.Cryptography;

    public static class Checksum {
        public const int OBJECT_CHECKSUM = 551;
        public const int SOURCE_CHECKSUM = 552;
        /// <summary>
        /// MD5 gives 16 bytes; ToString rejects an array of any other length.
        /// </summary>
        const int CHECKSUM_BYTES = 16;

        public static bool Load(Entity entity, out byte[] checksum) {
            checksum = null;

            if(entity == null)
                return false;

            DateTime dummyOutputDate;
            // An entity with Id 0 counts as having no checksum, and the store is not queried; the
            // output date is discarded.
            return entity.Id != 0 && entity.LoadModelEntityOutput(OBJECT_CHECKSUM, 0, out dummyOutputDate, out checksum);
        }

        public static bool LoadSource(Entity entity, out byte[] checksum) {
            checksum = null;

            if(entity == null)
                return false;

            return LoadSource(entity.Model, entity.Key, out checksum);
        }

        public static bool LoadSource(Model model, EntityKey key, out byte[] checksum) {
            checksum = null;
            DateTime dummyOutputDate;

            // A key with Id 0 returns false without querying the store.
            return key.Id != 0 && Entity.LoadEntityIndependentOutput(model, key, SOURCE_CHECKSUM, 0, out dummyOutputDate, out checksum);
        }

        public static void Save<TEntity>(TEntity entity)
            where TEntity : Entity, ISerializableToTextWriter {
            try {
                DateTime dummyOutputDate = DateTime.UtcNow;
                // Any failure while hashing or saving is traced and swallowed, so the caller goes
                // on without a stored checksum.
                entity.SaveModelEntityOutput(OBJECT_CHECKSUM, (short)0, dummyOutputDate, Calculate(entity));
            }
            catch(Exception error) {
                TraceManager.Error(string.Format("Error saving {0}'s checksum. Continue without storing the checksum.", entity), error);
            }
        }

        public static string LoadString(Entity entity) {
            byte[] checksumData;
            // Arguments are evaluated left to right, so Load fills checksumData before it is
            // passed by ref to ToString.
            return ToString(Load(entity, out checksumData), ref checksumData);
        }

        public static string LoadSourceString(Entity entity) {
            byte[] checksumData;
            return ToString(LoadSource(entity, out checksumData), ref checksumData);
        }

        public static string LoadSourceString(KBModel model, EntityKey key) {
            byte[] checksumData;
            return ToString(LoadSource(model, key, out checksumData), ref checksumData);
        }

        private static byte[] Calculate(ISerializableToTextWriter entity) {
            using(var hashAlgorithm = new MD5CryptoServiceProvider()) {
                // The writer must be disposed before the hash is finished, so that its buffered
                // text is flushed through HashStream into the algorithm.
                using(var hashWriter = new StreamWriter(new HashStream(hashAlgorithm))) {
                    entity.Serialize(hashWriter, SerializationMode.NoMetadata | SerializationMode.FullContent | SerializationMode.ReferencesAsGuids);
                }

                // Finishing with an empty block completes the hash over everything passed to
                // TransformBlock; Hash can be read only after this call.
                hashAlgorithm.TransformFinalBlock(new byte[0], 0, 0);

                return hashAlgorithm.Hash;
            }
        }
        /// <summary>
        /// Calculate a checksum based on the the entity's text content.
        /// </summary>
        /// <param name="entity">The object</param>
        /// <param name="serializeEvenIsDefault">Serialize elements with the default value</param>
        public static byte[] Calculate(ISerializableToTextWriter entity, bool serializeEvenIsDefault)
        {
            using (var hashAlgorithm = new MD5CryptoServiceProvider()) {
                using (var hashWriter = new StreamWriter(new HashStream(hashAlgorithm))) {
                    // Unlike the private overload, relations are excluded, and FullContent is
                    // added only when serializeEvenIsDefault is true, so otherwise values equal to
                    // their defaults stay out of the hash.
                    entity.Serialize(hashWriter, (serializeEvenIsDefault ? SerializationMode.FullContent : SerializationMode.Default) | SerializationMode.NoMetadata |  SerializationMode.ReferencesAsGuids | SerializationMode.ExcludeRelations);
                }

                hashAlgorithm.TransformFinalBlock(new byte[0], 0, 0);

                return hashAlgorithm.Hash;
            }
        }

        /// <summary>
        /// Write-only stream that hands each write to TransformBlock with no output buffer, so the
        /// serialized text is hashed without being kept; reading, seeking, length and position are
        /// unsupported.
        /// </summary>
        class HashStream : Stream {
            readonly HashAlgorithm m_Algorithm;

            public HashStream(HashAlgorithm algorithm) {
                this.m_Algorithm = algorithm;
            }

            /// <summary>
            /// Nothing is buffered here, so a flush has nothing to pass on.
            /// </summary>
            public override void Flush() {
            }

            public override long Seek(long offset, SeekOrigin origin) {
                throw new NotSupportedException();
            }

            public override void SetLength(long value) {
                throw new NotSupportedException();
            }

            public override int Read(byte[] buffer, int offset, int count) {
                throw new NotSupportedException();
            }

            public override void Write(byte[] buffer, int offset, int count) {
                this.m_Algorithm.TransformBlock(buffer, offset, count, null, 0);
            }

            public override bool CanRead {
                get { return false; }
            }

            public override bool CanSeek {
                get { return false; }
            }

            public override bool CanWrite {
                get { return true; }
            }

            public override long Length {
                get { throw new NotSupportedException(); }
            }

            public override long Position {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }
        }

        static string ToString(bool loaded, ref byte[] checksumData) {
            if(!loaded)
                return null;

            return ToString(checksumData);
        }

        public static string ToString(byte[] checksumData) {
            if(checksumData == null)
                throw new ArgumentNullException("checksumData");

            // A non-null array of the wrong size, e.g. 20 bytes, also throws.
            if(checksumData.Length != CHECKSUM_BYTES)
                throw new ArgumentOutOfRangeException("checksumData.Length");

            return Hexadecimal.ToString(checksumData);
        }

        public static byte[] FromString(string checksumString) {
            return Hexadecimal.ToByteArray(checksumString);
        }

        public static void SaveSource(Entity obj, byte[] checksum) {
            // Saved with the current UTC time and the same 0 argument that LoadSource passes when
            // reading it back.
            obj.SaveVersionIndependentOutput(SOURCE_CHECKSUM, (short)0, DateTime.UtcNow, checksum);
        }
    }
}
