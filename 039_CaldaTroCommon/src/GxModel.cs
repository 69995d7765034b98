/*
 * Wraps a KBModel to expose its environments, data stores, typed object collections and output
 * paths, and works out which generators an object must be specified for. Every environment lookup
 * goes through one predicate-based GetEnvironment, which returns the first match from the model's
 * EnvironmentsPart or null. GetObjectEnviroments walks an object's callers breadth-first, keeping
 * for each visited object a generator list that only grows. It collects generators from main
 * objects, from objects whose connectivity setting is online or offline, and from the default
 * environment. The typed object collections are fetched once in the constructor and returned
 * unchanged by their properties.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.ModelParts;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Fact;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.BL.Framework.PartitioningStrategies;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common
{
    /// <summary>
    /// Property grids see the wrapped KBModel's properties alongside these ones, because
    /// GetPropertiesExtender hands the model back as the type descriptor.
    /// </summary>
    [TypeDescriptionProvider(typeof(ExtenderTypeDescriptionProvider<GxModel>))]
    [Guid("02AC5B5B-66BB-4fe0-B082-2C58E68FE891")]
    public class GxModel : IExtendsProperties
    {
        readonly KBModel m_Model;

        public GxModel(KBModel model)
        {
            m_Model = model;
            // The collection fields are filled here, once, so every collection property below
            // returns what GetObjects gave at construction time.
            InitializeLoaders(m_Model);
        }

        ///<summary>
        /// The KB Model
        /// </summary>
        [Browsable(false)]
        public KBModel Model
        {
            get { return m_Model; }
        }

        ///<summary>
        /// The KB Model name
        /// </summary>
        public string Name
        {
            get { return m_Model.Name; }
            set
            {
                m_Model.Name = value;
            }
        }


        [IgnoreModelIniGeneration]
        [Browsable(false)]
        public string WebTargetFullPath
        {
            // Recomputed on every call from TargetFullPath, so it follows any change to the
            // model's output path.
            get { return Path.Combine(TargetFullPath, "web"); }
        }

        [IgnoreModelIniGeneration]
        [Browsable(false)]
        public string MobileTargetFullPath
        {
            get { return Path.Combine(TargetFullPath, "mobile"); }
        }

        /// <summary>
        /// The Model target output full path
        /// </summary>
        public string TargetFullPath
        {
            get { return KBModelHelper.GetFullPath(m_Model); }
        }

        #region properties
        /// <summary>
        /// The Model Environments
        /// </summary>
        [Browsable(false)]
        [IgnoreModelIniGeneration]
        public IEnumerable<GxEnvironment> Environments
        {
            get { return Model.Parts.Get<EnvironmentsPart>().Environments; }
        }

        /// <summary>
        /// The Model Default Environment
        /// </summary>
        public GxEnvironment Environment
        {
            get
            {
                // The stored DefaultEnvironment reference is matched against each environment's
                // category id, not its generator. If nothing matches, the result is null.
                int env = m_Model.GetPropertyValue<GxEnvironmentReference>("DefaultEnvironment").Id;
                return GetEnvironment(delegate(GxEnvironment select) { return select.EnvironmentCategory.Id == env; });
            }
        }

        /// <summary>
        /// The Model Reorg Environment
        /// </summary>
        [IgnoreModelIniGeneration]
        public GxEnvironment ReorgEnvironment
        {
            get 
            {
                // Same matching as Environment, but on the ReorgEnvironment reference; also null
                // when no category id matches.
                int env = m_Model.GetPropertyValue<GxEnvironmentReference>("ReorgEnvironment").Id;
                return GetEnvironment(delegate(GxEnvironment select) { return select.EnvironmentCategory.Id == env; });
            }
        }
        #endregion

        /// <summary>
        /// Get the environment that corresponds to a gen id
        /// </summary>
        /// <param name="gen">gen id</param>
        /// <returns>The model environment</returns>
        public GxEnvironment GetEnvironment(int gen)
        {
            // Exact match on the generator id. For example, GetEnvironment(12) returns the first
            // environment whose Generator is 12.
            return GetEnvironment(delegate(GxEnvironment environment) { return environment.Generator == gen; });
        }

        /// <summary>
        /// Get the environment whose generator matches a condition
        /// </summary>
        /// <param name="selectGeneratorType">condition on the generator id</param>
        /// <returns>The model environment</returns>
        public GxEnvironment GetEnvironment(Func<int, bool> selectGeneratorType)
        {
            // Lets callers test only the generator id, for example any generator from a set,
            // without handling the GxEnvironment itself.
            return GetEnvironment(delegate(GxEnvironment environment) { return selectGeneratorType(environment.Generator); });
        }

        public GxEnvironment GetEnvironment(Func<GxEnvironment, bool> select)
        {
            // The first match in the EnvironmentsPart enumeration order wins. Null means no
            // environment matched.
            return Environments.FirstOrDefault(select);
        }

        public bool HasOneGeneratorOnly()
        {
            // -1 marks that no environment has been seen yet, so the first environment is never
            // compared.
            int previousGenerator = -1;
            foreach (GxEnvironment environment in Environments)
            {
                // Generators 15, 15, 12 return false on the third item, because 12 differs from
                // the previous 15. An empty list or a single environment returns true.
                if (previousGenerator != -1 && environment.Generator != previousGenerator)
                    return false;

                previousGenerator = environment.Generator;
            }
            return true;
        }

        /// <summary>
        /// Gets the default environment namespace.
        /// </summary>
        /// <returns>
        /// NameSpace
        /// </returns>
        public string GetEnvironmentNamespace()
        {
            // Uses the default environment, so it needs Environment to resolve to an environment
            // rather than null.
            return GetEnvironmentNamespace(this.Environment);
        }

        public string GetEnvironmentNamespace(GxEnvironment environment)
        {
            // Each generator family keeps its namespace under a different property key. For
            // example, RubyWeb reads APP_NAMESPACE, and any generator not listed gets an empty
            // string.
            switch ((GeneratorType)environment.Generator)
            {
                case GeneratorType.CSharpWeb:
                case GeneratorType.CSharpWin:
                    return environment.Properties.GetPropertyValue<string>("CSHARP_NAME_SPACE");
                case GeneratorType.JavaWeb:
                case GeneratorType.JavaWin:
                    return environment.Properties.GetPropertyValue<string>("PACKAGE");
                case GeneratorType.RubyWeb:
                    return environment.Properties.GetPropertyValue<string>("APP_NAMESPACE");
                default:
                    return string.Empty;
            }
        }

		/// <summary>
		/// Returns the generator ids that objKey must be specified for. When mainsList is not null,
		/// every main object reached during the walk is appended to it.
		/// </summary>
		public IEnumerable<int> GetObjectEnviroments(EntityKey objKey, IList<EntityKey> mainsList)
		{
            KBModel target = Model;
            // A reusable model has no generators of its own to resolve against, so all lookups use
            // the target model of its environment.
            if (Model.Type == ModelType.Reusable)
            {
                target = Model.Environment.TargetModel; 
            }
            GxModel model = target.GetAs<GxModel>();
            // Needs the target model's default environment to exist. Its generator is the fallback
            // result at several points below.
            int defaultEnvironmentGen = model.Environment.Generator;
            IEnumerable<int> defaultGenList = Enumerable.Repeat(defaultEnvironmentGen, 1);

			if (model.HasOneGeneratorOnly())
			{
                // With a single generator, the walk is skipped unless the caller wants the main
                // objects listed. Native and DotNetFramework defaults skip it even then, which
                // leaves mainsList untouched.
                if (mainsList == null || defaultEnvironmentGen == (int)GeneratorType.Native || defaultEnvironmentGen == (int)GeneratorType.DotNetFramework)
  				    return defaultGenList;
			}

			List<int> generatorList = new List<int>();
            EnvironmentsPart envPart = target.Parts.Get<EnvironmentsPart>();
            // One variable, passed by ref to every SD generator lookup in this call, so whatever
            // the helper stores in it carries over to later lookups.
            IList<int> sdOfflineGenerators = null;
            // These are the generators the object's own type can be generated by. Each list in
            // entities stays a subset of this one, which bounds how often a key can be queued
            // again.
            IList<int> allModelGenerators = SpecificationListHelper.GetModelGenerators(target).Where(gen => ModelDefinitionsHelper.CanGenerate(gen, objKey.Type)).ToList();
            // Maps each visited object to the generators it may be reached with; the start object
            // may use all of them.
            Dictionary<EntityKey, IList<int>> entities = new Dictionary<EntityKey, IList<int>>() { { objKey, allModelGenerators } };

            // toExplore mirrors the queue's contents, so a key waiting in the queue is not added
            // twice. Removing a key on dequeue lets it be queued again if its list later widens.
            HashSet<EntityKey> toExplore = new HashSet<EntityKey>() { objKey };
            Queue<EntityKey> entitiesToExplore = new Queue<EntityKey>(toExplore);
			while (entitiesToExplore.Any())
			{
                EntityKey key = entitiesToExplore.Dequeue();
                toExplore.Remove(key);
                // The generator list accumulated for this object so far. Anything collected
                // through it is limited to these ids.
                IList<int> maxCaller = entities[key];
				KBObject current = target.Objects.Get(key);
                // Keys that no longer resolve to an object are skipped and contribute nothing.
                if (current == null)
                    continue;

                // Runs for every explored key, including objKey itself, and writes into the shared
                // generatorList.
                SpecificationListHelper.AddGeneratorsForCaller(objKey, key, maxCaller, generatorList, defaultEnvironmentGen, target, null);
				// Main objects end the walk along this path: their callers are never queued.
				if (current.GetStoredPropertyValue<bool>("IsMain"))
				{
					if (KBObjectHelper.IsSDObject(key))
					{
						// For an SD main object, the missing-setting default is idOnline. Only SD
						// generators also present in maxCaller are kept.
						IEnumerable<int> sdGenList = GetMainSDGenerators(target, key, defaultGenList, ref sdOfflineGenerators);
						foreach (int genToAdd in sdGenList.Where(maxCaller.Contains))
						{
							SpecificationListHelper.AddGenerator(generatorList, genToAdd, objKey.Type);
						}
					}
					else
					{
                        EnvironmentCategoryReference environment = current.GetStoredPropertyValue<EnvironmentCategoryReference>("AppGenerator");
                        // A main object with no AppGenerator setting uses the default
                        // environment's generator. Otherwise the referenced environment's
                        // generator is added, but only if maxCaller allows it.
                        int environmentGen = environment == null ? defaultEnvironmentGen : envPart.GetEnvironment(environment.Identifier).Generator;
						if (maxCaller.Contains(environmentGen))
						{
							SpecificationListHelper.AddGenerator(generatorList, environmentGen, objKey.Type);
						}
					}
                    if (mainsList != null)
                    {
                        mainsList.Add(key);
                    }
				}
				else
				{
					if (KBObjectHelper.SupportConnectivityProperty(key))
					{
						// For non-main objects a missing setting reads as idInherit, which fails
						// the test below and falls through to walking the callers.
						string sdConnectivitySupport = GetSDConnectivity(target, key, false);
						if (sdConnectivitySupport == "idOffline" ||
                            sdConnectivitySupport == "idOnline")
						{
						    IEnumerable<int> sdGenList = SpecificationListHelper.GetSDGeneratorsForConnectivity(target, sdConnectivitySupport, defaultGenList, ref sdOfflineGenerators);
						    foreach (int genToAdd in sdGenList.Where(maxCaller.Contains))
						    {
						        SpecificationListHelper.AddGenerator(generatorList, genToAdd, objKey.Type);
						    }
						    // An explicit online or offline setting decides the generators here,
						    // so this object's callers are not explored.
						    continue;
						}
					}
                    bool addRule = false;
                    // References pointing at the current object as a used object; each reference's
                    // From is a caller.
                    foreach (EntityReference reference in current.GetReferencesTo(LinkType.UsedObject))
					{
                        EntityKey callerKey = reference.From;
                        // Callers that are neither specifiable nor in TypeSharesGenerator are
                        // ignored and do not count toward addRule.
                        if (KBObjectHelper.IsSpecifiable(callerKey.Type) || SpecificationListHelper.TypeSharesGenerator.Contains(callerKey.Type))
						{
                            // Callers of the same type, or of a type in TypeSharesGenerator,
                            // inherit maxCaller as it is. Other callers keep only the generators
                            // that can generate their own type. For example, maxCaller [A, B]
                            // where B cannot generate the caller's type gives [A].
                            IList<int> callerGenerators = SpecificationListHelper.TypeSharesGenerator.Contains(callerKey.Type) || callerKey.Type == key.Type ?
                                maxCaller : 
                                maxCaller.Where(gen => ModelDefinitionsHelper.CanGenerate(gen, callerKey.Type)).ToList();
                            if (callerGenerators.Any())
                            {
                                addRule = true;
                                IList<int> currentCallerGens;
                                // The caller is updated and queued only if it is new or gains at
                                // least one generator. Without this test, call cycles would be
                                // walked again without end.
                                if (!entities.TryGetValue(callerKey, out currentCallerGens) || callerGenerators.Any(gen => !currentCallerGens.Contains(gen)))
                                {
                                    if (currentCallerGens == null)
                                    { 
                                        // ToList copies, because callerGenerators may be maxCaller
                                        // itself and must not be shared between keys.
                                        entities.Add(callerKey, callerGenerators.ToList());
                                    }
                                    else
                                    {
                                        // The existing list is extended in place. Each key holds
                                        // its own copy, so no other key's list is widened.
                                        foreach (int gen in callerGenerators)
                                            if (!currentCallerGens.Contains(gen))
                                                currentCallerGens.Add(gen);
                                    }
                                    // Queues the caller only when it is not already waiting. A
                                    // caller already in the queue picks up the widened list when
                                    // it is dequeued.
                                    if (toExplore.Add(callerKey))
                                        entitiesToExplore.Enqueue(callerKey);
                                }
                            }
						}
					}
                    // A non-main object with no eligible caller that has generators falls back to
                    // the default environment's generator.
                    if (!addRule)
                    {
                        SpecificationListHelper.AddGenerator(generatorList, defaultEnvironmentGen, objKey.Type);
                    }
				}
			}

            // Guarantees a non-empty result, for example when the start object cannot be found.
            if (generatorList.Count == 0)
                generatorList.Add(defaultEnvironmentGen);

            // A Transaction that ends up with any SD generator also gets the default generator,
            // and returns before the checks below.
            if(objKey.Type == ObjClass.Transaction && SpecificationListHelper.AnySDGenerator(generatorList))
            {
                generatorList.Add(defaultEnvironmentGen);
                return generatorList;
            }
            if (objKey.Type == ObjClass.Procedure)
            {
                string value;
                // Read from this model's internal object properties, not from target. Only the
                // exact value "Yes" adds CsScript.
                if (Model.InternalObjectProperties.GetStoredObjectValue<string>(objKey, "IS_CS_SCRIPT", out value) && value == "Yes")
                {
                    generatorList.Add((int)GeneratorType.CsScript);
                }
            }
            if (objKey.Type == ObjClass.OfflineDatabase)
            {
                // Added with AddRange directly, not through AddGenerator.
                generatorList.AddRange(SpecificationListHelper.SmartDevicesEnabledGenerators(target));
            }
            return generatorList;
		}
        /// <summary>
        /// Gets the generator list for a main SD.
        /// </summary>
        /// <param name="target">The target for this generation.</param>
        /// <param name="sdKey">The sd key for.</param>
        /// <param name="defaultGenList">The generators from the generation type</param>
        /// <param name="sdOfflineGenerators">SD offline generators.</param>
        /// <returns>Generator list for this sd.</returns>
        private static IEnumerable<int> GetMainSDGenerators(KBModel target, EntityKey sdKey, IEnumerable<int> defaultGenList, 
            ref IList<int> sdOfflineGenerators)
        {
            // Main SD objects default to idOnline when they have no stored connectivity setting.
            string connectionSupport = GetSDConnectivity(target, sdKey, true);

            return SpecificationListHelper.GetSDGeneratorsForConnectivity(target, connectionSupport, defaultGenList, ref sdOfflineGenerators);
        }

        private static string GetSDConnectivity(KBModel target, EntityKey sdKey, bool isMain)
        {
            string connectionSupport;
            // The stored value is used whenever it exists; the isMain default only fills in when
            // nothing is stored.
            if(!target.InternalObjectProperties.GetStoredObjectValue<string>(sdKey, "idConnectivitySupport", out connectionSupport))
            {
                connectionSupport = isMain ? 
                    "idOnline" : 
                    "idInherit";
            }
            return connectionSupport;
        }

        #region UIExtender Methods

        /// <summary>
        /// Each collection property from here down returns the field that InitializeLoaders filled
        /// from the wrapped model's GetObjects.
        /// </summary>
        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Attribute> Attributes
        {
            get{ return m_Attributes; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.DataProvider> DataProviders
        {
            get{ return m_DataProviders; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.DataSelector> DataSelectors
        {
            get{ return m_DataSelectors; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.DataView> DataViews
        {
            get{ return m_DataViews; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.DataViewIndex> DataViewIndexes
        {
            get{ return m_DataViewIndexes; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Domain> Domains
        {
            get{ return m_Domains; }
        }
        
        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.ExternalObject> ExternalObjects
        {
            get{ return m_ExternalObjects; }
        }
        
        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Group> Groups
        {
            get{ return m_Groups; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Index> Indexes
        {
            get{ return m_Indexes; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Language> Languages
        {
            get{ return m_Languages; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Procedure> Procedures
        {
            get{ return m_Procedures; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Report> Reports
        {
            get{ return m_Reports; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.SDT> SDTs
        {
            get{ return m_SDTs; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Table> Tables
        {
            get{ return m_Tables; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Theme> Themes
        {
            get{ return m_Themes; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Transaction> Transactions
        {
            get{ return m_Transactions; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Menu> Menus
        {
            get{ return m_Menus; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Menubar> Menubars
        {
            get{ return m_Menubars; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.OfflineDatabase> OfflineDatabases
        {
            get{ return m_OfflineDatabases; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.TransactionStyle> TransactionStyles
        {
            get{ return m_TransactionStyles; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.WebPanel> WebPanels
        {
            get{ return m_WebPanels; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.WorkPanel> WorkPanels
        {
            get { return m_WorkPanels; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.Image> Images
        {
            get{ return m_Images; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.GeneratorCategory> GeneratorCategorys
        {
            get { return m_GeneratorCategorys; }
        }

        [IgnoreModelIniGeneration]
        public Jalnora.Architecture.Common.Objects.IKBModelObjects<CaldaTro.Common.Objects.DataStoreCategory> DataStoreCategorys
        {
            get { return m_DataStoreCategorys; }
        }
        #endregion        

        /// <summary>
        /// Returns the first data store whose category is flagged as default, or null when none is.
        /// </summary>
        public CaldaTro.Common.Entities.GxDataStore DataStore
        {
            get 
            {
                foreach(GxDataStore ds in DataStores)
                {
                    if(ds.DataStoreCategory.IsDefault)
                        return ds;
                }

                return null;
            }
        }

        [IgnoreModelIniGeneration]
        [Browsable(false)]
        public IEnumerable<GxDataStore> DataStores
        {
            // Read from the model's DataStoresPart on every access, never cached.
            get { return Model.Parts.Get<DataStoresPart>().DataStores; }
        }


        #region IExtendsProperties Members

        public ICustomTypeDescriptor GetPropertiesExtender()
        {
            // The extender is the wrapped model itself.
            return Model;
        }

        #endregion
        /// <summary>
        /// Sets every typed collection field in one pass. Until the constructor calls it, each
        /// field is null.
        /// </summary>
        void InitializeLoaders(KBModel model)
        {
            m_Attributes = model.GetObjects<CaldaTro.Common.Objects.Attribute>();
            m_DataProviders = model.GetObjects<CaldaTro.Common.Objects.DataProvider>();
            m_DataSelectors = model.GetObjects<CaldaTro.Common.Objects.DataSelector>();
            m_DataViews = model.GetObjects<CaldaTro.Common.Objects.DataView>();
            m_DataViewIndexes = model.GetObjects<CaldaTro.Common.Objects.DataViewIndex>();
            m_Domains = model.GetObjects<CaldaTro.Common.Objects.Domain>();
            m_ExternalObjects = model.GetObjects<CaldaTro.Common.Objects.ExternalObject>();
            m_Groups = model.GetObjects<CaldaTro.Common.Objects.Group>();
            m_Indexes = model.GetObjects<CaldaTro.Common.Objects.Index>();
            m_Languages = model.GetObjects<CaldaTro.Common.Objects.Language>();
            m_Procedures = model.GetObjects<CaldaTro.Common.Objects.Procedure>();
            m_Reports = model.GetObjects<CaldaTro.Common.Objects.Report>();
            m_SDTs = model.GetObjects<CaldaTro.Common.Objects.SDT>();
            m_Tables = model.GetObjects<CaldaTro.Common.Objects.Table>();
            m_Themes = model.GetObjects<CaldaTro.Common.Objects.Theme>();
            m_Transactions = model.GetObjects<CaldaTro.Common.Objects.Transaction>();
            m_Menus = model.GetObjects<CaldaTro.Common.Objects.Menu>();
            m_Menubars = model.GetObjects<CaldaTro.Common.Objects.Menubar>();
            m_OfflineDatabases = model.GetObjects<CaldaTro.Common.Objects.OfflineDatabase>();
            m_TransactionStyles = model.GetObjects<CaldaTro.Common.Objects.TransactionStyle>();
            m_WebPanels = model.GetObjects<CaldaTro.Common.Objects.WebPanel>();
            m_WorkPanels = model.GetObjects<CaldaTro.Common.Objects.WorkPanel>();
            m_Images = model.GetObjects<CaldaTro.Common.Objects.Image>();
            m_GeneratorCategorys = model.GetObjects<CaldaTro.Common.Objects.GeneratorCategory>();
            m_DataStoreCategorys = model.GetObjects<CaldaTro.Common.Objects.DataStoreCategory>();
        }
        /// <summary>
        /// Filled only by InitializeLoaders; each field starts as null and is handed out as-is by
        /// its property.
        /// </summary>
        IKBModelObjects<CaldaTro.Common.Objects.Attribute> m_Attributes= null;
        IKBModelObjects<CaldaTro.Common.Objects.DataProvider> m_DataProviders= null;
        IKBModelObjects<CaldaTro.Common.Objects.DataSelector> m_DataSelectors= null;
        IKBModelObjects<CaldaTro.Common.Objects.DataView> m_DataViews= null;
        IKBModelObjects<CaldaTro.Common.Objects.DataViewIndex> m_DataViewIndexes= null;
        IKBModelObjects<CaldaTro.Common.Objects.Domain> m_Domains= null;
        IKBModelObjects<CaldaTro.Common.Objects.ExternalObject> m_ExternalObjects= null;
        IKBModelObjects<CaldaTro.Common.Objects.Group> m_Groups= null;
        IKBModelObjects<CaldaTro.Common.Objects.Index> m_Indexes= null;
        IKBModelObjects<CaldaTro.Common.Objects.Language> m_Languages= null;
        IKBModelObjects<CaldaTro.Common.Objects.Procedure> m_Procedures= null;
        IKBModelObjects<CaldaTro.Common.Objects.Report> m_Reports= null;
        IKBModelObjects<CaldaTro.Common.Objects.SDT> m_SDTs= null;
        IKBModelObjects<CaldaTro.Common.Objects.Table> m_Tables= null;
        IKBModelObjects<CaldaTro.Common.Objects.Theme> m_Themes= null;
        IKBModelObjects<CaldaTro.Common.Objects.Transaction> m_Transactions= null;
        IKBModelObjects<CaldaTro.Common.Objects.Menu> m_Menus= null;
        IKBModelObjects<CaldaTro.Common.Objects.Menubar> m_Menubars= null;
        IKBModelObjects<CaldaTro.Common.Objects.OfflineDatabase> m_OfflineDatabases= null;
        IKBModelObjects<CaldaTro.Common.Objects.TransactionStyle> m_TransactionStyles= null;
        IKBModelObjects<CaldaTro.Common.Objects.WebPanel> m_WebPanels= null;
        IKBModelObjects<CaldaTro.Common.Objects.WorkPanel> m_WorkPanels= null;
        IKBModelObjects<CaldaTro.Common.Objects.Image> m_Images= null;
        IKBModelObjects<CaldaTro.Common.Objects.GeneratorCategory> m_GeneratorCategorys= null;
        IKBModelObjects<CaldaTro.Common.Objects.DataStoreCategory> m_DataStoreCategorys= null;
    }
}
