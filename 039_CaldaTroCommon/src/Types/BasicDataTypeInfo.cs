using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// A basic data type (Numeric, Character, Date ...) as the type pickers and the language see it:
	/// a type with a name and no members of its own. The members of a basic type (such as
	/// Date.Year()) belong to the language's class for it.
	/// </summary>
	public class BasicDataTypeInfo : ITypedObjectInfo
	{
		static readonly KeyValuePair<eDBType, string>[] s_Standard =
		{
			new KeyValuePair<eDBType, string>(eDBType.NUMERIC, "Numeric"),
			new KeyValuePair<eDBType, string>(eDBType.CHARACTER, "Character"),
			new KeyValuePair<eDBType, string>(eDBType.VARCHAR, "VarChar"),
			new KeyValuePair<eDBType, string>(eDBType.LONGVARCHAR, "LongVarChar"),
			new KeyValuePair<eDBType, string>(eDBType.DATE, "Date"),
			new KeyValuePair<eDBType, string>(eDBType.DATETIME, "DateTime"),
			new KeyValuePair<eDBType, string>(eDBType.BOOLEAN, "Boolean"),
			new KeyValuePair<eDBType, string>(eDBType.GUID, "GUID"),
			new KeyValuePair<eDBType, string>(eDBType.BLOB, "Blob"),
			new KeyValuePair<eDBType, string>(eDBType.IMAGE, "Image"),
			new KeyValuePair<eDBType, string>(eDBType.AUDIO, "Audio"),
			new KeyValuePair<eDBType, string>(eDBType.VIDEO, "Video"),
		};

		static readonly Dictionary<eDBType, BasicDataTypeInfo> s_Types =
			s_Standard.ToDictionary(p => p.Key, p => new BasicDataTypeInfo(p.Key, p.Value));

		readonly eDBType m_Type;
		readonly string m_Name;

		BasicDataTypeInfo(eDBType type, string name)
		{
			m_Type = type;
			m_Name = name;
		}

		/// <summary>
		/// True for the types the language knows by name (Numeric, Character, Date ...): exactly
		/// the keys of Types.
		/// </summary>
		public static bool IsStandardType(eDBType type)
		{
			return s_Standard.Any(p => p.Key == type);
		}

		/// <summary>
		/// The basic types by their code. The same for every model.
		/// </summary>
		public static IDictionary<eDBType, BasicDataTypeInfo> Types(KBModel model)
		{
			return s_Types;
		}

		public eDBType Type
		{
			get { return m_Type; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return m_Name; }
		}

		public bool IsBasicType
		{
			get { return true; }
		}

		public bool IsPublic
		{
			get { return true; }
		}

		public string TypeId
		{
			get { return ((int)m_Type).ToString(); }
		}

		public object TypedObject
		{
			get { return this; }
		}

		public bool HasInfo(PEMType type, PEMModifier modifier)
		{
			return false;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			return Enumerable.Empty<IMemberInfo>();
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			return Enumerable.Empty<IMemberInfo>();
		}

		public IEnumerable<IMemberInfo> GetPEMs()
		{
			return Enumerable.Empty<IMemberInfo>();
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
