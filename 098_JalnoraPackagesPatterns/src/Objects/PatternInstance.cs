/*
 * Represents a pattern instance as a knowledge base object that is linked to a parent KBObject
 * through a hidden reference property and is stored as that parent's child. Static lookups find
 * instances by key, by name or by parent, and record the requested OpenOptions on each instance
 * they return. On save, timestamp records for update, default calculation and generation are
 * written through TimestampData. ShouldUpdateDefault and ShouldRegenerate compare those records
 * with the pattern and specification versions, the pattern settings, the definition's update times
 * and the model's change history. Source, parser, panel and signature queries are handed to the
 * pattern implementation's instance sources, and PatternBaseData copies an instance's identifying
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Resource = Jalnora.Packages.Patterns.Resources.Messages;

namespace Jalnora.Packages.Patterns.Objects
{
	#region Classes

	/// <summary>
	/// Represents a Pattern items.
	/// </summary>
	[ObjectPropertyDefinitionNoCache()]
	[KBObjectComposition(true, typeof(PatternInstancePart), typeof(CaldaTro.Common.Parts.DocumentationPart))]
	public class PatternInstance : PatternBase, IDescriptive, CaldaTro.Common.Parser.ISingleSourceObject, CaldaTro.Common.Parser.IMultiSourceObject, IMultiCallableObject, ICallableInfo
	{
		#region Constants

		/// <summary>
		/// Name of the hidden property that holds a KBObjectReference to the parent object. It is
		/// registered as invisible in ExtendObjectPropertyDefinition and is read and written
		/// through KBObjectKey.
		/// </summary>
		internal const string k_PropObjectKey = "KBObject";

		/// <summary>
		/// Output control id where the last time the pattern instance was updated is stored.
		/// </summary>
		internal const int OUTPUT_ID_LAST_UPDATE = 1501;

		/// <summary>
		/// Output control id where the last time the pattern instance's objects were generated is stored.
		/// </summary>
		internal const int OUTPUT_ID_LAST_GENERATION = 1502;

		/// <summary>
		/// Output control id where the last time the pattern instance's defaults were calculated is stored.
		/// </summary>
		private const int OUTPUT_ID_LAST_CALCULATE_DEFAULT = 1503;

		#endregion

		#region Variables

		/// <summary>
		/// Only the key-based Get and GetInstances assign this field, overwriting any earlier
		/// value; otherwise it stays Default (0). SkipUpdate makes Save throw and makes
		/// ShouldUpdateDefault return Varies.
		/// </summary>
		private OpenOptions m_OpenOptions;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a PatternInstance instance using a specified model and pattern ID.
		/// </summary>
		/// <param name="model">Model in which the new pattern ID is going to be added.</param>
		/// <param name="patternId">Identifier of the pattern.</param>
		public PatternInstance(KBModel model, Guid patternId)
			: base(model, patternId, patternId)
		{
			// Relies on Definition already being available from the base constructor, and adds the
			// pattern implementation's extra instance properties, if it supplies any.
			LoadInstancePropertyDefinition();

			// Builds m_InterfaceHelper, which every IMultiCallableObject member dereferences; both
			// internal constructors chain here, so every instance gets one.
			Initialize();
		}

		internal PatternInstance(KBObject baseObject, Guid patternId)
			: this(baseObject.Model, patternId)
		{
			// The parent is recorded twice: as the hidden reference property, which KBObject
			// resolves, and as Parent.
			KBObjectKey = baseObject.Key;
			Parent = baseObject;
		}

		/// <summary>
		/// Copies only the parent link and the name into a new instance of the same pattern type;
		/// this constructor copies no other property values and no part content.
		/// </summary>
		internal PatternInstance(PatternInstance instance)
			: this(instance.Model, instance.Type)
		{
			KBObjectKey = instance.KBObjectKey;
			// KBObject resolves the stored key through the model, and Parent is assigned only when
			// that lookup yields an object; the key itself is copied either way.
			var parent = instance.KBObject;
			if (parent != null)
				Parent = parent;
			Name = instance.Name;
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// For display, the type text is the pattern definition's description, the description is
		/// the instance name, and the instance is never reported as read-only.
		/// </summary>
		string IDescriptive.Type
		{
			get { return Definition.Description; }
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Gets pattern part associated to this pattern object.
		/// </summary>
		public new PatternInstancePart PatternPart
		{
			// Yields null when the base part is not a PatternInstancePart.
			get { return base.PatternPart as PatternInstancePart; }
		}

		protected override Guid PatternPartType
		{
			get { return typeof(PatternInstancePart).GUID; }
		}

		internal override Jalnora.Packages.Patterns.Specification.SpecificationRoot Specification
		{
			get { return Definition.InstanceSpecification; }
		}

		/// <summary>
		/// Reads of the update and default-calculation records fall back to the object's own
		/// Timestamp when nothing is stored.
		/// </summary>
		private TimestampData LastInstanceUpdate
		{
			get { return GetTimestamp(OUTPUT_ID_LAST_UPDATE, Timestamp); }
		}

		private TimestampData LastInstanceGeneration
		{
			// Falls back to DateTime.MinValue, which ShouldRegenerate takes to mean the objects
			// were never generated.
			get { return GetTimestamp(OUTPUT_ID_LAST_GENERATION, DateTime.MinValue); }
		}

		private TimestampData LastInstanceCalculateDefault
		{
			get { return GetTimestamp(OUTPUT_ID_LAST_CALCULATE_DEFAULT, Timestamp); }
		}
		#endregion

		#region Methods
		
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			// The parent link is kept as a property so it is stored with the instance, and it is
			// hidden from the property grid.
			var pdefKBObject = new PropDefinition(k_PropObjectKey, typeof(KBObjectReference));
			pdefKBObject.Resolvers.Add(new Resolvers.VisibleResolver(false));
			propDefinition.Add(pdefKBObject);

			// Adds the auto-update flag, whose default value comes from AutoUpdateDefaultResolver.
			var pdefAutoUpdate = new PropDefinition(Resource.PropertyAutoUpdate, typeof(bool));
			pdefAutoUpdate.DisplayName = Resource.DisplayNameAutoUpdate;
			pdefAutoUpdate.Resolvers.Add((IResolver)new Resolvers.AutoUpdateDefaultResolver());
			propDefinition.Add(pdefAutoUpdate);
		}

		private void LoadInstancePropertyDefinition()
		{
			// If the implementation has no custom properties or no instance loader, nothing is
			// added.
			IPatternCustomProperties customer = Definition.PatternImplementation.GetCustomProperties();
			if (customer != null)
			{
				IDefinitionLoader loader = customer.GetInstanceProperties();
				if (loader != null)
				{
					// For a definition named "WorkWith" this gives
					// "Instance_Properties::WorkWith".
					string name = string.Format("Instance_Properties::{0}", Definition.Name);
					PropertiesDefinition definition = new PropertiesDefinition(name, loader, GetType());
					AddDefinitions(definition);
				}
			}
		}

		/// <summary>
		/// Null when no parent key is stored; otherwise it is whatever the model returns for that
		/// key.
		/// </summary>
		public KBObject KBObject => KBObjectKey != null ? Model.Objects.Get(KBObjectKey) : null;

		public EntityKey KBObjectKey
		{
			get
			{
				var pdefKBObject = GetPropertyValue<KBObjectReference>(k_PropObjectKey);
				return pdefKBObject != null ? pdefKBObject.EntityKey : null;
			}
			// Assigning null stores null, which clears the parent link.
			set { SetPropertyValue(k_PropObjectKey, value != null ? new KBObjectReference(value) : null); }
		}

		public static PatternInstance Get(KBModel model, Guid patternId, int id)
		{
			return Get(model, patternId, id, OpenOptions.Default);
		}

		/// <summary>
		/// Throws when the model is null or the pattern is not registered. It returns null when the
		/// object at that key is not a PatternInstance; the options are recorded only on an
		/// instance that was found.
		/// </summary>
		public static PatternInstance Get(KBModel model, Guid patternId, int id, OpenOptions options)
		{
			if (model == null)
				throw new ArgumentNullException("model");
			if (PatternEngine.GetPatternDefinition(patternId) == null)
				throw new GxException(Resource.FormatMissingPatternDefinition(patternId));
			KBObject kbObject = KBObject.Get(model, new EntityKey(patternId, id));

			PatternInstance patternObj = kbObject as PatternInstance;
			if (patternObj != null)
				patternObj.m_OpenOptions = options;

			return patternObj;
		}

		/// <summary>
		/// Unlike the key-based overload, this overload does not check the model for null before
		/// the lookup.
		/// </summary>
		public static PatternInstance Get(KBModel model, Guid patternId, QualifiedName name)
		{
			if (PatternEngine.GetPatternDefinition(patternId) == null)
				throw new GxException(Resource.FormatMissingPatternDefinition(patternId));
			KBObject kbObject = KBObject.Get(model, patternId, name);
			return kbObject as PatternInstance;
		}

		/// <summary>
		/// Returns the first child of the pattern type, or null if that child is not a
		/// PatternInstance. With no child, it looks the instance up by the name the pattern formats
		/// for the parent, within the parent's module; it returns null when the pattern is not
		/// registered.
		/// </summary>
		public static PatternInstance Get(KBObject parentObject, Guid patternId)
		{
			if (parentObject == null)
				throw new ArgumentNullException("parentObject");

			foreach (var item in parentObject.Model.Objects.GetChildren(parentObject, patternId))
				return item as PatternInstance;

			var pattern = PatternEngine.GetPatternDefinition(patternId);
			if (pattern != null)
			{
				var name = pattern.FormatInstanceName(parentObject);
				var qName = new QualifiedName(parentObject.Module, name);
				return Get(parentObject.Model, patternId, qName);
			}
			return null;
		}

		/// <summary>
		/// Because this is an iterator, the null check runs at the first MoveNext, not at the call.
		/// Instances come grouped pattern by pattern, in PatternEngine.Patterns order.
		/// </summary>
		public static IEnumerable<PatternInstance> GetAll(KBModel model)
		{
			if (model == null)
				throw new ArgumentNullException("model");
			foreach (PatternDefinition pattern in PatternEngine.Patterns)
			{
				foreach (PatternInstance patternObj in GetInstances(model, pattern))
					yield return patternObj;
			}
		}

		public static IEnumerable<PatternInstance> GetInstances(KBModel model, PatternDefinition pattern)
		{
			return GetInstances(model, pattern, OpenOptions.Default);
		}

		/// <summary>
		/// Also an iterator, so the argument checks are deferred. The foreach cast requires every
		/// object of the pattern's type to be a PatternInstance, or enumeration throws
		/// InvalidCastException.
		/// </summary>
		public static IEnumerable<PatternInstance> GetInstances(KBModel model, PatternDefinition pattern, OpenOptions options)
		{
			if (model == null)
				throw new ArgumentNullException("model");
			if (pattern == null)
				throw new ArgumentNullException("pattern");
			foreach (PatternInstance patternObj in model.Objects.GetAll(pattern.Id))
			{
				patternObj.m_OpenOptions = options;
				yield return patternObj;
			}
		}

		#region Serialization

		/// <summary>
		/// A TimestampData record carries the Timestamp together with the PatternVersion and
		/// SpecificationVersion that the staleness checks compare.
		/// </summary>
		private TimestampData GetTimestamp(int outputId, DateTime defaultValue)
		{
			return TimestampData.Load(this, outputId, defaultValue);
		}

		private void SetTimestamp(int outputId, DateTime value)
		{
			TimestampData.Save(this, outputId, value);
		}

		#endregion

		#region KBObject

		public override string GetFullName()
		{
			return Resource.FormatInstanceName(Definition.Description, QualifiedName);
		}

		protected override EntityReference CreateParentReference(KBObject kbObject)
		{
			// The reference runs from the parent's key to this instance's key and is Strong.
			return new EntityReference(Model, kbObject.Key, this.Key, 2, ReferenceType.Strong);
		}

		#endregion

		#region Pattern

		internal bool HasDefault()
		{
			// Defaults exist only for an instance linked to a parent whose pattern supplies an
			// instance generator.
			return KBObjectKey != null && Definition.PatternImplementation.GetInstanceGenerator() != null;
		}

		internal bool InitializeDefault()
		{
			// The root element is initialised even when there is no generator and the method
			// returns false.
			PatternPart.InitializeRootElement();
			var generator = Definition.PatternImplementation.GetInstanceGenerator();
			if (generator != null)
			{
				// Generation runs inside a model cache scope that excludes this instance.
				using (new ScopedModelObjectCache(CacheOptions.Exclude(this)))
				{
					generator.Generate(this);
					PatternPart.AfterInitializeDefault();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The checks run in order and the first one that matches decides. Varies means the update
		/// was skipped, the mode is not dynamic or this is not the current version; No means there
		/// are no defaults; ThisTime means the versions or settings changed. Then the dependency
		/// analysis gives Yes, No, ThisTime or Varies.
		/// </summary>
		internal UpdateDefault ShouldUpdateDefault()
		{
			var generator = Definition.PatternImplementation.GetInstanceGenerator();

			if (generator != null)
			{
				// Validate if the update must be skipped
				if ((m_OpenOptions & OpenOptions.SkipUpdate) == OpenOptions.SkipUpdate)
					return UpdateDefault.Varies;
				if (!PatternMode.IsDynamic(this))
					return UpdateDefault.Varies;
				if (!IsCurrentVersion)
					return UpdateDefault.Varies;
				if (!HasDefault())
					return UpdateDefault.No;

				// Is there a difference in pattern version or specification version?
				TimestampData timestamps = LastInstanceCalculateDefault;
				// A pattern or specification version that differs from the one stored at the last
				// default calculation forces recalculation.
				if (timestamps.PatternVersion != Definition.Version || timestamps.SpecificationVersion != Specification.Version)
					return UpdateDefault.ThisTime;

				// Is there a difference in my settings?
				var settings = PatternSettings.Get(Model, Definition);
				// Settings with Id 0 are ignored. Settings saved at or after the last calculation
				// count as changed.
				if (settings != null && settings.Id != 0 && settings.Timestamp >= timestamps.Timestamp)
					return UpdateDefault.ThisTime;

				var descriptors = new List<KBObjectDescriptor>();
				// If the generator can't give me its dependencies, I have to run the generator.
				if (!generator.GetDependencies(descriptors))
					return UpdateDefault.Yes;

				// The descriptor Ids are collected without duplicates, because several descriptors
				// can share a type.
				var ids = new List<Guid>();
				foreach (KBObjectDescriptor desc in descriptors)
				{
					if (!ids.Contains(desc.Id))
						ids.Add(desc.Id);
				}

				// If the generator does not require any external object, no update is required
				if (ids.Count == 0)
					return UpdateDefault.No;

				// Find out if any dependency has changed
				DateTime timestamp = timestamps.Timestamp;
				// A stored MinValue means the defaults were never calculated, so no history walk
				// is done.
				if (timestamp == DateTime.MinValue)
					return UpdateDefault.ThisTime;
				// For example, with the last calculation at 10:00 and an object whose type is in
				// ids changed at 10:05, the result is ThisTime; a change at exactly 10:00 does not
				// count.
				foreach (EntityHistory eh in Model.GetChangesStartingAt(timestamp))
				{
					if (ids.Contains(eh.Type) && eh.LastChange > timestamp)
						return UpdateDefault.ThisTime;
				}

				// If nothing changed, no update is required
				return UpdateDefault.Varies;
			}
			return UpdateDefault.No;
		}

		public override void Save(KBObjectSavePreferences preferences)
		{
			// An instance opened with SkipUpdate cannot be saved; the error names it by its full
			// name.
			if ((m_OpenOptions & OpenOptions.SkipUpdate) == OpenOptions.SkipUpdate)
				throw new InvalidOperationException(Resource.FormatCannotSaveInstanceNotUpdated(GetFullName()));
			base.Save(preferences);
		}
		
		/// <summary>
		/// Mark the object to be saved as updated.
		/// </summary>
		internal void SaveUpdates(bool afterFullGenerate)
		{
			// The list of records is fixed from the part's state before Save, and those records
			// are stamped after Save.
			List<int> dates = PrepareSaveDates(afterFullGenerate);

			// Forces the part to be written when it reports an update but is not marked dirty.
			if (!PatternPart.Dirty && PatternPart.IsInstanceUpdated())
				PatternPart.Dirty = true;
			Save();

			SaveDates(dates);
		}

		protected override void OnBeforeSaveKBObject(KBObjectEventArgs args)
		{
			base.OnBeforeSaveKBObject(args);
			// Ordinary saves never stamp the generation record, because isGenerate is false here.
			SaveDates(PrepareSaveDates(false));
		}

		/// <summary>
		/// For example, with isGenerate true, a dynamic mode and a part that is neither updated nor
		/// default-calculated, the list is [OUTPUT_ID_LAST_CALCULATE_DEFAULT,
		/// OUTPUT_ID_LAST_GENERATION].
		/// </summary>
		private List<int> PrepareSaveDates(bool isGenerate)
		{
			var dates = new List<int>();
			if (PatternPart.IsInstanceUpdated())
				dates.Add(OUTPUT_ID_LAST_UPDATE);
			if (PatternPart.IsInstanceDefaultCalculated() || (isGenerate && PatternMode.IsDynamic(this)))
				dates.Add(OUTPUT_ID_LAST_CALCULATE_DEFAULT);
			if (isGenerate)
				dates.Add(OUTPUT_ID_LAST_GENERATION);
			return dates;
		}

		private void SaveDates(List<int> dates)
		{
			// Every record in one call gets the same UtcNow. ShouldRegenerate compares update >
			// generation strictly, so equal stamps from one call do not trigger regeneration.
			DateTime timestamp = DateTime.UtcNow;
			foreach (int date in dates)
				SetTimestamp(date, timestamp);
		}

		/// <summary>
		/// Validates if the object's code must be re-generated.
		/// </summary>
		/// <returns>True to re-calculate DLLs, False otherwise.</returns>
		internal bool ShouldRegenerate()
		{
			return ShouldRegenerate(false);
		}

		/// <summary>
		/// Validates if the object's code must be re-generated.
		/// </summary>
		/// <param name="quickCheck">If true, it doesn't check the defaults of the instance (ShouldUpdateDefaults)</param>
		/// <returns>True to re-calculate DLLs, False otherwise.</returns>
		internal bool ShouldRegenerate(bool quickCheck)
		{
			// The checks are ordered from cheapest to most expensive, and the first decisive one
			// returns.
			TimestampData timestamps = LastInstanceGeneration;
			if (timestamps.Timestamp == DateTime.MinValue)
				return true;
			if (LastInstanceUpdate.Timestamp > timestamps.Timestamp)
				return true;

			// The build process may decide outright; a null result falls through to the checks
			// below.
			var ret = Definition.GetImplementationBuildProcess().ShouldBuild(this);
			if (ret.HasValue)
				return ret.Value;

			// Outside dynamic mode, nothing past this point can trigger regeneration.
			if (!PatternMode.IsDynamic(this))
				return false;
			if (timestamps.PatternVersion != Definition.Version || timestamps.SpecificationVersion != Specification.Version)
				return true;
			// Is there a difference in my settings or the pattern definition?
			var settings = PatternSettings.Get(Model, Definition);
			if (settings != null && settings.Id != 0 && settings.Timestamp >= timestamps.Timestamp)
				return true;
			// Changes to the pattern definition or its templates after the last generation also
			// call for a rebuild.
			if (Definition.LastUpdate > timestamps.Timestamp || Definition.LastTemplateUpdate > timestamps.Timestamp)
				return true;

			// Defaults are consulted last because ShouldUpdateDefault can walk the model's change
			// history; a quick check skips them. A required default update triggers a regeneration
			// only when the instance part reports itself as updated.
			var updateDefault = quickCheck ? UpdateDefault.No : ShouldUpdateDefault();
			// Passes only when the returned value has every bit of UpdateDefault.Yes set.
			if ((updateDefault & UpdateDefault.Yes) == UpdateDefault.Yes)
			{
				if (PatternPart.IsInstanceUpdated())
					return true;
			}
			// For patterns with translatable properties, any save of the instance after the last
			// generation calls for a rebuild.
			if (Definition.HasTranslatableProperties && LastUpdate > timestamps.Timestamp)
				return true;
			return false;
		}

		public IEnumerable<KBObject> GeneratedObjects
		{
			get
			{
				// Yields lazily, keeping only the children that DefaultProvider recognises as
				// produced by this instance.
				foreach (var item in Model.Objects.GetChildren(this))
				{
					if (DefaultProvider.IsObjectInstance(item, this))
						yield return item;
				}
			}
		}

		/// <summary>
		/// Called to handle a subobject (subpattern or partially generated object) update
		/// </summary>
		/// <param name="reference">Reference to update</param>
		internal void UpdateReferenceForGeneratedObject(EntityReference reference)
		{
			List<EntityReference> partReferences;
			// In Original mode the references are read fresh on every call; other modes reuse a
			// list built from the pattern part.
			if (Mode == Common.Mode.Original)
			{
				//Volatile case
				partReferences = GetReferences().ToList();
			}
			else
			{
				lock (m_CachedReferencesLock)
				{
					if (m_CachedReferences == null)
					{
						// Subscribes once per cached list; ClearReferenceCache unsubscribes when
						// it drops the list, so the next rebuild subscribes again.
						PatternPart.InstanceChanged += ClearReferenceCache;
						m_CachedReferences = new List<EntityReference>(PatternPart.GetPartReferences());
					}
					partReferences = m_CachedReferences;
				}
			}
			//Reference `to` must be distinct between pattern reference and KBObject reference
			partReferences = partReferences.Where(r => r.To == reference.To).ToList();

			// With no matching reference the given reference is left as it is. Mixed types also
			// leave it unchanged, so the given type is never weakened here.
			if (partReferences.Count != 0)
			{
				//If all references have reference type strong we must preserve it for the generated object
				if(partReferences.All(r => r.ReferenceType == ReferenceType.Strong))
				{
					reference.ReferenceType = ReferenceType.Strong;
				}
			}
		}

		protected override void OnAfterSaveKBObject(KBObjectEventArgs args)
		{
			base.OnAfterSaveKBObject(args);
			// A saved instance may have different part references, so the cached list is dropped.
			ClearReferenceCache(this, args);
		}

		private void ClearReferenceCache(object sender, EventArgs e)
		{
			// Takes the same lock used for building the list, so a clear cannot run while the list
			// is being built.
			lock (m_CachedReferencesLock)
			{
				m_CachedReferences = null;
				PatternPart.InstanceChanged -= ClearReferenceCache;
			}
		}
		private object m_CachedReferencesLock = new object();
		private List<EntityReference> m_CachedReferences;
		#endregion

		#region ISourcesContainer Members

		/// <summary>
		/// Every source query below asks the pattern implementation for its instance sources and
		/// returns null or false when there are none.
		/// </summary>
		public System.Collections.IEnumerable GetPanels()
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetPanels(this);
		}

		#endregion

		#region ISourcesContainer<Variable> Members

		public IEnumerable<CaldaTro.Common.Variable> GetVariablesSpec(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			// The explicit cast throws InvalidCastException for a non-null object that is not a
			// PatternInstanceElement; the other element-based queries behave the same way.
			return sources.GetVariablesSpec((PatternInstanceElement)obj);
		}
		#endregion

		#region ISourcesContainer<ParserInfo> Members

		public Jalnora.Architecture.Language.Parser.ParserInfo GetParserInfo(object obj, Guid partType)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetParserInfo((PatternInstanceElement)obj, partType);
		}

		public Jalnora.Architecture.Language.Parser.ParserInfo GetParserInfo(object obj, Jalnora.Architecture.Language.Parser.ParserType type)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetParserInfo((PatternInstanceElement)obj, type);
		}

		#endregion

		#region ISourcesContainer<Signature> Members

		public IEnumerable<Signature> GetSignatures(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			// A string[] identifier is resolved against this instance. Any other object is passed
			// on as an element, and one of the wrong type becomes null.
			string[] identifier = obj as string[];
			if (identifier != null)
				return sources.GetSignatures(this, identifier);

			PatternInstanceElement element = obj as PatternInstanceElement;
			return sources.GetSignatures(element);
		}

		#endregion

		#region ISourcesContainer<string> Members

		public string[] GetIdentifier(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetIdentifier((PatternInstanceElement)obj);
		}

		public bool IsValidIdentifier(string[] identifier)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return false;

			return sources.IsValidIdentifier(this, identifier);
		}

		public string GetSource(object obj, Guid partType)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetSource((PatternInstanceElement)obj, partType);
		}

		public System.Collections.IEnumerable GetDataEnum(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetDataEnum((PatternInstanceElement)obj);
		}

		public IEnumerable<string> GetDataInfo(object obj, object data)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			// The data argument must be a string or null, or the cast throws.
			return sources.GetDataInfo((PatternInstanceElement)obj, (string)data);
		}

		public bool HasSource(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return false;

			return sources.HasSource((PatternInstanceElement)obj);
		}

		#endregion

		#region Panel
		public IEnumerable<CaldaTro.Common.Controls.IGxControl> GetPanelControls(object obj)
		{
			var sources = Definition.PatternImplementation.GetInstanceSources();
			if (sources == null)
				return null;

			return sources.GetPanelControls((PatternInstanceElement)obj);
		}
		#endregion
		#endregion

	#region ICallableInfo
		/// <summary>
		/// Sets each of the values (property name, value) on the instance.
		/// </summary>
		public void SetPropertyValues(IEnumerable<KeyValuePair<string, object>> values)
		{
			// Values are applied in enumeration order, so a name given twice keeps its last value.
			foreach (KeyValuePair<string, object> value in values)
				SetPropertyValue(value.Key, value.Value);
		}

		public KBObject GetPatternInstance()
		{
			return this;
		}
	#endregion
		#region IMultiCallableObject
		private void Initialize()
		{
			// The lambda asks for the sources each time the helper invokes it and gives null when
			// the implementation has none.
			m_InterfaceHelper = new CaldaTro.Common.Helpers.ObjectInterfaceHelper(this, () =>
				Definition.PatternImplementation.GetInstanceSources() is var sources && sources != null ? sources.GetMultiSignatures(this) : null);
		}

		public string MemberName => m_InterfaceHelper.MemberName;

		public IEnumerable<IMultiCallableObject> GetMembers() => m_InterfaceHelper.GetMembers();

		public IEnumerable<Signature> GetSignatures() => m_InterfaceHelper.GetSignatures();

		public IEnumerable<EntityKey> GetSignatureDependencies() => m_InterfaceHelper.GetSignatureDependencies();
		#endregion
		#region Parser.IOneSourceObject implementation
		public Jalnora.Architecture.Language.Parser.ParserInfo GetParserInfo(Guid partGuid)
		{
			// Uses the implementation's single-source provider, not the instance sources used by
			// the other parser queries.
			var sources = Definition.PatternImplementation.GetInstanceOneSource();
			if (sources == null)
				return null;

			return sources.GetParserInfo(this, partGuid);
		}
		#endregion
		#region IMultiSourcesContainer Members
		public object GetPatternDefinition()
		{
			return Definition;
		}
		#endregion
		private CaldaTro.Common.Helpers.ObjectInterfaceHelper m_InterfaceHelper;

		#region Nested types

		/// <summary>
		/// Flags that may be combined bitwise; this class tests only SkipUpdate.
		/// </summary>
		public enum OpenOptions
		{
			Default = 0,
			SkipUpdate = 1,
			DoNotOpenObject = 2,
			// The instance's panels are not needed (106 reads its instances' list this way); the
			// instance is opened as with Default.
			NoLoadPanels = 4,
		}

		#endregion
	}

	/// <summary>
	/// Pattern base data for dependency analysis
	/// </summary>
	public class PatternBaseData
	{
		/// <summary>
		/// Copies the fields when it is built. ParentObject is resolved only for a PatternInstance
		/// and is null for other pattern objects or when no parent is linked.
		/// </summary>
		internal PatternBaseData(PatternBase patternObj)
		{
			if (patternObj == null)
				throw new ArgumentNullException("patternObj");

			Model = patternObj.Model;
			Key = patternObj.Key;
			Name = patternObj.Name;
			Object = patternObj;
			Module = patternObj.Module;
			if (patternObj is PatternInstance)
				ParentObject = ((PatternInstance)patternObj).KBObject;
		}

		public KBModel Model { get; private set; }

		public EntityKey Key { get; private set; }

		public string Name { get; private set; }

		public KBObject Object { get; private set; }

		public KBObject ParentObject { get; private set; }

		public Module Module { get; private set; }

		/// <summary>
		/// The only member that is not set by the constructor; code in this assembly assigns it
		/// afterwards.
		/// </summary>
		public SerializationFormat SerializationFormat { get; internal set; }
	}

	#endregion
}
