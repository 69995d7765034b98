/*
 * Builds a temporary view of a design model in which objects produced by a pattern can be looked
 * up and renamed before they exist in the base model. The constructor clones the base model,
 * clones that clone again, gives both clones one new Guid, and swaps the outer clone's object
 * collection for a PatternModelObjects layered over the inner clone. Dispose undoes those changes
 * in reverse. PatternModelObjects keeps dictionaries of inserted and renamed objects keyed by
 * model, type and name. Its lookups consult those first and fall back to base.Base, while name
 * resolution goes through the outer pattern model, whose objects are this same layer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Framework;
using Jalnora.Architecture.Language.Generatable;
using Jalnora.Common.Helpers;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using Jalnora.Packages.Patterns.Properties;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using System.Linq;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Engine
{
	internal class PatternModel : IDisposable
	{
		private KBModel m_BaseModel;
		/// <summary>
		/// Inner clone; while this instance lives, its object factory is pointed at the pattern
		/// model.
		/// </summary>
		private KBModel m_TempCloneModel;
		private KBModel m_PatternModel;
		private PatternModelObjects m_Objects;
		/// <summary>
		/// The pattern model's own object collection, put back by Dispose.
		/// </summary>
		private IKBModelObjects m_InitialPatternModelObjects;
		/// <summary>
		/// Created with ResetCache set and disposed first in Dispose.
		/// </summary>
		private ScopedModelObjectCache m_LocalCache;

		internal PatternModel(KBModel baseModel)
		{
			// Only design models are accepted; any other type raises ArgumentException with a
			// formatted message.
			if (baseModel.Type != ModelType.Design)
				throw new ArgumentException(Messages.FormatModelNotDesign(baseModel.Name));

			m_BaseModel = baseModel;
			m_TempCloneModel = baseModel.Clone();
			// The pattern model is a clone of the inner clone, not of the base model.
			m_PatternModel = m_TempCloneModel.Clone();
			m_PatternModel.Guid = Guid.NewGuid();//the clone preserves it's guid
			// Both clones end up sharing one fresh Guid that differs from the base model's.
			m_TempCloneModel.Guid = m_PatternModel.Guid;
			(m_TempCloneModel.Objects as IKBModelObjectsConfiguration)?.SetObjectFactoryModel(m_PatternModel);
			m_Objects = new PatternModelObjects(m_TempCloneModel, m_PatternModel);
			m_InitialPatternModelObjects = m_PatternModel.Objects;
			// From here on, lookups through Model.Objects pass through the pattern layer.
			m_PatternModel.Objects = m_Objects;
						
			CacheOptions options = new CacheOptions() { ResetCache = true};
			m_LocalCache = new ScopedModelObjectCache(options);
		}
		#region Public Properties
		public KBModel BaseModel
		{
			get { return m_BaseModel; }
		}

		public KBModel Model
		{
			get { return m_PatternModel; }
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			// The first call sets m_PatternModel to null, so later calls do nothing.
			if (m_PatternModel != null)
			{
				m_LocalCache.Dispose();
				m_LocalCache = null;
				(m_TempCloneModel.Objects as IKBModelObjectsConfiguration)?.ResetObjectFactoryModel();
				m_Objects.Reset();
				m_Objects = null;
				m_PatternModel.Objects = m_InitialPatternModelObjects;
				m_InitialPatternModelObjects = null;
				m_PatternModel = null;
				m_TempCloneModel = null;
				m_BaseModel = null;
			}
		}
		#endregion

		internal void AddObject(PatternObject patternObject, KBObject kbObject)
		{
			m_Objects.AddObject(patternObject, kbObject);
		}

		internal void RenameObject(PatternObject patternObject, KBObject kbObject, string newName)
		{
			m_Objects.RenameObject(patternObject, kbObject, newName);
		}
	}

	internal class PatternModelObjects : KBVirtualModelObjects
	{
		private readonly KBModel m_Model;
		private readonly KBModel m_ImportModel;

		private readonly Dictionary<KBObjectNameKey, PatternModelObject> m_InsertedObjects;
		private readonly Dictionary<KBObjectNameKey, KBObjectNameKey> m_RenamedObjects;

		public PatternModelObjects(KBModel baseModel, KBModel importModel)
			: base(baseModel)
		{
			m_Model = baseModel;
			m_ImportModel = importModel;
			m_InsertedObjects = new Dictionary<KBObjectNameKey, PatternModelObject>();
			m_RenamedObjects = new Dictionary<KBObjectNameKey, KBObjectNameKey>();
		}

		public void AddObject(PatternObject patternObject, KBObject kbObject)
		{
			// A later add whose object gives the same model, type and name replaces the earlier
			// entry.
			KBObjectNameKey key = new KBObjectNameKey(kbObject);
			m_InsertedObjects[key] = new PatternModelObject(patternObject, kbObject);
		}

		public void RenameObject(PatternObject patternObject, KBObject kbObject, string newName)
		{
			KBObjectNameKey oldKey = new KBObjectNameKey(kbObject);
			// The new key keeps the model, type and module and changes only the name.
			KBObjectNameKey newKey = new KBObjectNameKey(kbObject.Model, kbObject.Type, new QualifiedName(kbObject.Module, newName));
			// The old key maps to the new one, so after renaming "A" to "B", Get for either "A" or
			// "B" returns this object, provided the keys compare equal.
			m_RenamedObjects[oldKey] = newKey;	
			m_InsertedObjects[newKey] = new PatternModelObject(patternObject, kbObject);
		}

		public void Reset()
		{
			// Only the two dictionaries are cleared; the KBObjects themselves are not touched.
			m_InsertedObjects.Clear();
			m_RenamedObjects.Clear();
		}

		#region KBModelObjects Members
		public override KBObject Get(Guid type, QualifiedName name)
		{
			// Built with m_Model, so inserted entries match only when their keys compare equal to
			// a key for this model.
			KBObjectNameKey key = new KBObjectNameKey(m_Model, type, name);
			if (m_RenamedObjects.ContainsKey(key))
				key = m_RenamedObjects[key];

			PatternModelObject currObj;
			// Anything not inserted here is looked up through base.Base.
			if (m_InsertedObjects.TryGetValue(key, out currObj))
			{
				BeforeReturnObject(currObj);
				return currObj.KBObject;
			}
			else
			{
				return base.Base.Get(type, name);
			}
		}

		public override KBObject Get(string objNamespace, QualifiedName name)
		{
			// A linear scan: the name must match and the namespace must match under
			// invariant-culture comparison, and the first hit in dictionary order wins.
			foreach (KeyValuePair<KBObjectNameKey, PatternModelObject> o in m_InsertedObjects)
			{
				if (o.Key.QualifiedName.Equals(name) && StringComparer.InvariantCulture.Equals(objNamespace, o.Key.TypeDescriptor.Namespace))
				{
					BeforeReturnObject(o.Value);
					return o.Value.KBObject;
				}
			}
			var baseObj = base.Base.Get(objNamespace, name);
			return baseObj != null ? baseObj : null;
		}

		public override EntityKey GetKey(Guid type, QualifiedName name)
		{
			// Going through Get means inserted and renamed entries count too; null when nothing is
			// found.
			KBObject obj = Get(type, name);
			if (obj != null)
				return obj.Key;
			else
				return null;
		}

		public override EntityKey GetKey(string objNamespace, QualifiedName name)
		{
			KBObject obj = Get(objNamespace, name);
			if (obj != null)
				return obj.Key;
			else
				return null;
		}

		public override bool Exists(Guid type, QualifiedName name)
		{
			// Since this goes through Get, a hit on an inserted object can save its header as a
			// side effect.
			return GetKey(type, name) != null;
		}

		private void BeforeReturnObject(PatternModelObject pmObject)
		{
			// An inserted object whose Id is still 0 gets its header saved each time it is about
			// to be handed out.
			if (pmObject.KBObject.Id == 0)
			{
				pmObject.KBObject.SaveHeader();
			}
		}

		class PatternModelObject
		{
			public KBObject KBObject { get; private set; }
			public PatternObject PatternObject { get; private set; }
			
			public PatternModelObject(PatternObject patternObject, KBObject kbObject)
			{
				KBObject = kbObject;
				PatternObject = patternObject;
			}
		}
		#endregion

		public override IEnumerable<KBObject> GetByName(string @namespace, Guid? type, string name)
		{
			// The type filter applies only when a type is given and the namespace filter only when
			// it is non-empty; names match case-insensitively under the invariant culture.
			var patternObjects = m_InsertedObjects.Values
				.Where(o => !type.HasValue || o.KBObject.Type == type.Value) //type
				.Where(o => string.IsNullOrEmpty(@namespace) || KBObjectDescriptor.Get(o.KBObject.Type).Namespace == @namespace) //namespace
				.Where(o => string.Equals(o.KBObject.Name, name, StringComparison.InvariantCultureIgnoreCase)); //no case sensitive

			return EnumerateObjects(patternObjects, base.Base.GetByName(@namespace, type, name));
		}

		private IEnumerable<KBObject> EnumerateObjects(IEnumerable<PatternModelObject> patternSource, IEnumerable<KBObject> kbSource)
		{
			// Used as a set of keys already returned from the pattern side.
			Dictionary<EntityKey, bool> alreadyVisited = new Dictionary<EntityKey, bool>();
			foreach (PatternModelObject objFromPattern in patternSource)
			{
				// Because this is an iterator, header saves happen lazily as the caller
				// enumerates, before the key is recorded.
				BeforeReturnObject(objFromPattern);
				alreadyVisited[objFromPattern.KBObject.Key] = true;
				yield return objFromPattern.KBObject;
			}
			foreach (KBObject objFromKB in kbSource)
			{
				// Base results whose key was already yielded from the pattern side are skipped, so
				// inserted objects shadow base ones.
				if (!alreadyVisited.ContainsKey(objFromKB.Key))
				{
					yield return objFromKB;
				}
			}
		}

		public override IEnumerable<EntityKey> GetKeysByName(string @namespace, Guid? type, string name)
		{
			return GetByName(@namespace, type, name).Select(obj => obj.Key);
		}

		public override bool ResolveName(Jalnora.Architecture.Common.Objects.Module fromModule, Guid? type, string name, out ResolveResult result)
		{
			// Resolves against m_ImportModel, the pattern model, so resolution also sees the
			// inserted objects.
			return ObjectNameResolver.Resolve(m_ImportModel, fromModule, type, name, out result);
		}

		public override bool ResolveName(Jalnora.Architecture.Common.Objects.Module fromModule, Guid? type, string name, out ResolveKeyResult result)
		{
			return ObjectNameResolver.Resolve(m_ImportModel, fromModule, type, name, out result);
		}

		public override bool ResolveByTypeName(Jalnora.Architecture.Common.Objects.Module fromModule, IEnumerable<Guid> types, string name, out ResolveResult result)
		{
			return ObjectNameResolver.ResolvePossibleTypes(m_ImportModel, fromModule, types, name, out result);
		}
	}
}
