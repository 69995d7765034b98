/*
 * Runs after a property is set to a path of a file on disk. It stores the file in the model as a
 * WikiFileKBObject and then replaces the property value with a FileType that names the stored
 * object. When an object with that name already exists, the file is compared with the stored data
 * byte by byte, and the object is rewritten and saved only when the content differs. Values that
 * are null or are not existing paths are ignored, and resetting the property does nothing.
 */
using System;
using System.IO;
using CaldaTro.Common.Wiki;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Framework.Services;
using CaldaTro.Common.Resources;
using Jalnora.Common.Controls.Basic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Converters;

namespace CaldaTro.Common.Resolvers.Handlers
{ 
    public class SaveFileInKbAfterSetHandler : IAfterSetValueHandler
    {
        /// <summary>
        /// This is the chunk size, in bytes, for each read during the stream comparison.
        /// </summary>
        private const int BUFFER_LENGTH = 1024;

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            object o = e.Value;

            if (o == null)
            {
                return;
            }
            string sPath = o.ToString();
            // A value that is not a path to an existing file leaves the property unchanged.
            if (File.Exists(sPath))
            {
                KBModel model = ConverterHelper.GetModelFromObject(properties);
                if (model == null)
                {
                    return;
                }
                bool equals = false;
                // The object name is the file name with its dots replaced, so "logo.png" becomes
                // "logo_png". Two files that differ only by a dot and an underscore map to the
                // same object.
                string fileName = Path.GetFileName(sPath).Replace(".", "_");
                WikiFileKBObject wikiFile = WikiFileKBObject.Get(model, new QualifiedName(fileName));
                if (wikiFile == null)
                {
                    // A new object is created and named here. It is filled and saved below because
                    // equals stays false.
                    wikiFile = KBObject.Create<WikiFileKBObject>(model);
                    wikiFile.Name = fileName;
                }
                else
                {
                    using (Stream s1 = wikiFile.BlobPart.Data.GetStream())
                    using (FileStream s2 = File.Open(sPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    { 
                        // Streams of different lengths skip the loop, so equals stays false and
                        // the stored data is replaced.
                        if (s1.Length == s2.Length)
                        {
                            byte[] buffer1 = new byte[BUFFER_LENGTH];
                            byte[] buffer2 = new byte[BUFFER_LENGTH];
                            long i = 0;
                            // The streams are compared in 1024-byte chunks. For a 2500-byte file,
                            // three reads of 1024, 1024 and 452 bytes bring i to 2500.
                            while (i < s1.Length)
                            {
                                int read1 = s1.Read(buffer1, 0, BUFFER_LENGTH);
                                int read2 = s2.Read(buffer2, 0, BUFFER_LENGTH);
                                // The chunks count as different if the two reads return different
                                // byte counts or if any byte in the first read1 bytes differs.
                                if (read1 != read2 || !CompareBuffer(buffer1, buffer2, read1))
                                {
                                    break;
                                }
                                i += read1;
                            }
                            // i reaches the stream length only when the loop finished without a
                            // break, that is, when every chunk matched.
                            if (i >= s1.Length)
                            {
                                equals = true;
                            }
                        }
                    }
                }
                if (!equals)
                {
                    // The blob data, the file name and extension, and the extract settings (copy
                    // when newer, into the "private" directory) are all set before the single
                    // Save.
                    wikiFile.BlobPart.Data = BinaryStream.FromPath(sPath);
                    wikiFile.BlobPart.SetPropertyValue("FileName", Path.GetFileName(sPath));
                    wikiFile.BlobPart.SetPropertyValue("FileExtension", new FileInfo(sPath).Extension);
                    wikiFile.SetPropertyValue("Extract", CopyCondition.Newer);
                    wikiFile.SetPropertyValue("ExtractToPath", new DirectoryType("private"));
                    wikiFile.Save();
                }
                // The property is switched to the object name whether or not the content changed.
                properties.SetPropertyValue(e.Name, new FileType(fileName));
            }
        }

        /// <summary>
        /// Only the first length bytes are compared, so leftover data from an earlier, longer read
        /// is ignored.
        /// </summary>
        private static bool CompareBuffer(byte[] b1, byte[] b2, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (b1[i] != b2[i])
                {
                    return false;
                }
            }
            return true;
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
        }
    }
}
