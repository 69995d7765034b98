/*
 * Keeps a process-wide registry of built-in entities keyed by fixed GUID, seeded with two
 * categories. FixGuids finds each registered entity by type and name in a model's root module and
 * moves it onto its fixed GUID, saving only the header. Adding and fixing both lock the registry.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common
{
	public class BuiltInEntityDef
	{
		public BuiltInEntityDef(Guid type, string name, Guid guid)
		{
			Type = type;
			Name = name;
			Guid = guid;
		}

		public Guid Type { get; private set; }
		public string Name { get; private set; }
		public Guid Guid { get; private set; }
	}

	public static class BuiltInEntities
	{
		static readonly IDictionary<Guid, BuiltInEntityDef> s_BuiltInDefs;
		static BuiltInEntities()
		{
			s_BuiltInDefs = new Dictionary<Guid, BuiltInEntityDef>();
			AddBuiltInEntityDefinition(typeof(KBCategory).GUID, "ToBeDefined", BuiltInCategories.TO_BE_DEFINED_GUID);
			AddBuiltInEntityDefinition(typeof(KBCategory).GUID, "Main Programs", BuiltInCategories.MAIN_PROGRAMS_GUID);
		}

		public static void AddBuiltInEntityDefinition(Guid entityType, string entityName, Guid entityGuid)
		{
			// Types without a descriptor are rejected before anything is stored.
			if (KBObjectDescriptor.Get(entityType) == null)
				throw new ArgumentOutOfRangeException("entityType");
			lock (s_BuiltInDefs)
			{
				// Indexer assignment means a repeated GUID replaces the earlier definition instead
				// of throwing.
				s_BuiltInDefs[entityGuid] = new BuiltInEntityDef(entityType, entityName, entityGuid);
			}
		}

		internal static void FixGuids(KBModel model)
		{
			lock (s_BuiltInDefs)
			{
				foreach (BuiltInEntityDef def in s_BuiltInDefs.Values)
				{
					KBObject obj = model.Objects.Get(def.Type, new QualifiedName(model.RootModule, def.Name));
					// Skips missing entities, ones already correct, and cases where another entity
					// already holds the fixed GUID, so no GUID is duplicated.
					if (obj != null && obj.Guid != def.Guid && (object)model.Objects.GetEntity(def.Guid) == null)
					{
						obj.Guid = def.Guid;
						obj.SaveHeader(new SavePreferences() { AllowUpdateHeader = true, CreateNewVersion = false, ForceSave = true, UpdateCrossReference = false });
					}
				}
			}
		}
	}
}
