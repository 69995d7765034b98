using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type a level of an SDT defines.
	/// </summary>
	public class SDTLevelTypeInfo : StructuredTypeInfo
	{
		/// <summary>
		/// Item types of the levels already asked for, per model and level; the language cache
		/// clears it with its own.
		/// </summary>
		public static readonly Dictionary<Tuple<KBModel, EntityKey>, ITypedObjectInfo> SDTItemTypes = new Dictionary<Tuple<KBModel, EntityKey>, ITypedObjectInfo>();

		readonly SDTLevel m_Level;

		public SDTLevelTypeInfo(SDTLevel level)
			: this(level.SDT.Module, new StructureTypeReference(level.ItemEntity.Type, level.ItemEntity.Id), level.Name, level)
		{
		}

		public SDTLevelTypeInfo(Module module, StructureTypeReference key, string name, SDTLevel level)
			: base(module, key, name, level.IsCollection)
		{
			m_Level = level;
			m_Item = level;
		}

		public SDTLevel Level
		{
			get { return m_Level; }
		}

		public override ITypedObjectInfo ItemType
		{
			get
			{
				Tuple<KBModel, EntityKey> cacheKey = Tuple.Create(Model, Key.Key);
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
