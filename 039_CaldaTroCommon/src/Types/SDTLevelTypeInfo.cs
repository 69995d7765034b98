using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type of a collection level of an SDT, named by the level path (a collection level by
	/// its item name), e.g. "Customer.Phones.Phone". Its item types are cached in SDTItemTypes,
	/// shared by all level infos and cleared with the language caches.
	/// </summary>
	public class SDTLevelTypeInfo : StructuredTypeInfo
	{
		public static readonly Dictionary<string, ITypedObjectInfo> SDTItemTypes = new Dictionary<string, ITypedObjectInfo>();

		readonly SDTLevel m_Level;

		public SDTLevelTypeInfo(Module module, StructureTypeReference key, string name, SDTLevel level)
			: base(module, key, name, true)
		{
			m_Level = level;
		}

		public SDTLevelTypeInfo(SDTLevel level)
			: this(level.SDT.Module, new StructureTypeReference(level.ItemEntity.Type, level.ItemEntity.Id), GetName(level), level)
		{
		}

		public SDTLevel Level
		{
			get { return m_Level; }
		}

		static string GetName(SDTLevel level)
		{
			string name = null;
			SDTLoader.GetLevelName(level, ref name);
			return name;
		}

		public override ITypedObjectInfo ItemType
		{
			get
			{
				string cacheKey = Model.Id + ":" + TypeId;
				ITypedObjectInfo itemType;
				lock (SDTItemTypes)
				{
					if (!SDTItemTypes.TryGetValue(cacheKey, out itemType))
					{
						itemType = base.ItemType;
						SDTItemTypes[cacheKey] = itemType;
					}
				}
				return itemType;
			}
		}
	}
}
