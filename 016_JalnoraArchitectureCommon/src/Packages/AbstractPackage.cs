/*
 * Base for packages. A subclass registers its object, part and model part types, categories and
 * properties definitions, and the base class serves them back through the provider interfaces,
 * each of which returns the package itself. Descriptors are read by reflection from declaration
 * attributes on the package's own assembly, and the package declaration comes from an embedded
 * resource ending in .package. Initialize joins the event broker and keeps the first service
 * provider, whose ServicesEnabled event is forwarded, and Close leaves the broker. Import, export
 * and operation hooks default to doing nothing or yielding nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Properties;
using Jalnora.Packages.Definition;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Architecture.Common.Packages
{
	public abstract class AbstractPackage : IGxPackage, IObjectTypeProvider, IObjectPartTypeProvider2, IObjectPartTypeProvider, IModelPartTypeProvider, ISupportKnowledgeManager, IOperationTypeProvider
	{
		private Guid m_PackageGuid;
		public event EventHandler ServicesEnabled;
		/// <summary>
		/// Categories keyed by id; AddCategory throws on a duplicate id because Dictionary.Add
		/// does.
		/// </summary>
		readonly Dictionary<Guid, KBObjectCategoryDescriptor> m_Categories = new Dictionary<Guid, KBObjectCategoryDescriptor>();
		readonly DefaultObjectFactory m_ObjectFactory = new DefaultObjectFactory();
		readonly DefaultPropertiesProvider m_PropertiesProvider = new DefaultPropertiesProvider();
		readonly DefaultPartFactory m_PartFactory = new DefaultPartFactory();
		readonly ModelPartFactory m_ModelPartFactory = new ModelPartFactory();

		/// <summary>
		/// This method is called after the KB is opened
		/// </summary>
		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public virtual void OnAfterOpenKB(object sender, KBEventArgs e)
		{
			// Joins the knowledge base's event participation once it is open; packages carrying
			// AttachToKBEventsBeforeOpenAttribute also join in OnAttachToKBEvents when the attach
			// event is raised.
			e.KnowledgeBase.Events.Participate(this);
		}

		[EventSubscription("event://KnowledgeBase/AttachToEvents")]
		protected void OnAttachToKBEvents(object sender, KBEventArgs e)
		{
			// The attribute is searched on the concrete type and, since inherit is true, on its
			// bases; without it the package joins only through the open event.
			if (GetType().GetCustomAttributes(typeof(AttachToKBEventsBeforeOpenAttribute), true).Any())
				e.KnowledgeBase.Events.Participate(this);
		}

		public virtual void AddTypeConverter<TType, TConverter>()
			where TConverter : TypeConverter, new()
		{
			DescriptionProvider.AddTypeConverter<TType, TConverter>();
		}

		public bool SupportObject(Guid objectType)
		{
			return m_ObjectFactory.Contains(objectType);
		}

		public bool SupportPart(Guid partType)
		{
			return m_PartFactory.Contains(partType);
		}

		public void AddPart<V>() where V : KBObjectPart
		{
			m_PartFactory.Add<V>();
		}

		public void AddModelPart<V>() where V : KBModelPart
		{
			m_ModelPartFactory.Add<V>();
		}

		public void AddCategory(Guid id, string name, Icon ico)
		{
			KBObjectCategoryDescriptor d = new KBObjectCategoryDescriptor(id, name, ico);
			m_Categories.Add(id, d);
		}

		public void AddObjectType<TKBObjectType>() where TKBObjectType : KBObject
		{
			m_ObjectFactory.Add<TKBObjectType>();
		}

		#region IGxPackage Members

		public Guid Id
		{
			get
			{
				// The Guid is read lazily from the runtime type, so a subclass's GuidAttribute, as
				// on CommonLayer, becomes the package Id; Guid.Empty stands for not yet read.
				if (m_PackageGuid == Guid.Empty)
					m_PackageGuid = GetType().GUID;
				return m_PackageGuid;
			}
		}

		/// <summary>Returns the object type provider for this package.</summary>
		public virtual IObjectTypeProvider GetObjectTypeProvider()
		{
			return this;
		}

		public virtual IObjectPartTypeProvider GetObjectPartTypeProvider()
		{
			return this;
		}

		public IModelPartTypeProvider GetModelPartTypeProvider()
		{
			return this;
		}

		public virtual IOperationTypeProvider GetOperationTypeProvider()
		{
			return this;
		}

		public bool AddPropertiesDefinition(string type, PropertiesDefinition definition)
		{
			try
			{
				// Failures are logged and reported as false instead of propagating.
				m_PropertiesProvider.AddDefinition(type, definition);
				return true;
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				return false;
			}
		}

		public virtual IPropertiesProvider GetPropertiesProvider()
		{
			// Null signals that the package defines no properties.
			return m_PropertiesProvider.HasDefinitions() ? m_PropertiesProvider : null;
		}

		public virtual void Initialize(IGxServiceProvider services)
		{
			EventsService.Events.Participate(this);

			// Only the first provider is kept and subscribed; later calls still join the event
			// broker but leave the services unchanged.
			if (m_Services == null)
			{
				m_Services = services;
				m_Services.ServicesEnabled += Services_ServicesEnabled;
			}
		}

		public virtual void PostInitialize()
		{
		}

		public virtual void Install()
		{
		}
		IGxServiceProvider m_Services;
		protected AbstractPackage()
		{
		}

		public IGxServiceProvider Services
		{
			set
			{
				m_Services = value;
				// Unlike Initialize, the setter replaces any earlier provider and subscribes to
				// each one it is given.
				m_Services.ServicesEnabled += Services_ServicesEnabled;
			}
		}

		public virtual void Close()
		{
			// Undoes the participation taken in Initialize.
			EventsService.Events.Revoke(this);
		}

		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// Gets the package declarations from the dll resources.
		/// </summary>
		/// <returns>Returns the descriptors defined on the first resource whose name ends with .package, or null if there is none.
		/// </returns>
		protected Package GetPackageDeclarationsFromResource()
		{
			Assembly assembly = GetType().Assembly;
			string[] resources = assembly.GetManifestResourceNames();
			string resourceName = "";

			// Manifest order decides which resource wins when several end in .package; lowering
			// the name makes the suffix match ignore case.
			foreach (string resource in resources)
			{
				if (resource.ToLower().EndsWith(".package"))
				{
					resourceName = resource;
					break;
				}
			}

			if (resourceName.Length > 0)
				return GetPackageDeclarationsFromResource(assembly, resourceName);
			return null;
		}

		protected Package GetPackageDeclarationsFromResource(Assembly assembly, string resourceName)
		{
			try
			{
				Stream s = assembly.GetManifestResourceStream(resourceName);
				Package package;
				// With XmlResolver set to null, the reader does not resolve external resources the
				// XML refers to.
				Builder.CreateFrom(new XmlTextReader(s) { XmlResolver = null }, out package);

				ValidatePackageDeclaration(package);

				return package;
			}
			catch (Exception ex)
			{
				// Any failure while reading, building or validating is logged and turns into a
				// null result.
				ExceptionManager.LogException(ex);
				return null;
			}
		}

		protected virtual bool ValidatePackageDeclaration(Package package)
		{
			return true;
		}

		protected Package GetPackageDeclarationsFromResource(string selectedResource)
		{
			Assembly assembly = GetType().Assembly;
			return GetPackageDeclarationsFromResource(assembly, selectedResource);
		}

		/// <summary>
		/// This method can be override to get the package declarations.
		/// </summary>
		public virtual Package GetPackageDeclarations()
		{
			return GetPackageDeclarationsFromResource();
		}

		/// <summary>
		/// If true, this package can interact with other packages
		/// </summary>
		public virtual bool IsPublic()
		{
			return true;
		}

		private void Services_ServicesEnabled(object sender, EventArgs e)
		{
			// Re-raises with the provider's sender, so subscribers see the service provider rather
			// than the package.
			if (ServicesEnabled != null)
				ServicesEnabled(sender, e);
		}

		#endregion

		public IGxService GetService(Guid serviceId)
		{
			// Relies on a provider set earlier through Initialize or the Services setter.
			return m_Services.GetService(serviceId);
		}

		public virtual IEnumerable<KBObjectCategoryDescriptor> GetCategories()
		{
			return m_Categories.Values;
		}

		public virtual string GetDefaultName(KBModel model, string defaultName, KBObjectDescriptor type)
		{
			// A number is always appended, starting at 1. For defaultName "My Object", the first
			// try is MyObject1, then MyObject2 if an object by that name already exists in the
			// type's namespace, and so on until a free name is found.
			int i = 0;
			string result = defaultName;
			result = result.Replace(" ", "");
			string concat;
			do
			{
				concat = result + string.Format("{0:0}", ++i);
			}
			while (model.Objects.GetByName(type.Namespace, null, concat).Any());
			return concat;
		}

		public virtual string GetDefaultName(KBModel model, KBObjectDescriptor type)
		{
			// Falls back to the type Name when DefaultName is null or empty.
			string namePrefix = string.IsNullOrEmpty(type.DefaultName) ? type.Name : type.DefaultName;
			return GetDefaultName(model, namePrefix, type);
		}

		public virtual string GetEntityReferenceDescription(KBModel model, EntityReference entityReference, EntityDescriptionMode mode)
		{
			// To picks the target key and any other mode the source key; an object that cannot be
			// found gives an empty string.
			var key = mode == EntityDescriptionMode.To ? entityReference.To : entityReference.From;
			var ob = KBObject.Get(model, key);
			return ob != null ? KBObjectReferenceHelper.GetName(ob) : string.Empty;
		}

		public virtual KBObject Create(KBModel model, Guid type)
		{
			return m_ObjectFactory.Create(model, type);
		}

		public virtual KBObjectPart Create(KBObject kbObject, Guid partType)
		{
			return m_PartFactory.Create(kbObject, partType);
		}

		public virtual string GetPartName(KBObjectPart part)
		{
			return null;
		}

		public virtual string GetPartDescription(KBObjectPart part)
		{
			return null;
		}

		public virtual Icon GetPartIcon(KBObjectPart part)
		{
			return null;
		}

		public virtual IEnumerable<KBObjectPartDescriptor> GetKBObjectPartDescriptors()
		{
			return ReadDescriptors<KBObjectPartDescriptor, KBObjectPartsDeclarationAttribute>(null);
		}

		public virtual IEnumerable<KBModelPartDescriptor> GetKBModelPartDescriptors()
		{
			return ReadDescriptors<KBModelPartDescriptor, KBModelPartsDeclarationAttribute>(null);
		}

		public virtual IEnumerable<KBEntityDescriptor> GetKBEntityDescriptors()
		{
			return ReadDescriptors<KBEntityDescriptor, KBEntitiesDeclarationAttribute>(null);
		}

		public virtual IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors()
		{
			// Adds to each object descriptor the Guids of the part types listed in its composition
			// attribute, which CommonLayer.GetDependencies later walks through descriptor.Parts.
			return ReadDescriptors<KBObjectDescriptor, KBObjectsDeclarationAttribute>(delegate(KBObjectDescriptor descriptor)
			{
				KBObjectCompositionAttribute composition = KBObjectCompositionAttribute.ReadAttribute(descriptor.Type);

				if (composition != null)
					foreach (Type partType in composition.Parts)
						descriptor.AddPart(partType.GUID);
			});
		}

		/// <summary>
		/// By default a package declares no derived descriptors and no operations.
		/// </summary>
		public virtual IEnumerable<KBObjectDerivedDescriptor> GetKBObjectDerivedDescriptors()
		{
			yield break;
		}

		public virtual IEnumerable<KBObjectDerivedDescriptor> GetKBModelDerivedDescriptors()
		{
			yield break;
		}

		public virtual IEnumerable<KBOperationDescriptor> GetOperationDescriptors()
		{
			yield break;
		}

		/// <summary>
		/// Lazy: descriptors are built as the caller enumerates, from every declaration attribute
		/// on this package's assembly and every type each one lists; postProcess, if given, runs on
		/// a descriptor before it is yielded.
		/// </summary>
		protected IEnumerable<TDescriptor> ReadDescriptors<TDescriptor, TDeclarationAttribute>(Action<TDescriptor> postProcess)
			where TDescriptor : BaseDescriptor
			where TDeclarationAttribute : BaseDeclarationAttribute
		{
			Assembly assembly = GetType().Assembly;
			foreach (TDeclarationAttribute declaration in TypeInformation.GetAttributes<TDeclarationAttribute>(assembly))
			{
				foreach (Type type in declaration.Types)
				{
					TDescriptor descriptor = ReadDescriptor<TDescriptor>(type);

					if (descriptor != null)
					{
						if (postProcess != null)
							postProcess(descriptor);

						yield return descriptor;
					}
				}
			}
		}

		private TDescriptor ReadDescriptor<TDescriptor>(Type type) where TDescriptor : BaseDescriptor
		{
			// The descriptor is the attribute instance itself; a type with none, or with more than
			// one, is skipped and yields null.
			object[] attrs = type.GetCustomAttributes(typeof(TDescriptor), false);
			if (attrs != null && attrs.Length == 1)
			{
				TDescriptor descriptor = (TDescriptor)attrs[0];
				// Binds the descriptor to its type, with the type's Guid as id and this package as
				// owner; an explicitly set resource assembly is kept, otherwise the type's own
				// assembly is used.
				descriptor.Type = type;
				descriptor.Id = type.GUID;
				descriptor.Package = this;

				if (descriptor.ResourceAssembly == null)
					descriptor.ResourceAssembly = type.Assembly;

				return descriptor;
			}

			return default(TDescriptor);
		}

		public KBModelPart CreateModelPart(KBModel kbModel, Guid partType)
		{
			return m_ModelPartFactory.Create(kbModel, partType);
		}

		public IReferenceResolver ReferenceResolver
		{
			get;
			set;
		}

		public virtual void BeforeImportObject(IExportItem item, out bool cancel, OutputMessages messages)
		{
			// By default no object is cancelled on import; the other import and export hooks do
			// nothing until overridden.
			cancel = false;
		}

		public virtual void StartImportObject(KBObject kbObject)
		{
		}

		public virtual void ReadPart(KBObjectPart part, System.Xml.XPath.XPathNavigator partData, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
		}

		public virtual void OnKBObjectReady(KBObject kbObject, IReferenceResolver resolver, OutputMessages output)
		{
		}

		public virtual void OnStartImporting()
		{
		}

		public virtual void OnKBObjectFinish(KBObject kbObject)
		{
		}

		public virtual void OnFinishImporting()
		{
		}


		public virtual void AddDependencies(KBModel model, IDictionary<Udm.Framework.EntityKey, KBObjectWeakReference> objects, ICollection<Udm.Framework.EntityKey> excludeObjects, ExportOptions options)
		{
		}

		public virtual void FilterObjects(List<KBObject> objects, Dictionary<Udm.Framework.EntityKey, KBObject> toExport)
		{
		}

		protected void RegisterKmwAction(IKmwAction kmwAction)
		{
			IKnowledgeManagerService kms = m_Services.GetService<IKnowledgeManagerService>();

			// Without a knowledge manager service, the action is silently not registered.
			if (kms != null)
				kms.RegisterAction(kmwAction);
		}

		protected void RegisterOutputType(int outputType, bool stateDependent, bool versionIndependent)
		{
			// A single output type is a range of length one.
			RegisterOutputTypeRange(outputType, 1, stateDependent, versionIndependent);
		}

		protected void RegisterOutputTypeRange(int outputType, int length, bool stateDependent, bool versionIndependent)
		{
			// The reservation is recorded under this package's Id.
			PackageManager.Manager.ReserveOutputTypeRange(outputType, length, stateDependent, versionIndependent, this.Id);
		}
	}
}
