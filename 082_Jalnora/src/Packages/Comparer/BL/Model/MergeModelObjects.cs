/*
 * Puts a set of merged objects in front of a KBModel's own objects. AddMergedObject indexes each
 * object by Guid, by type plus qualified name, and by EntityKey. Each Get overload checks its
 * index first and falls back to the base lookup only when nothing is found.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Comparer.BL.Model
{
	internal class MergeModelObjects : KBVirtualModelObjects
	{
		private readonly Dictionary<Guid, KBObject> m_ObjectByGuid = new Dictionary<Guid, KBObject>();
		private readonly Dictionary<string, KBObject> m_ObjectByTypeName = new Dictionary<string, KBObject>();
		private readonly Dictionary<EntityKey, KBObject> m_ObjectByKey = new Dictionary<EntityKey, KBObject>();

		public MergeModelObjects(KBModel model)
			: base(model)
		{
		}

		internal void AddMergedObject(KBObject obj)
		{
			// Each Add throws if that Guid, type-name key or EntityKey is already registered, so
			// an object can be merged only once.
			m_ObjectByGuid.Add(obj.Guid, obj);
			// The key is "{type}-{name}" built with string.Format, so lookups must use the same
			// type Guid and QualifiedName formatting.
			m_ObjectByTypeName.Add(GetMapKey(obj.Type, obj.QualifiedName), obj);
			m_ObjectByKey.Add(obj.Key, obj);
		}

		public override KBObject Get(Guid type, QualifiedName name)
		{
			KBObject obj;
			m_ObjectByTypeName.TryGetValue(GetMapKey(type, name), out obj);
			return obj ?? base.Get(type, name);
		}

		public override KBObject Get(Guid guid)
		{
			KBObject obj;
			m_ObjectByGuid.TryGetValue(guid, out obj);
			return obj ?? base.Get(guid);
		}

		public override KBObject Get(EntityKey key)
		{
			KBObject obj;
			m_ObjectByKey.TryGetValue(key, out obj);
			return obj ?? base.Get(key);
		}

		private static string GetMapKey(Guid type, QualifiedName name)
		{
			return string.Format("{0}-{1}", type, name);
		}
	}
}
