/*
 * Registers a reporting package that declares a category, the query object type, its four parts,
 * and design-model properties for the QueryViewer control, and then reacts to knowledge-base
 * events. After a reorganize, and on a rebuild-all, it deletes each query's stored SQL sentence
 * and flags it for recalculation. Before a build it imports per-language localization files
 * shipped with the QueryViewer control and writes pivot translation XML files under the target
 * model's web folder, using a date stored on each language to decide what is stale. It records
 * object names between BeforeSave and AfterSave so that renaming a query or data provider updates
 * the QueryViewer controls in web panels that reference it. The static flags BuildHandlerEnabled
 * and isRebuildAll are set by OnBeforeBuild and read and cleared by the next OnBeforeCompile, so
 * that pairing of calls is required.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

using PackageInterface = Jalnora.Architecture.Common.Packages.IGxPackage;


using Jalnora.Architecture.Common.Objects;
using System.Drawing;
using Jalnora.Architecture.Common.Descriptors;
using GxResources = Jalnora.GXplorer.BL.Resources;
using System.Xml;
using EventSubscription = Microsoft.Practices.CompositeUI.EventBroker.EventSubscriptionAttribute;

using Jalnora.Common.Helpers.Actions;

using Jalnora.GXplorer.Common;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.SqlGeneration;
using Jalnora.GXplorer.BL.Comparer;

using Jalnora.Common.Extensions;
using Jalnora.Common.Properties;
using System.Security;
using Jalnora.Architecture.Common.Services;

using Jalnora.GXplorer.Common.Objects;
using System.Collections;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework.Multiuser;
using System.IO;

using Jalnora.GXplorer.BL.Exceptions;
using Jalnora.Common.Exceptions;
using Jalnora.GXplorer.BL.Resources;
using System.Drawing.Imaging;
using Jalnora.GXplorer.BL.Services.FilterServices;
using Jalnora.GXplorer.Common.Enums;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Object;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.GXplorer.Common.Handlers;
using System.ComponentModel;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.SqlGeneration.SqlExceptions;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework;

//Namespace for reporting extension
#pragma warning disable 436
namespace Jalnora.GXplorer.BL
{
	/// <summary>
	/// The static guid field below reads this attribute, so changing the value changes the package
	/// identity.
	/// </summary>
	[Guid("6818d053-bcb6-46c3-beb9-41a2bd901d88")]
	public class GXplorerPackage : Jalnora.Architecture.Common.Packages.AbstractPackage,
	Jalnora.Architecture.BL.Framework.Packages.IGxPackageBL
	{
        /// <summary>
        /// Key of a design-model property holding the QueryViewer control version last imported
        /// into the knowledge base; it is compared with the control definition's version to decide
        /// whether to import again.
        /// </summary>
        internal const string QueryViewerVersionProperty = "QueryViewerVersion";
        internal const string PreferredRendererForQueryViewerChartsProperty = "PreferredRendererForQueryViewerCharts";
        internal const string PreferredRendererForQueryViewerPivotsAndTablesProperty = "PreferredRendererForQueryViewerPivotsAndTables";
        internal const string QueryViewerLastGenerationgDateProperty = "QueryViewerLastGenerationDate";
        /// <summary>
        /// Output type id under which each Language stores the UTC date of its last localization
        /// import; it is registered in PostInitialize and read by NeedImportLanguage and
        /// NeedGenerateLanguageTranslationFile.
        /// </summary>
        internal static readonly int QueryViewerVersionIndependentDateOutputType = 4623;



		/// <summary>
		/// Taken from the Guid attribute on this class.
		/// </summary>
		public static Guid guid = typeof(Jalnora.GXplorer.BL.GXplorerPackage).GUID;

        /// <summary>
        /// Static, so every instance shares it: OnBeforeBuild sets it and the first OnBeforeCompile
        /// that follows consumes and clears it.
        /// </summary>
        static bool BuildHandlerEnabled = false;
        static bool isRebuildAll = false;
        /// <summary>
        /// True between BeforeBatchOperation and AfterBatchOperation; while it is set, both save
        /// handlers return without tracking names.
        /// </summary>
        bool m_inBatchOperation = false;

        /// <summary>
        /// Maps an object key to the name it had before a save; filled in OnBeforeSaveKBObject,
        /// read and removed in OnAfterSaveKBObject, and replaced by an empty map when a knowledge
        /// base opens.
        /// </summary>
        Dictionary<EntityKey, string> m_oldNames = new Dictionary<EntityKey, string>();

		public override string Name
		{
			get
			{
				return "Jalnora.GXplorer.BL";
			}
		}

		public override bool IsPublic()
		{
			return true;
		}

		/// <summary>
		/// The base provider setup runs first, and only then are the categories, types, parts and
		/// model properties registered.
		/// </summary>
		public override void Initialize(Jalnora.Architecture.Common.Services.IGxServiceProvider provider)
		{
			base.Initialize(provider);

			LoadGxplorerPackage();

            AddQueryViewerModelProperties();
		}

        /// <summary>
        /// Dispatches on the exact runtime type, so a subclass of either part type does not match.
        /// Import errors are added to the output as error messages instead of being thrown, so the
        /// rest of the import can go on. Other part types are left untouched.
        /// </summary>
        public override void ReadPart(KBObjectPart part, System.Xml.XPath.XPathNavigator partNavigator, ImportOptions options, IReferenceResolver resolver, Jalnora.Common.Diagnostics.OutputMessages output)
        {
            //QueryPart
            if (part.GetType() == typeof(QueryStructurePart))
            {
                try
                {
                    (part as QueryStructurePart).KmwImport(partNavigator, resolver);
                    // Only reached when the structure import did not throw, so a failed import
                    // leaves the pending flag unchanged and the SQL sentence is not marked for
                    // recalculation.
                    QueryObject query = part.KBObject as QueryObject;
                    query.QueryCacheInfoPart.CalculateSQLSentencePending = true;
                }
                catch (Exception ex)
                {
                    output.Add(new Jalnora.Common.Diagnostics.OutputError(ex.Message, Jalnora.Common.Diagnostics.MessageLevel.Error));
                }
            }

            //QueryPreView
            else
            {
                try
                {
                    // Any part that is neither a structure nor a preview part falls through here
                    // and nothing is done.
                    if (part.GetType() == typeof(QueryPreViewPart))
                        (part as QueryPreViewPart).KmwImport(partNavigator, resolver);
                }
                catch (Exception ex)
                {
                    output.Add(new Jalnora.Common.Diagnostics.OutputError(ex.Message, Jalnora.Common.Diagnostics.MessageLevel.Error));
                }
            }
        }

		public override void PostInitialize()
		{
			// The comparer and merge services are another package's (082): they are there once every
			// package is initialized, whatever the order the packages were found in.
			QueryDiffHelper differ = new QueryDiffHelper();

			Jalnora.Architecture.BL.Framework.Services.BLServices.Comparer.RegisterObjectHelper<Jalnora.GXplorer.Common.Objects.QueryObject>(differ);
			Jalnora.Architecture.BL.Framework.Services.BLServices.Comparer.RegisterPartHelper<Jalnora.GXplorer.Common.Parts.QueryStructurePart>(differ);
			Jalnora.Architecture.BL.Framework.Services.BLServices.Merge.RegisterPartHelper<Jalnora.GXplorer.Common.Parts.QueryStructurePart>(differ);

            //Enable  GxObjectReference to Query Objects
            KBObjectReferenceConverter.AddConverter(new QueryObjectConverter());

            //Add Document OutPut Types
            //Modification date is independent of Model version
            RegisterOutputType(QueryViewerVersionIndependentDateOutputType, true, true);

			// The SQL sentence and cache info output types are registered with the last argument
			// false, unlike the language date type above.
			RegisterOutputType(QueryObject.Sentence_OutputTypeId, true, false);

			RegisterOutputType(QueryObject.CacheInfo_OutputTypeId, true, false);
		}



		private void LoadGxplorerPackage()
		{
            //Categories must be added before parts and objects
			LoadCategories();
			LoadObjectTypes();
			LoadPartTypes();
		}

        private void LoadCategories()
        {
            //Add the base category
            KBObjectCategoryDescriptor businessInteligenceCategory = new KBObjectCategoryDescriptor(new Guid("b0ccce75-6300-4b5d-8afd-38b40de2e832"), "Reporting", GxResources.Images.BusinessInteligence);
            base.AddCategory(businessInteligenceCategory.Id, businessInteligenceCategory.Name, businessInteligenceCategory.Icon);
        }

        private void LoadObjectTypes()
        {
            base.AddObjectType<QueryObject>();
        }

		private void LoadPartTypes()
		{
			// Each of the four query parts is registered here; ReadPart acts only on the structure
			// and preview parts.
			base.AddPart<QueryStructurePart>();
			base.AddPart<QuerySQLSentencePart>();
			base.AddPart<QueryPreViewPart>();
			base.AddPart<QueryCacheInfoPart>();
		}

        // Part of event notification mechanism.
        // This is the event handler .
        [EventSubscription("event://Genexus/AfterReorganize")]
        public void AfterReorganize(object sender, Jalnora.Architecture.Common.Events.KBModelEventArgs args)
        {
            // A reorganize without a knowledge base is ignored.
            if (args.KB == null)
                return;

            // Every query in the design model is reset, not only the queries touched by the
            // reorganize.
            IKBModelObjects<QueryObject> queries = args.KBModel.GetDesignModel().GetObjects<QueryObject>();

            foreach (QueryObject query in queries)
            {
                // Virtual parts are loaded before being changed and saved afterwards; the SQL
                // sentence is deleted and the recalculation flag set, so the next generation
                // computes the sentence again.
                query.LoadVirtualParts();
                query.QuerySQLSentencePart.DeleteSQLSentence();
                query.QueryCacheInfoPart.SetCalculateSQLSentence(true);
                query.SaveVirtualParts();
            }
        }

        [EventSubscription("event://Genexus/BeforeBuild")]
        public void OnBeforeBuild(object sender, CaldaTro.Common.BuildEventArgs args)
        {
            CaldaTro.Common.Commands.BuildOptions buildOptions = args.Options;
            // Counts as a rebuild-all only when the Rebuild option is set and no particular
            // objects were chosen; for example Rebuild with two selected objects gives false.
            isRebuildAll = ((buildOptions & CaldaTro.Common.Commands.BuildOptions.RebuildOption) != 0) && (args.BuildObjects.IsEmpty()); //Build All

            // A rebuild-all also needs the option that creates generated objects for the last
            // version; for example Rebuild with an empty object list but without that option is
            // turned back to false.
            if (isRebuildAll && 
                ((buildOptions & CaldaTro.Common.Commands.BuildOptions.CreateGeneratedObjectsCorrespondingToLastVersion) == 0)) //Rebuild current version
                isRebuildAll = false;

            // Arms OnBeforeCompile for a single run.
            BuildHandlerEnabled = true;
        }


        [EventSubscription("event://Genexus/BeforeCompileObject")]
        public void OnBeforeCompile(object sender, Jalnora.Architecture.Common.Events.KBObjectCancelEventArgs args)
        {
            if (args.Model == null)
                return;

            // Only the first compile event after BeforeBuild does this work; the flag is cleared
            // at the end, so later compiles in the same build skip it.
            if (BuildHandlerEnabled)
            {
                if (isRebuildAll) //When Rebuild all is pressed
                {
                    // Same reset as AfterReorganize, over every query in the design model of the
                    // compiled model.
                    IKBModelObjects<QueryObject> queries = args.Model.GetDesignModel().GetObjects<QueryObject>();

                    foreach (QueryObject query in queries)
                    {
                        query.LoadVirtualParts();
                        query.QueryCacheInfoPart.SetCalculateSQLSentence(true);
                        query.QuerySQLSentencePart.DeleteSQLSentence();
                        query.SaveVirtualParts();
                    }
                }

                // The build handler runs on each armed build, whether or not it is a rebuild-all.
                BuildEventHandler handler = new BuildEventHandler(args.Model);
                handler.Handle();

                BuildHandlerEnabled = false;
            }

            
        } 

        [EventSubscription("event://Genexus/AfterCompile")]
        public void OnAfterCompileAll(object sender, Jalnora.Architecture.Common.Events.KBObjectCollectionEventArgs args)
        {
            if (args.Model == null)
                return;

            // Runs after every compile, independent of BuildHandlerEnabled.
            BuildEventHandler handler = new BuildEventHandler(args.Model);
            handler.UpdateWebConfigHttpHandlerFactory();
        }

        [EventSubscription("event://KnowledgeBase/AfterCreateKBVersion")]
        private void SetBusinessInteligenceModelPropertiesValuesAfterCreateKBVersion(object sender, KBVersionEventArgs args)
        {
            // Only branch versions are switched to JavaScript; other new versions keep the values
            // already in the model.
            if (args.KBVersion.IsBranch)
            {
                //The default preferred renderer is Javascript in Branches
                args.ModelVersion.SetPropertyValue(PreferredRendererForQueryViewerChartsProperty, PreferredRendererForQueryViewer.JavaScript);
                args.ModelVersion.SetPropertyValue(PreferredRendererForQueryViewerPivotsAndTablesProperty, PreferredRendererForQueryViewer.JavaScript);

                // Without this save the two renderer values set above would not be stored.
                args.ModelVersion.Save();
            }
        }

        [EventSubscription("event://KnowledgeBase/AfterCreateKB")]
        private void SetBusinessInteligenceModelPropertiesValuesAfterCreateKB(object sender, KBEventArgs args)
        {
            //The default preferred renderer is JavaScript in new knowledge bases
            args.KB.DesignModel.SetPropertyValue(PreferredRendererForQueryViewerChartsProperty, PreferredRendererForQueryViewer.JavaScript);
            // Both renderer properties are changed before one save.
            args.KB.DesignModel.SetPropertyValue(PreferredRendererForQueryViewerPivotsAndTablesProperty, PreferredRendererForQueryViewer.JavaScript);
            args.KB.DesignModel.Save();
        }

        /// <summary>
        /// Second subscriber to the same BeforeBuild event as OnBeforeBuild; it handles only the
        /// localization files.
        /// </summary>
        [EventSubscription("event://Genexus/BeforeBuild")]
        public void BeforeBuildKB(object sender, CaldaTro.Common.BuildEventArgs args)
        {
            //Only process the QueryViewer localization files when required
            if (!NeedToExecuteLanguageProcess(args.TargetModel.GetDesignModel()))
            {
                return;
            }

            CommonServices.Output.StartSection(Messages.ProcessLanguageStart);

            // Translation files are generated only when every language import succeeded, and the
            // output section is closed with the combined result.
            bool succedded = ImportAllLanguages(args.TargetModel.GetDesignModel());

            if (succedded)
            {
                succedded = GenerateAllLanguagesFiles(args.TargetModel.GetDesignModel());
            }

            CommonServices.Output.EndSection(Messages.ProcessLanguageStart, succedded);
        }

        [EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
        public void AfterSetActiveVersion(object sender, KBVersionEventArgs args)
        {
            //Don't validate any thing if it is an external KB
            if (args.KB.Properties.GetPropertyValue<bool>("HostedKB") == true)
                return;

            //Only check the QueryViewer if it is a writable version
            if (!args.ModelVersion.Environment.IsReadOnly)
                ImportNewQueryVersion(args.KB);
        }

        [EventSubscription("event://KnowledgeBase/BeforeSaveKBObject")]
        public void OnBeforeSaveKBObject(object sender, Jalnora.Architecture.Common.Events.KBObjectEventArgs args)
        {
            // Keys with id 0 are skipped, as are saves during batch operations or imports.
            if (args.Key.Id == 0 || m_inBatchOperation || IsImporting(args.KB))
                return;

            // Read from the previous value of the Name property; only a non-null name is recorded.
            string oldName = GetKBObjectOldName(args.KBObject);

            if (oldName != null)
            {
                m_oldNames[args.KBObject.Key] = oldName;
            }

        }

        [EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
        public void OnAfterSaveKBObject(object sender, Jalnora.Architecture.Common.Events.KBObjectSaveEventArgs args)
        {
            // Only a plain Save is handled; other save types and saves during batches or imports
            // return at once.
            if (args.SaveType != Jalnora.Architecture.Common.Objects.KBObject.SaveType.Save || m_inBatchOperation || IsImporting(args.KB))
                return;

            if (m_oldNames.ContainsKey(args.Key))
            {
                // Compared case-sensitively. The entry is removed only when the name changed;
                // otherwise it stays until the next BeforeSave overwrites it or a knowledge base
                // opens.
                if (m_oldNames[args.Key] != args.KBObject.Name)
                {
                    // Only queries and data providers can be named by a QueryViewer control, so
                    // only their renames are propagated.
                    if (args.KBObject is QueryObject || args.KBObject is CaldaTro.Common.Objects.DataProvider)
                    {
                        // Reloads the saved object by key from its model before its references are
                        // walked.
                        KBObject kbo = KBObject.Get(args.KBObject.Model, args.KBObject.Key);
                        // Must run before the Remove below, because it reads the old name from
                        // m_oldNames.
                        ChangeObjectNameInRelatedQueryViewers(kbo);
                    }

                    m_oldNames.Remove(args.Key);
                }
            }
        }

        [EventSubscription("event://KnowledgeBase/KBOpened")]
        public override void OnAfterOpenKB(object sender, KBEventArgs e)
        {
            base.OnAfterOpenKB(sender, e);
            // Names recorded for a previously opened knowledge base are discarded.
            m_oldNames = new Dictionary<EntityKey, string>();
        }

        [EventSubscription("event://KnowledgeBase/BeforeBatchOperation")]
        public void OnBeforeBatchOperation(object sender, BatchOperationEventArgs args)
        {
            m_inBatchOperation = true;
        }

        [EventSubscription("event://KnowledgeBase/AfterBatchOperation")]
        public void OnAfterBatchOperation(object sender, BatchOperationEventArgs args)
        {
            m_inBatchOperation = false;
        }


        private void ImportNewQueryVersion(KnowledgeBase KB)
        {
            // When the QueryViewer control is not installed, a MissingControlDefinition comes back
            // and nothing is imported.
            IUserControlsManagerService ucManager = CalroRaServices.UserControlsManager;
            ControlDefinition def = ucManager.GetDefinition("QueryViewer");

            if (def is MissingControlDefinition)
                return;

            string version = def.Version;

            string modelVersion = KB.DesignModel.GetPropertyValueString(QueryViewerVersionProperty);

            //Import QueryViewer.xpz only if the version is different
            if (modelVersion != version)
            {
                //Import the QueryViewer.xpz into KB only if it is required (If the kb contains no QueryViewer, then it is no necessary)
                if (GenericHelper.ExistAnyQueryViewerRelatedObject(KB.DesignModel))
                {
                    string qvFile = Path.Combine(def.GetDefinitionDirectory(), def.GxResources);
                    
                    // The control's resource file is imported without a backup, then every
                    // language is imported; the new version is stored only after both, and their
                    // results are not checked.
                    BLServices.KnowledgeManager.ImportFile(qvFile, KB.DesignModel, ImportOptions.NoBackup);
                    ImportAllLanguages(KB.DesignModel);

                    KB.DesignModel.SetPropertyValue(QueryViewerVersionProperty, version);
                    KB.DesignModel.Save();
                }
            }
        }

        private string GetKBObjectOldName(KBObject kbObject)
        {
            // Null when the Name property has no previous value as a string.
            return kbObject.GetPropertyDescriptor("Name").PreviousValue as string;
        }

        /// <summary>
        /// True when the version stored in the model equals the installed control definition's
        /// version.
        /// </summary>
        private bool IsUpToDateQueryViewer(KBModel designModel)
        {
            IUserControlsManagerService ucManager = CalroRaServices.UserControlsManager;
            ControlDefinition def = ucManager.GetDefinition("QueryViewer");

            string version = def.Version;

            string modelVersion = designModel.GetPropertyValueString(QueryViewerVersionProperty);

            return modelVersion == version;
        }

        /// <summary>
        /// True as soon as one language needs an import or a translation file; the loop stops at
        /// the first such language.
        /// </summary>
        private bool NeedToExecuteLanguageProcess(Jalnora.Architecture.Common.Objects.KBModel designModel)
        {

            bool needToExecute = false;


            //Only import Localization file in the KB with QueryViewer objects
            if (GenericHelper.ExistAnyQueryViewerRelatedObject(designModel))
            {
                IEnumerable<Language> languages = Language.GetAll(designModel);

                foreach (Language lng in languages)
                {
                    if (NeedImportLanguage(lng, designModel)
                        ||
                        NeedGenerateLanguageTranslationFile(lng, designModel))
                    {
                        needToExecute = true;
                        break;
                    }
                }
            }

            return needToExecute;
        }

        /// <summary>
        /// Returns true when the control version is outdated, or when the localization file was
        /// written after the import date stored on the language. For example, a stored date of
        /// 10:00 UTC and a file written at 11:00 UTC gives true.
        /// </summary>
        private bool NeedImportLanguage(Language lng, KBModel designModel)
        {
            //Avoid to import localization files in knowledge bases without any querieviewer object
            if (!GenericHelper.ExistAnyQueryViewerRelatedObject(designModel))
            {
                return false;
            }

            //If QueryViewer is not up-to-date, the process must be executed
            if (!IsUpToDateQueryViewer(designModel))
                return true;

            //If the xpz file doesn't exist, the language is up-to-date
            System.DateTime xpzDate;
            // With no stored date the language counts as never imported, so any existing file is
            // newer.
            if (lng.LoadVersionIndependentDate(QueryViewerVersionIndependentDateOutputType, 1, out xpzDate) == false)
            {
                xpzDate = DateTime.MinValue;
            }

            string xpzFullPath = GetLanguageXpzFilePath(lng);

            System.DateTime date = File.Exists(xpzFullPath) ? File.GetLastWriteTimeUtc(xpzFullPath) : DateTime.MinValue.ToUniversalTime();

            return xpzDate < date;
        }

        /// <summary>
        /// True when the pivot XML file is missing, when the language has no stored import date, or
        /// when the file is older than the language's timestamp; for example, a file written at
        /// 09:00 and a timestamp of 09:30 gives true.
        /// </summary>
        private bool NeedGenerateLanguageTranslationFile(Language lng, KBModel designModel)
        {
            //Avoid to process localization files in knowledge bases without any querieviewer object
            if (!GenericHelper.ExistAnyQueryViewerRelatedObject(designModel))
            {
                return false;
            }

            bool needToExecute = false;

            // The same directory and file name are also built in GenerateLanguageFile and
            // GetLanguagePivotXmlFilePath; all three must stay in step or the check and the
            // written file will disagree.
            string directoryFullPath = Path.Combine(KBModelHelper.GetFullPath(designModel.Environment.TargetModel), "web\\QueryViewer\\xpertPivot\\lang");
            string fileName = GetLanguageCodeForXml(lng);
            string xmlFullPath = Path.Combine(directoryFullPath, string.Format("{0}.xml", fileName));

            string languagePivotFile = GetLanguagePivotXmlFilePath(lng, designModel);

            if (!File.Exists(xmlFullPath))
            {
                needToExecute = true;
            }
            else
            {
                System.DateTime lastLanguageModificationDate;

                if (lng.LoadVersionIndependentDate(QueryViewerVersionIndependentDateOutputType, 1, out lastLanguageModificationDate) == false)
                {
                    needToExecute = true;
                }
                else
                {
                    DateTime pivotLanguageDate = File.GetLastWriteTimeUtc(xmlFullPath);

                    needToExecute = pivotLanguageDate < lng.Timestamp;
                }
            }

            return needToExecute;
        }

        private bool ImportAllLanguages(KBModel designModel)
        {
            bool succedded = true;

            IEnumerable<Language> languages = Language.GetAll(designModel);

            foreach (Language lng in languages)
            {
                // The && short-circuits: after the first failure the remaining languages are not
                // imported. For example, with three languages and a failure on the second, the
                // third is skipped and false is returned.
                succedded = succedded && ImportLanguage(lng, designModel);
            }

            return succedded;
        }

        private bool GenerateAllLanguagesFiles(KBModel designModel)
        {
            bool succedded = true;

            IEnumerable<Language> languages = Language.GetAll(designModel);

            foreach (Language lng in languages)
            {
                // Same short-circuit as ImportAllLanguages: generation stops at the first language
                // whose file cannot be written.
                succedded = succedded && GenerateLanguageFile(lng, designModel);
            }

            return succedded;
        }

        /// <summary>
        /// Returns false only when the import itself reports failure; a language that needs no
        /// import, or whose file is missing, counts as success.
        /// </summary>
        private bool ImportLanguage(Language lng, KBModel designModel)
        {
            bool succedded = true;

            if (NeedImportLanguage(lng, designModel))
            {
                string xpzFullPath = GetLanguageXpzFilePath(lng);

                if (File.Exists(xpzFullPath))
                {
                    //ImportFile Options
                    ImportOptions opt = new ImportOptions();
                    opt.AutomaticBackup = false;
                    opt.LanguageTranslations = ImportOptions.LanguageTranslationOptions.OverwriteAll;
                    opt.ImportType = ImportType.AllObjects;

                    if (BLServices.KnowledgeManager.ImportFile(xpzFullPath, designModel, opt))
                    {
                        // The stored date is one second ahead of now, in UTC, so a file whose
                        // write time falls within that second is not seen as newer by
                        // NeedImportLanguage.
                        DateTime nowDate = DateTime.Now.AddSeconds(1);
                        lng.SaveVersionIndependentDate(QueryViewerVersionIndependentDateOutputType, 1, nowDate.ToUniversalTime());
                    }
                    else
                    {
                        succedded = false;
                    }
                }
            }

            return succedded;
        }

        private bool GenerateLanguageFile(Language lng, KBModel designModel)
        {
            bool succedded = true;

            if (NeedGenerateLanguageTranslationFile(lng, designModel))
            {
                // The translation structure is built from the language and written out as the
                // pivot's language XML.
                GxplLanguageStruct xpertPivotLanguage = new GxplLanguageStruct(lng);

                string directoryFullPath = Path.Combine(KBModelHelper.GetFullPath(designModel.Environment.TargetModel), "web\\QueryViewer\\xpertPivot\\lang");
                string fileName = GetLanguageCodeForXml(lng);
                string xmlFullPath = Path.Combine(directoryFullPath, string.Format("{0}.xml", fileName));

                // The lang folder under the target model's web directory is created on first use.
                if (!Directory.Exists(directoryFullPath))
                {
                    Directory.CreateDirectory(directoryFullPath);
                }

                // A write error is logged, reported to the output and turns the result false; the
                // success line in finally is written only when no error occurred.
                try
                {
                    xpertPivotLanguage.WriteXmlToFile(xmlFullPath);
                }
                catch (System.Exception ex)
                {
                    ExceptionManager.LogException(ex);
                    CommonServices.Output.AddErrorLine(ex);
                    succedded = false;
                }
                finally
                {
                    if (succedded)
                    {
                        CommonServices.Output.AddLine(string.Format(Messages.TranslationFileGenerated, lng.Name, xmlFullPath));
                    }
                }
            }

            return succedded;
        }

        /// <summary>
        /// Maps known language names to three-letter codes used as the XML file name; any other
        /// name is used unchanged. For example, German gives ger.xml and an unlisted name such as
        /// French gives French.xml.
        /// </summary>
        private string GetLanguageCodeForXml(Language lng)
        {
            string xmlCode = lng.GetPropertyValue<string>("ISOCountryCode");

            string currentLanguage = "";

            switch (lng.Name)
            {
                case "Simplified Chinese":
                    currentLanguage = "chs";
                    break;

                case "German":
                        currentLanguage = "ger";
                    break;

                case "Spanish":
                        currentLanguage = "spa";
                    break;

                case "Italian":
                        currentLanguage = "ita";
                    break;

                case "Japanese":
                        currentLanguage = "jap";
                    break;

                case "Portuguese":
                        currentLanguage = "por";
                    break;

                case "English":
                        currentLanguage = "eng";
                    break;

                case "Traditional Chinese":
                    currentLanguage = "cht";
                    break;

                default:
                        currentLanguage = lng.Name;
                    break;
            }

            return currentLanguage;
        }

        /// <summary>
        /// Localization files sit under the control's definition directory; for example, the
        /// language English maps to Localization\LEnglish.xml.
        /// </summary>
        private string GetLanguageXpzFilePath(Language lng)
        {
            IUserControlsManagerService ucManager = CalroRaServices.UserControlsManager;
            ControlDefinition def = ucManager.GetDefinition("QueryViewer");

            return Path.Combine(def.GetDefinitionDirectory(), string.Format(@"Localization\L{0}.xml", lng.Name));
        }

        private string GetLanguagePivotXmlFilePath(Language lng, KBModel designModel)
        {
            string directoryFullPath = Path.Combine(KBModelHelper.GetFullPath(designModel.Environment.TargetModel), "web\\QueryViewer\\xpertPivot\\lang");
            string fileName = GetLanguageCodeForXml(lng);
            string xmlFullPath = Path.Combine(directoryFullPath, string.Format("{0}.xml", fileName));

            return xmlFullPath;
        }

        /// <summary>
        /// Counts as importing when either the knowledge manager reports an import or the state
        /// manager's current state for the design model is the string Importing.
        /// </summary>
        private bool IsImporting(KnowledgeBase kb)
        {
            return BLServices.KnowledgeManager.GetIsImporting(kb) || KBStateManager.GetCurrentState(kb.Location, kb.DesignModel.Id) == "Importing";
        }

        /// <summary>
        /// Walks the references pointing to the renamed object. The old name comes from m_oldNames;
        /// if no entry exists, oldName stays null and only a control whose ObjectName converts to
        /// null would match.
        /// </summary>
        private void ChangeObjectNameInRelatedQueryViewers(KBObject kbo)
        {
            IEnumerable<Jalnora.Udm.Framework.References.EntityReference> inReferences = kbo.GetReferencesTo();

            string oldName;
            m_oldNames.TryGetValue(kbo.Key, out oldName);

            foreach (Jalnora.Udm.Framework.References.EntityReference _ref in inReferences)
            {
                // Only references with link type 1 are followed.
                if (_ref.LinkType == 1)
                {
                    EntityKey ek = _ref.From;
                    KBObject kbObjectInRef = kbo.Model.Objects.Get(ek);

                    // Only web panels are searched for QueryViewer controls; other referencing
                    // objects are left unchanged.
                    if (kbObjectInRef is WebPanel)
                    {
                        WebPanel webPanel = kbObjectInRef as WebPanel;
                        WebFormPart wfp = webPanel.WebForm;

                        bool save = false;

                        foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(wfp))
                        {
                            // Both property reads go through the tag's property descriptors, read
                            // against the web panel instance.
                            if (webTag.Type == WebTagType.UserControl)
                            {
                                // Every user control whose type is QueryViewer in the panel and
                                // whose object name is the old name gets the new name.
                                if (webTag.Properties.GetProperties()["UserControlType"].GetValue(webPanel).ToString() == "QueryViewer" //if webcontrol is a query viewer
                                    && string.Equals(System.Convert.ToString(webTag.Properties.GetProperties()["ObjectName"].GetValue(webPanel)), oldName, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The new name is written and the tag's properties saved, one
                                    // tag at a time.
                                    webTag.Properties.GetProperties()["ObjectName"].SetValue(webPanel, kbo.Name.ToString());
                                    webTag.SaveProperties();

                                    // The web form is marked dirty so the change is kept, and the
                                    // panel is saved once after all its tags are checked.
                                    wfp.Dirty = true;
                                    save = true;
                                }
                            }
                        }

                        if (save)
                        {
                            webPanel.Save();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds three properties to the KBModel property definitions. Both renderer properties
        /// default to AdobeFlashPlayer and apply to design models only; new knowledge bases and
        /// branches switch them to JavaScript in their event handlers. The version property is
        /// hidden from property browsing.
        /// </summary>
        private void AddQueryViewerModelProperties()
        {
            string definitionKey = DefinitionsHelper.GetPropertiesDefinitionKey<KBModel>();
            PropertiesDefinition definition = new PropertiesDefinition(definitionKey);

            PropDefinition preferredRendererToChartsDefinition = new PropDefinition(PreferredRendererForQueryViewerChartsProperty, typeof(PreferredRendererForQueryViewer), "Model\\QueryViewer", PreferredRendererForQueryViewerChartsProperty, "Preferred renderer for QueryViewer Charts", "");

            preferredRendererToChartsDefinition.DefaultValue = PreferredRendererForQueryViewer.AdobeFlashPlayer;

            preferredRendererToChartsDefinition.Resolvers.Add(new KBModelApplyResolver(Jalnora.Udm.Framework.ModelType.Design));

            definition.Add(preferredRendererToChartsDefinition);

            PropDefinition preferredRendererToPivotsAndTablesDefinition = new PropDefinition(PreferredRendererForQueryViewerPivotsAndTablesProperty, typeof(PreferredRendererForQueryViewer), "Model\\QueryViewer", PreferredRendererForQueryViewerPivotsAndTablesProperty, "Preferred renderer for QueryViewer Pivots and Tables", "");

            preferredRendererToPivotsAndTablesDefinition.DefaultValue = PreferredRendererForQueryViewer.AdobeFlashPlayer;

            preferredRendererToPivotsAndTablesDefinition.Resolvers.Add(new KBModelApplyResolver(Jalnora.Udm.Framework.ModelType.Design));

            definition.Add(preferredRendererToPivotsAndTablesDefinition);

            // BrowsableAttribute.No keeps the version property out of property grids while it
            // stays readable and writable in code.
            System.Attribute[] attributes = new System.Attribute[] { System.ComponentModel.BrowsableAttribute.No };
            PropDefinition queryViewerVersionDefinition = new PropDefinition(QueryViewerVersionProperty, typeof(string), "Model\\Business Inteligence", QueryViewerVersionProperty, "QueryViewer version", "");
            queryViewerVersionDefinition.Attributes = attributes;
            definition.Add(queryViewerVersionDefinition);

            base.AddPropertiesDefinition(definitionKey, definition);
        }
    }

    /// <summary>
    /// Makes a property definition apply only to the KBModel whose model type matches the type
    /// given to the constructor.
    /// </summary>
    public class KBModelApplyResolver : IApplyResolver
    {
        Jalnora.Udm.Framework.ModelType m_ModelType;

        public KBModelApplyResolver(Jalnora.Udm.Framework.ModelType type)
        {
            this.m_ModelType = type;
        }

        public bool IsApplicable(IPropertyBag properties)
        {
            // The bag is cast directly to PropertyManager, so any other bag type throws
            // InvalidCastException; an owner that is not a KBModel gives false.
            var model = ((PropertyManager)properties).Owner as KBModel;
            return model != null && model.Type == this.m_ModelType;
        }

        /// <summary>
        /// Declares no dependencies on other properties, returned as an empty array.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[0];
        }
    }
}
