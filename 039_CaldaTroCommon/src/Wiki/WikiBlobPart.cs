/*
 * Knowledge-base part that holds a file's binary content and declares FileName and FileExtension
 * string properties. The bytes go out through SerializeData and come back through DeserializeData,
 * and a null stream travels as null bytes in both directions.
 */
using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Wiki
{
    [KBObjectPartDescriptor("WikiBlob", "CaldaTro.Common.Resources.Images, Image", Description = "Binary Content")]
    [Guid("9B6155F9-F286-4ed5-BD15-67672E8EA320")]
    public class WikiBlobPart : KBObjectPart
    {
        public WikiBlobPart(KBObject kbObject)
            : base(typeof(WikiBlobPart).GUID, kbObject)
        {
        }

        [KmwElement(CustomSerializerType = typeof(BlobKmwSerializer))]
        public BinaryStream Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                // Every assignment, including null, marks the part as Updated.
                m_Data = value;
                SetModeModified(Entity.Modification.Updated, null);
            }
        }

        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);

            // Both properties are registered under the constant names declared below.
            propDefinition.Add(new PropDefinition(PROP_FILE_NAME, typeof(string)));
            propDefinition.Add(new PropDefinition(PROP_FILE_EXT, typeof(string)));
        }

        public const string PROP_FILE_NAME = "FileName";
        public const string PROP_FILE_EXT = "FileExtension";

        private BinaryStream m_Data;


        #region Serialization & Deserialization methods

        protected override byte[] SerializeData()
        {
            if (m_Data != null)
            {
                return m_Data.GetBytes();
            }
            return null;
        }

        protected override void DeserializeData(byte[] data)
        {
            // Writes the field directly, so loading data does not raise the Updated mark that the
            // Data setter would.
            m_Data = data != null ? BinaryStream.FromBytes(data) : null;
        }
        #endregion

    }
}
