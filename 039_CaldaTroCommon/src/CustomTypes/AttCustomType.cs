using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// A data type as stored in a property: the eDBType number and, for the types that refer to
	/// something (a structure, business component, domain, attribute, external object or
	/// user-defined type), the reference in Guid - a serialized StructureTypeReference, or the
	/// type's id for a user-defined type. These two are what the type's XML holds.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(AttCustomTypeConverter))]
	public class AttCustomType : ICloneable
	{
		public AttCustomType()
			: this(null, (int)eDBType.NONE)
		{
		}

		public AttCustomType(string guid, int dataType)
		{
			Guid = guid ?? string.Empty;
			DataType = dataType;
		}

		/// <summary>
		/// A type described by its type info: its id goes in Guid, its name and namespace are kept
		/// for display.
		/// </summary>
		public AttCustomType(string typeId, int dataType, string typeNamespace, string typeName)
			: this(typeId, dataType)
		{
			Namespace = typeNamespace;
			Name = typeName;
		}

		public int DataType { get; set; }

		public string Guid { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public string Namespace { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public string Name { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public string TypeId
		{
			get { return Guid; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public ElderenType.Category TypeCategory
		{
			get { return ElderenType.GetCategory((eDBType)DataType); }
		}

		/// <summary>
		/// A type that refers to the KB object, e.g. a structure type for an SDT.
		/// </summary>
		public static AttCustomType CreateFromObject(KBObject kbObj, eDBType type)
		{
			StructureTypeReference reference = new StructureTypeReference(kbObj.Type, kbObj.Id);
			return new AttCustomType(StructureTypeReference.SerializeToString(reference), (int)type) { Name = kbObj.Name };
		}

		/// <summary>
		/// A type that refers to an object by name only (an object not in the KB yet).
		/// </summary>
		public static AttCustomType CreateFromObject(string objName, eDBType type)
		{
			return new AttCustomType(objName, (int)type) { Name = objName };
		}

		/// <summary>
		/// The key of the object the type refers to, or null for a type that refers to none.
		/// </summary>
		public static EntityKey GetEntityKey(KBModel model, AttCustomType type)
		{
			StructureTypeReference reference = StructureTypeReference.Deserialize(type);
			return reference != null ? reference.Key : null;
		}

		public string GetDescription(KBModel model)
		{
			return DataTypeProvider.GetProvider(model).GetTypeDescription(model, this);
		}

		public object Clone()
		{
			return new AttCustomType(Guid, DataType) { Namespace = Namespace, Name = Name };
		}

		public override bool Equals(object obj)
		{
			AttCustomType other = obj as AttCustomType;
			return other != null && other.DataType == DataType && string.Equals(other.Guid ?? string.Empty, Guid ?? string.Empty);
		}

		public override int GetHashCode()
		{
			return DataType ^ (Guid ?? string.Empty).GetHashCode();
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Name) ? ((eDBType)DataType).ToString() : Name;
		}
	}
}
