/*
 * Writes the KMW header with major and minor version 3 and 3 and a build number taken from the
 * product version. It also holds a serializer that writes a KB object reference as its qualified
 * name, plus its type when the reference is qualified.
 */
using Jalnora.Common;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Strings;
using System;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "KMW")]
	public class KmwInfo
	{
		internal const int MAJOR_VERSION = 3;
		internal const int MINOR_VERSION = 3;
		private int m_Build;
		private int m_MajorVersion = 3;
		private int m_MinorVersion = 3;

		public KmwInfo()
		{
			Version v = VersionString.Parse(ProductVersionHelper.Info.VersionNumber);
			m_Build = v.Revision;
		}

		[KmwElement]
		public int MajorVersion
		{
			get { return m_MajorVersion; }
		}
		[KmwElement]
		public int MinorVersion
		{
			get { return m_MinorVersion; }
		}
		[KmwElement]
		public int Build
		{
			get { return m_Build; }
		}
	}

    internal class KmwKBObjectReferenceSerializer : KmwElementSerializer
    {
        public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, Common.Helpers.Kmw.KmwElementAttribute options, Common.Helpers.Kmw.SerializationContext context)
        {
            Architecture.Common.Objects.KBObject kbObj = value as Architecture.Common.Objects.KBObject;
            writer.WriteValue(options.Type, property, kbObj.QualifiedName);
            if (options.ReferenceType == KmwReferenceType.Qualified)
            {
                // The type goes under the property name with a "Type" suffix, so a property named
                // Parent also produces ParentType.
                writer.WriteValue(options.Type, property + "Type", kbObj.Type);
            }
            return true;
        }
    }
}
