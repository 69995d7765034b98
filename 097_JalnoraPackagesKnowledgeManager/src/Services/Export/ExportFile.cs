/*
 * Describes one knowledge-base export as a tree of KMW-attributed properties: KB and environment
 * info, actions, objects, attributes, dependencies, identity mappings and internal references. The
 * constructors either store weak references to the requested objects and attributes, or set the
 * export-all flag when no key list is given. Objects and Attributes are lazy iterators that raise
 * KBObjectRequest for each item and fill the dependency, identity-map and internal-reference
 * dictionaries as side effects. Dependencies, ObjectIdentityMapping and InternalReferences
 * therefore hold only what those iterators have added so far. SerializationMode flags can turn off
 * the mapping and dependency work.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Helpers.Kmw;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.KnowledgeManager.Resources;
using CaldaTro.Common;
using Jalnora.Udm.Framework.References;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(CustomPropertyFilterType = typeof(ExportFilePropertyFilter))]
	public class ExportFile
	{
		protected readonly KBModel m_Model;
		protected readonly ExportOptions m_Options;
		/// <summary>
		/// True when no key list was passed or options.ExportAll is set; the iterators then walk
		/// the whole model, and m_Objs and m_Atts are never read, which matters because they stay
		/// null for a null key list.
		/// </summary>
		readonly Boolean m_ExportAll;
		/// <summary>
		/// Created only when options ask for KB properties or a KBModel key appears in the list;
		/// otherwise KnowledgeBase returns null.
		/// </summary>
		protected KnowledgeBaseExportWrapper m_ExportableKB;

		readonly LinkedArrayList<KBObjectWeakReference> m_Objs;
		readonly LinkedArrayList<KBObjectWeakReference> m_Atts;
		readonly IEnumerable<ExportAction> m_Actions;

		/// <summary>
		/// Keyed by dependency Key, so the first instance seen is the one stored; later equal keys
		/// only add dependant objects to it.
		/// </summary>
		readonly Dictionary<String, KBObjectDependency> m_Dependencies = new Dictionary<String, KBObjectDependency>();

		/// <summary>
		/// Keys of objects exported in full; MayAddToIdentityMap rejects them so an exported object
		/// never also appears as an identity-only entry.
		/// </summary>
		readonly HashSet<EntityKey> m_ExportedObjects;
		/// <summary>
		/// Entries for referenced objects and parents that are not themselves exported, one per
		/// key.
		/// </summary>
		readonly Dictionary<EntityKey, IdentityMapItem> m_IdentityMapping;
		/// <summary>
		/// Per exported object, the GUIDs of the objects it references, filled only when
		/// IncludeReferencesDependencies is on.
		/// </summary>
		readonly Dictionary<EntityKey, ExportObjectInternalReferences> m_InternalReferences;

		public ExportFile(KBModel model, IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions, ExportOptions options, string username)
			: this(model, objects, actions, options)
		{
			// Replaces the Source built by the protected constructor with one that also carries
			// the user name.
			Source = new ExportSource(model, username);
		}

		public ExportFile(KBModel model, IEnumerable<EntityKey> objects, ExportOptions options)
			: this(model, objects, null, options)
		{
		}

		/// <summary>
		/// The protected constructor runs first, so options must be non-null here even though the
		/// checks below test for null.
		/// </summary>
		public ExportFile(KBModel model, IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions, ExportOptions options)
			: this(model, options, actions)
		{
			List<KBModel> environments = new List<KBModel>();

			m_ExportAll = objects == null || options.ExportAll;

			// With no key list, only the KB wrapper may be set up; no object or attribute lists
			// are built.
			if (objects == null)
			{
				if (options != null && options.ExportKBProperties)
				{
					m_ExportableKB = new KnowledgeBaseExportWrapper(model, options);
					m_ExportableKB.EntityPropertiesRequest += new EventHandler<EntityStatusArgs>(OnEntityRequest);
				}
				return;
			}
			m_Objs = new LinkedArrayList<KBObjectWeakReference>();
			m_Atts = new LinkedArrayList<KBObjectWeakReference>();

			foreach (EntityKey entityKey in objects)
			{
				// The root module is never exported, matching IsExportableObject.
				if (entityKey.Type == KBObjectClasses.Module && entityKey.Id == model.RootModule.Id)
				{
					continue;
				}

				KBObject obj = model.Objects.Get(entityKey);
				if (obj == null)
				{
					// Keys that resolve to no object are dropped unless they are KBModel keys,
					// which select model versions instead.
					if (entityKey.Type == typeof(KBModel).GUID)
					{
						if (m_ExportableKB == null)
						{
							m_ExportableKB = new KnowledgeBaseExportWrapper(model, options);
							m_ExportableKB.EntityPropertiesRequest += new EventHandler<EntityStatusArgs>(OnEntityRequest);
						}

						// A KB-type model becomes the wrapper's Version and any other model type
						// is an environment; for example a KB key plus two environment keys gives
						// one Version and two Environments.
						KBModel kbModelInstance = model.KB.GetModel(entityKey);
						if (kbModelInstance != null)
						{
							if (kbModelInstance.Type == ModelType.KB)
							{
								m_ExportableKB.Version = kbModelInstance;
							}
							else
							{
								environments.Add(kbModelInstance);
							}
						}
					}
					continue;
				}

				KBObjectWeakReference weakReferenceToObject = new KBObjectWeakReference(obj);

				if (entityKey.Type != ObjClass.Attribute)
				{
					m_Objs.Add(weakReferenceToObject);
				}
				else
				{
					m_Atts.Add(weakReferenceToObject);
				}
			}

			// Inside this branch the wrapper exists only if a KBModel key was seen, so
			// environments are attached only in that case.
			if (m_ExportableKB != null)
			{
				m_ExportableKB.Environments = environments;
			}

			// ExportKBProperties alone still creates the wrapper, with no Version or Environments
			// set here.
			if (options != null && options.ExportKBProperties && m_ExportableKB == null)
			{
				m_ExportableKB = new KnowledgeBaseExportWrapper(model, options);
				m_ExportableKB.EntityPropertiesRequest += new EventHandler<EntityStatusArgs>(OnEntityRequest);
			}
		}

		protected ExportFile(KBModel model, ExportOptions options, IEnumerable<ExportAction> actions)
		{
			m_Model = model;

			Info = new KmwInfo();
			m_ExportAll = false;

			// A null mode falls back to Complete, which is assumed to carry neither skip flag.
			SerializationMode = options.SerializationMode ?? SerializationMode.Complete;

			Output = new OutputFilter(options.OutputLevel);
			Source = new ExportSource(m_Model);

			// A null actions argument becomes an empty list, so Actions never yields null.
			m_Actions = actions ?? new LinkedArrayList<ExportAction>();

			m_ExportedObjects = new HashSet<EntityKey>();
			m_IdentityMapping = new Dictionary<EntityKey, IdentityMapItem>();
			m_InternalReferences = new Dictionary<EntityKey, ExportObjectInternalReferences>();

			m_Options = options;
		}

		#region Properties

		[KmwElementAttribute(Name = "KMW")]
		public KmwInfo Info
		{
			get;
			set;
		}

		[KmwElementAttribute]
		public ExportSource Source
		{
			get;
			set;
		}

		protected OutputFilter Output
		{
			get;
			set;
		}

		protected Boolean Cancelled
		{
			get;
			set;
		}

		protected SerializationMode SerializationMode
		{
			get;
			set;
		}

		private bool SkipMappings
		{
			get { return (SerializationMode & SerializationMode.SkipIdentityMappings) == SerializationMode.SkipIdentityMappings; }
		}

		private bool SkipDependencies
		{
			get { return (SerializationMode & SerializationMode.SkipDependencies) == SerializationMode.SkipDependencies; }
		}

		#endregion

		#region util

		/// <summary>
		/// Root modules and component objects are left out even when they are otherwise exportable.
		/// </summary>
		protected static bool IsExportableObject(KBObject obj)
		{
			if ((obj as Module)?.IsRoot == true)
				return false;

			return obj.IsExportableObject() && !obj.IsComponent;
		}

		#endregion

		#region KMW

		[KmwElement]
		public virtual KnowledgeBaseExportWrapper KnowledgeBase
		{
			get { return m_ExportableKB; }
		}

		[KmwCollection]
		public virtual IEnumerable<ExportAction> Actions
		{
			get { return m_Actions; }
		}

		[KmwCollection]
		public virtual IEnumerable<KBObject> Objects
		{
			// Cancelled is shared with Attributes and checked before each item. An object whose
			// handler cancels is still yielded and the next step breaks: if the third object is
			// cancelled, three objects come out, and Attributes then yields nothing.
			get
			{
				if (m_ExportAll)
				{
					using (IEnumerator<KBObject> objects = m_Model.Objects.GetAll().GetEnumerator())
					{
						while (objects.MoveNext())
						{
							KBObject obj = objects.Current;

							if (Cancelled)
								break;

							if (!IsExportableObject(obj))
								continue;

							Cancelled = !OnKBObjectRequest(obj);

							// The export-all branch adds only dependencies and system-prompt
							// mappings, because every object in the model is exported.
							AddDependencies(obj);
							AddSystemPromptsMapping(obj);

							yield return obj;
						}
					}
				}
				else
				{
					using (IEnumerator<KBObjectWeakReference> enumerator = m_Objs.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							KBObjectWeakReference weakReferenceToObject = enumerator.Current;

							if (Cancelled)
								break;

							KBObject obj = weakReferenceToObject.Instance;
							if (!IsExportableObject(obj))
								continue;

							Cancelled = !OnKBObjectRequest(obj);

							// For a selected export, each object also gets identity maps for its
							// references and parents.
							BeforeExportObject(obj);

							yield return obj;
						}
					}
				}
			}
		}

		[KmwCollection]
		public virtual IEnumerable<Attribute> Attributes
		{
			get
			{
				if (m_ExportAll)
				{
					// This branch applies no IsExportableObject filter and builds no mappings.
					using (IEnumerator<Attribute> attributes = CaldaTro.Common.Objects.Attribute.GetAll(m_Model).GetEnumerator())
					{
						while (attributes.MoveNext())
						{
							Attribute obj = attributes.Current;

							if (Cancelled)
								break;

							Cancelled = !OnKBObjectRequest(obj);

							AddDependencies(obj);

							yield return obj;
						}
					}
				}
				else
				{
					using (IEnumerator<KBObjectWeakReference> enumerator = m_Atts.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							KBObjectWeakReference weakReferenceToObject = enumerator.Current;

							if (Cancelled)
								break;

							// The key-type check repeats the constructor's split, and an instance
							// that does not resolve as an Attribute is skipped.
							Attribute obj = weakReferenceToObject.Key.Type == ObjClass.Attribute ? enumerator.Current.Instance as Attribute : null;

							if (obj == null)
								continue;

							Cancelled = !OnKBObjectRequest(obj);

							BeforeExportObject(obj);

							yield return obj;
						}
					}
				}
			}
		}

		[KmwCollection]
		public IEnumerable<KBObjectDependency> Dependencies
		{
			get { return m_Dependencies.Values; }
		}

		#endregion

		#region methods to process mappings and dependencies

		/// <summary>
		/// Order matters: AddParentInfo puts obj's own key into the identity map, and AddMapping
		/// then marks it exported and removes that entry, so only its ancestors remain.
		/// </summary>
		void BeforeExportObject(KBObject obj)
		{
			AddDependencies(obj);
			AddParentInfo(obj);
			AddMapping(obj);
		}

		/// <summary>
		/// Each loaded package that implements IDependencyAnalyzer is asked for dependencies, and
		/// each returned dependency is stamped with that package's Id before it is merged by key.
		/// </summary>
		protected void AddDependencies(KBObject obj)
		{
			if (SkipDependencies)
				return;

			foreach (IGxPackage package in PackageManager.Manager.Packages)
			{
				IDependencyAnalyzer analyzer = package as IDependencyAnalyzer;

				if (analyzer == null)
					continue;

				IEnumerable<KBObjectDependency> dependencies = analyzer.GetDependencies(obj);

				if (dependencies == null)
					continue;

				foreach (KBObjectDependency dependency in dependencies)
				{
					dependency.Package = package.Id;

					if (!m_Dependencies.ContainsKey(dependency.Key))
					{
						m_Dependencies.Add(dependency.Key, dependency);
					}

					if (m_Options.IncludeReferencesDependencies)
					{
						// Records obj as a dependant of the stored instance, whether or not this
						// call added it.
						m_Dependencies[dependency.Key].AddDependantObject(obj.Guid, obj.Name);
					}
				}
			}
		}
			
		#endregion

		#region methods to process object mappings

		[KmwElement]
		public PropertiesObject Settings
		{
			get;
			set;
		}

		[KmwCollection(CollectionName = "ObjectsIdentityMapping")]
		public IEnumerable<IdentityMapItem> ObjectIdentityMapping
		{
			get { return m_IdentityMapping.Values; }
		}

		[KmwCollection(CollectionName = "ObjectsInternalReferences")]
		public IEnumerable<ExportObjectInternalReferences> InternalReferences
		{
			get { return m_InternalReferences.Values; }
		}

		/// <summary>
		/// Marks obj exported, then maps each referenced object that is neither exported nor
		/// already mapped, along with that object's parent chain.
		/// </summary>
		protected void AddMapping(KBObject obj)
		{
			if (SkipMappings)
				return;

			m_ExportedObjects.Add(obj.Key);
			m_IdentityMapping.Remove(obj.Key);

			bool hasInternalObjRefs = false;
			ExportObjectInternalReferences exportObjectInternalReferences = new ExportObjectInternalReferences(obj.Guid);

			foreach (EntityReference reference in obj.GetReferences())
			{
				// Internal references are gathered only on obj's first visit; targets that do not
				// resolve are skipped.
				if (m_Options.IncludeReferencesDependencies && !m_InternalReferences.ContainsKey(obj.Key))
				{
					KBObject objReferencedObject = obj.Model.Objects.Get(reference.To);

					if(objReferencedObject != null)
					{
						hasInternalObjRefs = true;
						ObjectReferenceTo objectReferenceTo = new ObjectReferenceTo(objReferencedObject.Guid);
						exportObjectInternalReferences.AddChild(reference.To, objectReferenceTo);

					}
				}

				// Tables, missing objects, indexes and data-view indexes never get identity
				// entries, and neither does a key that is already exported or mapped.
				if (!MayAddToIdentityMap(reference.To) || reference.To.Type == ObjClass.Table || reference.To.Type == typeof(MissingKBObject).GUID || reference.To.Type == ObjClass.Index || reference.To.Type == ObjClass.DataViewIndex)
				{
					continue;
				}

				var referencedObject = obj.Model.Objects.Get(reference.To);

				if (referencedObject == null)
				{					
					continue;
				}

				// A prompt maps as its name plus the primary-key attributes of its prompted table,
				// and each key attribute also gets its own entry when allowed. A two-attribute key
				// gives one composition entry and up to two attribute entries. If no table
				// resolves, the prompt gets no entry, but its parents are still added.
				if (referencedObject.Type.MayBePrompt() && referencedObject.GetPropertyValue<Boolean>("IsPrompt"))
				{
					var tableReference = referencedObject.GetPropertyValue<KBObjectReference>("PMPTAssocTable");
					Table promptedTable = tableReference?.GetKBObject(obj.Model) as Table;

					if(promptedTable != null)
					{
						TableCompositionIdentityMap identityMap = new TableCompositionIdentityMap(referencedObject.Type, referencedObject.Name);

						foreach (TableAttribute tableKeyAttribute in promptedTable.TableStructure.PrimaryKey)
						{
							CaldaTro.Common.Objects.Attribute promptedTableKeyAttribute = tableKeyAttribute.Attribute;
							identityMap.AddKey(promptedTableKeyAttribute);
							if (MayAddToIdentityMap(promptedTableKeyAttribute.Key))
							{
								m_IdentityMapping.Add(promptedTableKeyAttribute.Key, new ObjectIdentityMap(promptedTableKeyAttribute.Guid, promptedTableKeyAttribute.Key.Type, promptedTableKeyAttribute.QualifiedName));
							}
						}

						m_IdentityMapping.Add(reference.To, identityMap);

					}
				}
				else
				{
					m_IdentityMapping.Add(reference.To, new ObjectIdentityMap(referencedObject.Guid, referencedObject.Type, referencedObject.QualifiedName));
				}
				AddParentInfo(referencedObject.Parent);
			}

			// Objects with no resolved references get no internal-reference entry.
			if (hasInternalObjRefs)
			{
				m_InternalReferences.Add(obj.Key, exportObjectInternalReferences);
			}
		}

		/// <summary>
		/// Walks up the parent chain, stopping at null or the root module; ancestors already
		/// present are not added again, but the walk still continues above them.
		/// </summary>
		void AddParentInfo(KBObject obj)
		{
			if (SkipMappings || obj.IsNull() || (obj as Module)?.IsRoot == true)
				return;

			if (MayAddToIdentityMap(obj.Key))
			{
				m_IdentityMapping.Add(obj.Key, new ObjectIdentityMap(obj.Guid, obj.Type, obj.QualifiedName));
			}

			AddParentInfo(obj.Parent);
		}

		bool MayAddToIdentityMap(EntityKey key)
		{
			return !m_ExportedObjects.Contains(key) && !m_IdentityMapping.ContainsKey(key);
		}

		/// <summary>
		/// Used in export-all, this maps only prompts flagged IsPrompt but not IsUserPrompt; their
		/// key attributes are not given entries of their own here.
		/// </summary>
		void AddSystemPromptsMapping(KBObject obj)
		{
			if (SkipMappings)
				return;

			foreach (EntityReference reference in obj.GetReferences())
			{
				if (m_IdentityMapping.ContainsKey(reference.To) || !reference.To.Type.MayBePrompt())
				{
					continue;
				}

				var referencedObject = obj.Model.Objects.Get(reference.To);

				if (referencedObject != null && referencedObject.GetPropertyValue<Boolean>("IsPrompt") && !referencedObject.GetPropertyValue<Boolean>("IsUserPrompt"))
				{
					var tableReference = referencedObject.GetPropertyValue<KBObjectReference>("PMPTAssocTable");

					if (tableReference != null)
					{
						TableCompositionIdentityMap identityMap = new TableCompositionIdentityMap(referencedObject.Type, referencedObject.Name);

						Table promptedTable = tableReference.GetKBObject(obj.Model) as Table;

						foreach (TableAttribute tableKeyAttribute in promptedTable.TableStructure.PrimaryKey)
						{
							CaldaTro.Common.Objects.Attribute promptedTableKeyAttribute = tableKeyAttribute.Attribute;
							identityMap.AddKey(promptedTableKeyAttribute);
						}

						m_IdentityMapping.Add(reference.To, identityMap);

					}
				}
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Returns false when a subscriber sets Cancel, and the iterators turn that into Cancelled;
		/// with no subscriber the export always continues.
		/// </summary>
		protected Boolean OnKBObjectRequest(KBObject obj)
		{
			Output.AddLine(Messages.FormatExportingObject(obj.GetFullName()));

			if (KBObjectRequest != null)
			{
				KBObjectStatusArgs args = new KBObjectStatusArgs(KBObjectStatus.Exporting, obj);
				KBObjectRequest(obj, args);

				return !args.Cancel;
			}

			return true;
		}

		/// <summary>
		/// Forwards the KB wrapper's entity-property requests to EnvironmentRequest subscribers,
		/// passing null as the sender.
		/// </summary>
		protected void OnEntityRequest(object sender, EntityStatusArgs args)
		{
			if (EnvironmentRequest != null)
			{
				EnvironmentRequest(null, args);
			}
		}

		public event EventHandler<KBObjectStatusArgs> KBObjectRequest;

		public event EventHandler<EntityStatusArgs> EnvironmentRequest;

		#endregion
	}
}
