/*
 * Holds a type guid, an id and optional extra text that identify a referenced structure type, and
 * converts this data to and from XML through StructureTypeReferenceSerializer. Both Deserialize
 * overloads first require one of six structure-like data types and non-empty stored text, and they
 * return null otherwise.
 */
using System;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers.Generics;
using System.Xml.Serialization;

using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Types
{
	[Serializable]
	public class StructureTypeReference
	{
		public StructureTypeReference() { }
		public StructureTypeReference(Guid type, int id) : this(type, id, null) { }
		public StructureTypeReference(Guid type, int id, string addInfo)
		{
			Type = type;
			Id = id;
			AdditionalInfo = addInfo;
		}

		public Guid Type { get; set; }
		public int Id { get; set; }
		public string AdditionalInfo { get; set; }

		[XmlIgnore]
		public EntityKey Key { get { return new EntityKey(Type, Id); } }

		public static StructureTypeReference Deserialize(ElderenType type)
		{
			if (type != null && ValidDBType(type.DataType))
			{
				string content = type.Content as string;
				if (content != null && ValidSerializatedData(content))
					return DeserializeFromString(content);
			}
			return null;
		}

		public static bool ValidSerializatedData(string guid)
		{
			// Only the first character is checked: text that starts with '<' is taken as
			// serialized XML, and anything else is rejected.
			return !string.IsNullOrEmpty(guid) && guid[0] == '<';
		}

		public static bool ValidDBType(eDBType dbType)
		{
			return (dbType == eDBType.GX_SDT || dbType == eDBType.GX_BUSCOMP ||
				dbType == eDBType.GX_BUSCOMP_LEVEL || dbType == eDBType.GX_DOM_REF ||
				dbType == eDBType.GX_ATT_REF || dbType == eDBType.GX_EXTERNAL_OBJECT);
		}

		public static StructureTypeReference Deserialize(AttCustomType type)
		{
			// The Guid text is passed on without the '<' check that the other overload applies.
			if (type != null && ValidDBType((eDBType)type.DataType) && type.Guid != null && type.Guid.Length > 0)
				return DeserializeFromString(type.Guid);

			return null;
		}

		public static string SerializeToString(StructureTypeReference type)
		{
			return XmlSerializer<StructureTypeReference>.ToString(GetSerializer(), type);
		}

		public static StructureTypeReference DeserializeFromString(string type)
		{
			StructureTypeReference t = XmlSerializer<StructureTypeReference>.DeserializeFromString(GetSerializer(), type);
			return t;
		}

		internal static XmlSerializer GetSerializer()
		{
			// Each call creates a new serializer instance.
			return new StructureTypeReferenceSerializer();
		}
	}
}
