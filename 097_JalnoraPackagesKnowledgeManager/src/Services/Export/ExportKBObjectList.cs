/*
 * Builds an export file from a mixed entity list. Model entities configure the knowledge-base
 * wrapper, attributes and other objects are queued, and the Objects and Attributes enumerations
 * drain those queues lazily. Each item is first passed to OnKBObjectRequest, whose false answer
 * sets Cancelled and stops both enumerations at their next check. Items are dequeued, so each
 * enumeration yields its items only once.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "ExportFile")]
	internal class ExportKBObjectList : ExportFile
	{
		readonly Queue<KBObject> m_SpecificObjs;
		readonly Queue<Attribute> m_Attributes;

		public ExportKBObjectList(KBModel model, IEnumerable<Entity> entities, IEnumerable<ExportAction> actions, ExportOptions options)
			: base(model, options, actions)
		{
			List<KBModel> environmentModels = new List<KBModel>();
			m_SpecificObjs = new Queue<KBObject>();
			m_Attributes = new Queue<Attribute>();

			foreach (Entity entity in entities)
			{
				if (entity.Type == EntityType.BuiltInType.Model)
				{
					KBModel entityModel = (KBModel)entity;
					if (m_ExportableKB == null)
					{
						m_ExportableKB = new KnowledgeBaseExportWrapper(model, options);
						m_ExportableKB.EntityPropertiesRequest += OnEntityRequest;
					}

					if (entityModel != null)
					{
						// Each version model overwrites the previous one, so the last one listed
						// wins; every other model becomes an environment.
						if (entityModel.Type == ModelType.VersionModel)
							m_ExportableKB.Version = entityModel;
						else
							environmentModels.Add(entityModel);
					}
				}
				else if (entity.Type == CaldaTro.Common.ObjClass.Attribute)
				{
					m_Attributes.Enqueue(entity as Attribute);
				}
				else
				{
					// An entity that is not a KBObject becomes null here and is later dropped by
					// the null check in Objects.
					m_SpecificObjs.Enqueue(entity as KBObject);
				}
			}
			if (m_ExportableKB != null)
			{
				m_ExportableKB.Environments = environmentModels;
			}

			// With no model entity, the wrapper is still created when KB properties are requested,
			// but no version or environments are set on it.
			if (options != null && options.ExportKBProperties && m_ExportableKB == null)
			{
				m_ExportableKB = new KnowledgeBaseExportWrapper(model, options);
				m_ExportableKB.EntityPropertiesRequest += OnEntityRequest;
			}
		}


		[KmwCollection]
		public override IEnumerable<KBObject> Objects
		{
			get
			{
				while (m_SpecificObjs.Any())
				{
					if (Cancelled)
						break;

					KBObject obj = m_SpecificObjs.Dequeue();
					if (obj != null && ExportFile.IsExportableObject(obj))
					{
						// A false answer still lets this object be yielded; the loop stops only at
						// its next Cancelled check.
						Cancelled = !OnKBObjectRequest(obj);

						AddDependencies(obj);
						AddMapping(obj);

						yield return obj;
					}
				}
			}
		}

		[KmwCollection]
		public override IEnumerable<Attribute> Attributes
		{
			get
			{
				while (m_Attributes.Any())
				{
					if (Cancelled)
						break;

					Attribute att = m_Attributes.Dequeue();
					Cancelled = !OnKBObjectRequest(att);

					AddDependencies(att);
					AddMapping(att);

					yield return att;
				}
			}
		}
	}
}
