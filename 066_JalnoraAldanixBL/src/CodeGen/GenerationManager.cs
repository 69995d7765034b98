/*
 * Keeps workflow support in a knowledge base in step with its business process diagrams, reacting
 * to knowledge base, import, build and specification events. It imports the workflow API and
 * language XPZ packages when their file timestamps are newer than the ones stored in AldanixInfo.
 * It records translation messages for diagram texts and marks the objects a diagram references as
 * callable from workflow. While objects are specified, it injects workflow code into callable
 * objects and writes deploy or build descriptor files for the workflow environment. The
 * specification fields are filled on the first specified object and cleared when the specification
 * daemon ends; m_ImportingWFObjects stops the import handler from reacting to imports this class
 * starts itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Services;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Utils;

using ApplicationDeclaration = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration;

namespace Jalnora.Aldanix.BL.CodeGen
{
  /// <summary>
  /// Singleton event subscriber; every handler works on the one instance, so the specification and
  /// import flags are shared across all knowledge bases.
  /// </summary>
  internal class GenerationManager
  {
    #region Singleton
    /// <summary>
    /// Created lazily on the first read of Instance and kept for the life of the process.
    /// </summary>
    private static GenerationManager s_Instance;

    private GenerationManager()
    {
    }

    /// <summary>
    /// Returns the single instance, creating it on the first call.
    /// </summary>
    public static GenerationManager Instance
    {
      get
      {
        if (s_Instance == null)
          s_Instance = new GenerationManager();
        return s_Instance;
      }
    }
    #endregion
    #region Subscriptions
    /// <summary>
    /// On knowledge base open, joins its event stream and then runs any pending diagram and
    /// environment migrations.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/KBOpened")]
    public virtual void OnAfterOpenKB(object sender, KBEventArgs e)
    {
        // Registers this instance as a participant in the opened knowledge base's events before
        // the migrations save anything.
        e.KnowledgeBase.Events.Participate(this);
        PerformMigrations(e.KnowledgeBase);
    }

    /// <summary>
    /// A new knowledge base needs no migration, so it is stamped with the current version right
    /// away.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/AfterCreateKB")]
    public virtual void OnAfterCreateKB(object sender, KBEventArgs e)
    {
        AldanixInfo info = AldanixInfo.GetInstance(e.KnowledgeBase.DesignModel);
        info.AldanixVersion = AldanixInfoHelper.CurrentVersion;
        info.Save();
    }

    /// <summary>
    /// Before an import into a model that already has BPM objects, brings in the workflow
    /// translation of a language being imported if the model lacks that language.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/BeforeImport")]
    public void OnBeforeImport(object sender, KMImportEventArgs args)
    {
        // The flag is set while this class runs its own imports, so imports it triggers do not
        // enter this block again.
        if (!m_ImportingWFObjects && KBModelHelper.HasBpmObjects(args.Model))
        {
            m_ImportingWFObjects = true;
            try
            {
                // Only the first language item in the import is checked; other imported languages
                // are not handled here.
                IExportItem languageItem = args.Import.Items.FirstOrDefault(i => i.Type == ObjClass.Language);
                if (languageItem != null)
                {
                    if (Language.Get(args.Model, languageItem.ObjectName) == null)
                    {
                        ImportWorkflowLanguages(args.Model, new string[] { languageItem.ObjectName }, CommonServices.Output);
                    }
                }
            }
            finally
            {
                m_ImportingWFObjects = false;
            }
        }
    }

    /// <summary>
    /// After a diagram is saved with a changed diagram part, refreshes its translation messages and
    /// the workflow objects it references.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
    public void OnAfterSaveKBObject(object sender, KBObjectEventArgs args)
    {
        if (args.Key.Type == typeof(BusinessProcessDiagramObject).GUID)
        {
            BusinessProcessDiagramObject diagram = (BusinessProcessDiagramObject)args.KBObject;
            // The null check covers a cast that yields null; an unchanged diagram part skips all
            // the work.
            if (diagram != null && diagram.DiagramPart.Dirty)
            {
                AldanixOutputFilter filter = new AldanixOutputFilter(System.Diagnostics.TraceLevel.Error);
                IAldanixOutputService aldanixOutput = AldanixUIServices.AldanixOutput;
                // The Info level set here is copied into the import options when
                // ImportWorkflowObjects receives this filter as its output.
                filter.OutputLevel = System.Diagnostics.TraceLevel.Info;
                if (aldanixOutput != null)
                {
                    aldanixOutput.SetOutputPriority(true);
                }

                LocalizeBusinessProcessDiagram(diagram);
                UpdateWorkflowObjects(args.Model, diagram, filter);

                if (aldanixOutput != null)
                {
                    aldanixOutput.SetOutputPriority(false);
                }
            }
        }
    }

    /// <summary>
    /// Before a build of a model with BPM objects, imports workflow objects for a compatible
    /// platform or clears generated build descriptors when there is none.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeBuild")]
    public void OnBeforeBuild(object sender, BuildEventArgs args)
    {
      if (KBModelHelper.HasBpmObjects(args.DesignModel))
      {
          PlatformDescriptor platform = AldanixBLServices.Platforms.GetCompatiblePlatformDescriptor(args.TargetModel);

          // Not forced, so the XPZ packages are only imported when their timestamps changed.
          if (platform != null)
              ImportWorkflowObjects(args.TargetModel, false, CommonServices.Output);
          else
              ClearWorkflowMak(args.TargetModel);

          BuildArgs buildArgs = args.BuildArgs;

          if (buildArgs != null)
          {
              // Diagram texts are localized only for a specify-only build that names no objects,
              // that is, one covering the whole model.
              if ((buildArgs.Options & BuildOptions.GenerateSpecifyOnly) == BuildOptions.GenerateSpecifyOnly)
              {
                  if (buildArgs.BuildObjKeys == null || buildArgs.BuildObjKeys.Count() == 0)
                  {
                      using (new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache())
                      {
                          LocalizeBusinessProcessDiagrams(args.DesignModel, BusinessProcessDiagramObject.GetAll(args.DesignModel), CommonServices.Output);
                      }
                  }
              }
          }
      }
    }

    /// <summary>
    /// Runs for each object being specified; the first call of a specification run finds the
    /// platform and workflow generator type and keeps them for the later calls.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeSpecifyObject")]
    public void OnBeforeSpecifyObject(object sender, Jalnora.Architecture.Common.Events.KBObjectEventArgs args)
    {
        // Set before the checks so a model without BPM objects or a compatible platform is not
        // probed again in the same run.
        if (!m_InitializedForSpec)
        {
            m_InitializedForSpec = true;
            if (KBModelHelper.HasBpmObjects(args.Model.GetDesignModel()))
            {
                m_PlatformDescriptor = AldanixBLServices.Platforms.GetCompatiblePlatformDescriptor(args.Model);

                if (m_PlatformDescriptor != null)
                {
                    KBModelHelper.UpdateModelDirectory(args.Model);

                    m_WFEnvType = KBModelHelper.GetWorkflowEnvironmentType(args.Model);
                }
            }
        }

        // With no compatible platform, nothing is injected or written for any object in this run.
        if (m_PlatformDescriptor != null)
        {
            if (CallableFromWorkflow(args.KBObject))
            {
                InjectWorkflowCode(args.KBObject);

                if (m_WFEnvType == GeneratorType.JAVA_HTTP_5000)
                {
                    UpdateJavaDeployDescriptor(args.Model, args.KBObject);
                }

                // Build descriptors are written only for procedures and work panels under the C#
                // generator types listed here.
                if (IsWinEntity(args.KBObject.Key) && (m_WFEnvType == GeneratorType.CSHARP_HTTP_5000||m_WFEnvType == GeneratorType.CSHARP_HTTP_4011))
                {
                    GenerateNetMak(args.Model, args.KBObject);
                }
            }
            else
            {
                // A procedure or work panel that is not itself callable may still be called by
                // callable workflow apps; their build descriptors are written again so they stay
                // in step with it.
                if (IsWinEntity(args.KBObject.Key))
                {
                    if (m_WFEnvType == GeneratorType.CSHARP_HTTP_5000 || m_WFEnvType == GeneratorType.CSHARP_HTTP_4011)
                    {
                        foreach (KBObject callerObject in GetCallerWinWorkflowApps(args.KBObject))
                        {
                            GenerateNetMak(args.Model, callerObject);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets the specification state so the next run queries the platform again.
    /// </summary>
    [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/AfterSpecifyDaemon")]
    public void OnAfterSpecifyDaemon(object sender, SpecificationEventArgs args)
    {
        m_InitializedForSpec = false;
        m_PlatformDescriptor = null;
    }
    #endregion
    #region Methods

    /// <summary>
    /// File in the workflow environment directory that lists, one per line, the objects deployed
    /// for Java workflow.
    /// </summary>
    private const string JAVA_DEPLOY_DESCRIPTOR_NAME = "WFObjects.txt";

    /// <summary>
    /// Imports the API and Languages XPZ files with workflow objects, only if need a update.
    /// A "guard" version won't be updated if the XPZ file wasn't changed.
    /// </summary>
    /// <param name="targetModel">The KB target model.</param>
    /// <param name="forceImport">if set to <c>true</c> import will be forced always.</param>
    /// <returns>true if succesfull</returns>
    public bool ImportWorkflowObjects(KBModel targetModel, bool forceImport, IOutputTarget output)
    {
        // A "wfnodeploy" file in the KB directory or the HostedKB property turns the whole import
        // off and still counts as success.
        string suppressFile = Path.Combine(targetModel.KB.Location, "wfnodeploy");
        if (File.Exists(suppressFile) || targetModel.KB.Properties.GetPropertyValue<bool>("HostedKB"))
            return true;

        m_ImportingWFObjects = true;
        bool bRet = true;
        KBModel designModel = targetModel.GetDesignModel();
        AldanixInfo info = AldanixInfo.GetInstance(designModel);
        bool importLangs = true;
        bool importObjects = true;

        if (!forceImport)
        {
            // Each package is imported only when its stored timestamp is older than the file's
            // last write time; e.g. a stored time of 10:00 and a file written at 11:00 UTC
            // triggers the import.
            importObjects = info.ApiXpzTimestamp < File.GetLastWriteTimeUtc(s_XpzWFApiPath);
            importLangs = info.LanguagesXpzTimestamp < File.GetLastWriteTimeUtc(s_XpzWFLangsPath);
        }

        if (importLangs || importObjects)
        {
            output.StartSection("Import workflow objects", Messages.ImportWFObjects);
            try
            {
                ImportOptions importOptions = new ImportOptions
                {
                    AutomaticBackup = false,
                    ImportType = ImportType.AllObjects,
                    LanguageTranslations = ImportOptions.LanguageTranslationOptions.Import
                };

                // Only a AldanixOutputFilter carries an output level; any other output target keeps
                // the import's default level.
                AldanixOutputFilter aldanixOutput = output as AldanixOutputFilter;
                if (aldanixOutput != null)
                    importOptions.OutputLevel = aldanixOutput.OutputLevel;

                if (importObjects)
                {
                    IList<IExportItem> exportItems;
                    IList<ExportAction> actions;
                    IList<IdentityMapItem> identityMap;
                    KMFileInfo fileInfo;
                    KMSourceInfo sourceInfo;

                    // Reads the API package's items, actions and identity map against the design
                    // model before the import is prepared from the same file and source data.
                    BLServices.KnowledgeManager.ExploreExport(s_XpzWFApiPath, designModel,
                        ExploreExportOptions.Default, out exportItems, out actions,
                        out identityMap, out fileInfo, out sourceInfo);

                    IKnowledgeManagerImport import = BLServices.KnowledgeManager.PrepareImport(fileInfo, sourceInfo, designModel, importOptions);

                    if (import.Import(exportItems, actions, identityMap))
                    {
                        // The timestamp is saved only after a successful import, so a failed one
                        // is tried again next time.
                        info.ApiXpzTimestamp = File.GetLastWriteTimeUtc(s_XpzWFApiPath);
                        info.Save();
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                if (importLangs)
                {
                    // The language package is imported for every language the design model already
                    // has.
                    var listname = Language.GetAll(designModel).Select(lang => lang.Name).ToList();
                    // No output target is passed, so an exception from the language import reaches
                    // the catch below instead of being written to the output there.
                    if (ImportWorkflowLanguages(designModel, listname, null))
                    {
                        info.LanguagesXpzTimestamp = File.GetLastWriteTimeUtc(s_XpzWFLangsPath);
                        info.Save();
                    }
                    else
                    {
                        bRet = false;
                    }
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                ExceptionManager.LogException(ex);
                output.AddErrorLine(Messages.UnexpectedError);
                output.AddErrorLine(ex.Message);
            }

            // The section is closed with the overall result whether or not an exception was
            // caught.
            output.EndSection("Import workflow objects", Messages.ImportWFObjects, bRet);
        }

        // Cleared on every path that passed the suppress check.
        m_ImportingWFObjects = false;
        return bRet;
    }

    /// <summary>
    /// Imports the workflow language package, keeping only language items whose names are in
    /// langNames plus all non-language items, then the query viewer translations for the same
    /// names. With an output target, errors are written and false is returned; without one,
    /// exceptions are rethrown.
    /// </summary>
    private bool ImportWorkflowLanguages(KBModel model, IEnumerable<string> langNames, IOutputTarget output)
    {
        bool bRet = false;

        bool bStartSection = false;
        try
        {
            ImportOptions importOptions = new ImportOptions
            {
                AutomaticBackup = false,
                ImportType = ImportType.AllObjects,
                LanguageTranslations =
                    ImportOptions.LanguageTranslationOptions.DontImport
            };

            IList<IExportItem> exportItems = null;
            IList<ExportAction> actions = null;

            IList<IdentityMapItem> identityMap;
            BLServices.KnowledgeManager.ExploreExport(s_XpzWFLangsPath, model, new ExploreExportOptions(importOptions), out exportItems, out actions, out identityMap);

            //Get only languages to import.
            List<IExportItem> itemsToImport = new List<IExportItem>();
            // Prepared from the package path with the same options, while the items come from the
            // explored export above.
            IKnowledgeManagerImport import = BLServices.KnowledgeManager.PrepareImport(s_XpzWFLangsPath, model, importOptions);

            foreach (IExportItem item in exportItems)
            {
                if (item.Type == typeof(Language).GUID)
                {
                    // Example: with langNames of "English" only, a "Spanish" language item is
                    // dropped while every non-language item is kept.
                    if (langNames.Contains(item.ObjectName))
                    {
                        itemsToImport.Add(item);
                    }
                }
                else
                {
                    itemsToImport.Add(item);
                }
            }

            if (itemsToImport.Any())
            {
                if (output != null)
                {
                    output.StartSection(Messages.ImportWFTranslations, Messages.ImportWFTranslations);
                    bStartSection = true;
                }

                // The query viewer translations are imported only if the main import succeeded,
                // because the && short-circuits.
                bRet = (import.Import(itemsToImport, actions, identityMap) && ImportGXqueryViewerLanguages(model, langNames));
            }
            else
            {
                // Nothing to import counts as success.
                bRet = true;
            }
        }
        catch (Exception ex)
        {
            if (output != null)
            {
                ExceptionManager.LogException(ex);
                output.AddErrorLine(Messages.UnexpectedError);
                output.AddErrorLine(ex.Message);
            }
            else
            {
                throw;
            }
        }
        finally
        {
            // The section is ended only if this call started it.
            if (bStartSection)
            {
                output.EndSection(Messages.ImportWFTranslations, Messages.ImportWFTranslations, bRet);
            }
        }

        return bRet;
    }

    /// <summary>
    /// For each requested language, imports the QueryViewer control's localization file when it
    /// exists; a missing control, directory or file is skipped and still counts as success.
    /// </summary>
    private bool ImportGXqueryViewerLanguages(KBModel model, IEnumerable<string> langNames)
    {
        bool bRet = true;

        ControlDefinition queryViewerDef = CalroRaServices.UserControlsManager.GetDefinition("QueryViewer");
        if (queryViewerDef != null)
        {
            string definitionDirectory = queryViewerDef.GetDefinitionDirectory();
            if (definitionDirectory != null)
            {
                foreach (string langName in langNames)
                {
                    // Example: the language "Spanish" maps to Localization\LSpanish.xml under the
                    // control's definition directory.
                    string sXpzPath = Path.Combine(definitionDirectory, string.Format("Localization\\L{0}.xml", langName));

                    if (File.Exists(sXpzPath))
                    {
                        ImportOptions importOptions = new ImportOptions();
                        importOptions.AutomaticBackup = false;
                        importOptions.LanguageTranslations = ImportOptions.LanguageTranslationOptions.DontImport;
                        importOptions.ImportType = ImportType.AllObjects;

                        // ImportFile is called before bRet is read, so later files are still
                        // imported after one fails, while any failure keeps the result false.
                        bRet = (BLServices.KnowledgeManager.ImportFile(sXpzPath, model, importOptions) && bRet);
                    }
                }
            }
        }

        return bRet;
    }

    /// <summary>
    /// Validates if the associated diagram has the workflow objects updated.
    /// </summary>
    /// <returns></returns>
    public bool UpdateWorkflowObjects(KBModel targetModel, BusinessProcessDiagramObject diagram, IOutputTarget output)
    {
        // In standalone mode nothing is imported or marked, and the result is success.
        if (AldanixInfoHelper.IsStandaloneRunning)
        {
            return true;
        }

        KBModel designModel = targetModel.GetDesignModel();

        // A failed import is kept in the result, but the later steps still run.
        bool bRet = ImportWorkflowObjects(targetModel, false, output);

        try
        {
            // Removes build descriptors on the design model before the referenced objects are
            // marked.
            ClearWorkflowMak(designModel);

            // A key can appear more than once; marking an object already marked does not save it
            // again.
            foreach (EntityKey refKey in GetRefWorkflowAppKeys(diagram))
            {
                KBObject refObject = KBObject.Get(diagram.Model, refKey);
                CheckCallableFromWorkflow(refObject);
            }
        }
        catch (Exception ex)
        {
            bRet = false;
            output.AddErrorLine(Messages.ErrorUpdatingWFObjects);
            output.AddErrorLine(ex.Message);
            ExceptionManager.LogException(ex);
        }


        return bRet;
    }

    /// <summary>
    /// Localizes one diagram against its design model without writing to any output.
    /// </summary>
    private static void LocalizeBusinessProcessDiagram(BusinessProcessDiagramObject diagram)
    {
        LocalizeBusinessProcessDiagrams(diagram.Model.GetDesignModel(), new BusinessProcessDiagramObject[] { diagram }, null);
    }

    /// <summary>
    /// Inside a batch on the design model, collects a translation message reference for the diagram
    /// name and for each named element or connector text, and saves them as the diagram's external
    /// references. A model that is not a writable design model is skipped by ExecuteBatchRefresh.
    /// Errors are logged and, when an output target is given, written there.
    /// </summary>
    private static void LocalizeBusinessProcessDiagrams(KBModel model, IEnumerable<BusinessProcessDiagramObject> diagrams, IOutputTarget output)
    {
        if (output != null)
        {
            output.StartSection(Messages.LocalizeBusinessProcessDiagrams, Messages.LocalizeBusinessProcessDiagrams);
        }
        bool bRet = true;

        try
        {
            ExecuteBatchRefresh(model, delegate()
            {
                foreach (BusinessProcessDiagramObject diagram in diagrams)
                {
                    List<EntityReferenceTo> msgReferences = new List<EntityReferenceTo>();
                    LocalizeText(diagram, msgReferences, diagram.Name);

                    // Elements that are neither named nor connectors give a null text, which
                    // LocalizeText ignores.
                    foreach (DiagramElement element in ((BusinessProcessDiagramPart)diagram.DiagramPart).Document)
                    {
                        string elementText = null;

                        if (element is INamedDiagramElement)
                            elementText = ((INamedDiagramElement)element).ElementName;
                        else if (element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector)
                            elementText = ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector)element).Text;

                        LocalizeText(diagram, msgReferences, elementText);
                    }

                    diagram.SaveExternalReferences(msgReferences);
                }
            }
            );
        }
        catch (Exception ex)
        {
            bRet = false;
            ExceptionManager.LogException(ex);

            if (output != null)
            {
                output.AddErrorLine(Messages.UnexpectedError);
                output.AddErrorLine(ex.Message);
            }
        }
        finally
        {
            if (output != null)
            {
                output.EndSection(Messages.LocalizeBusinessProcessDiagrams, Messages.LocalizeBusinessProcessDiagrams, bRet);
            }
        }
    }

    /// <summary>
    /// Finds the translation message for the text in the message cache, or creates and saves one as
    /// a label, and adds its reference to the list unless the list already contains it; null text
    /// is ignored.
    /// </summary>
    private static void LocalizeText(BusinessProcessDiagramObject diagram, List<EntityReferenceTo> msgReferences, string text)
    {
        if (text != null)
        {
            ITranslationMessage msg = CaldaTro.Common.Objects.Translations.MessageCache.GetMessage(diagram.KB, text);
            if (msg == null)
            {
                msg = CaldaTro.Common.Entities.TranslationMessage.Create(diagram.KB, text);
                ((CaldaTro.Common.Entities.TranslationMessage)msg).MessageType = CaldaTro.Common.Parts.Translation.MessageType.Label;
                ((CaldaTro.Common.Entities.TranslationMessage)msg).Save();
            }

            EntityReferenceTo msgReference = new EntityReferenceTo(new EntityKey(ObjClass.TranslationMessage, msg.Id),
                EntityReferenceKind.OnValue, ReferenceType.Internal);

            if (!msgReferences.Contains(msgReference))
            {
                msgReferences.Add(msgReference);
            }
        }
    }

    /// <summary>
    /// Procedures and work panels are the only object types that get C# build descriptors and take
    /// part in the caller search.
    /// </summary>
    private static bool IsWinEntity(EntityKey key)
    {
      return key.Type == ObjClass.Procedure || key.Type == ObjClass.WorkPanel;
    }

    /// <summary>
    /// Rewrites the object for workflow depending on its app type, passing the debug path only when
    /// workflow debugging is on for the model. Task apps are handled for procedures, web panels and
    /// transactions, and other object types are left unchanged. Errors are written to the common
    /// output and logged, then thrown again, so the object's specification fails.
    /// </summary>
    private static void InjectWorkflowCode(KBObject kbObj)
    {
      // get the debug path
      try
      {
        string wfDebugPath = KBModelHelper.GetWorkflowDebugEnabled(kbObj.Model) ?
          KBModelHelper.GetWorkflowDebugFullPath(KBModelHelper.GetWorkflowEnvironment(kbObj.Model)) : null;

        switch (GetWorkflowAppType(kbObj))
        {
          case WorkflowAppType.Task:
            if (kbObj is Procedure)
              TaskProcedureUpdater.Update((Procedure)kbObj, wfDebugPath);
            else if (kbObj is WebPanel)
              TaskWebPanelUpdater.Update((WebPanel)kbObj, wfDebugPath);
            else if (kbObj is Transaction)
              TaskTransactionUpdater.Update((Transaction)kbObj,wfDebugPath);
            break;

          case WorkflowAppType.RuntimeEventHanlder:
          case WorkflowAppType.Custom:
            CustomBusinessProcessApplicationUpdater.Update(kbObj,wfDebugPath);
            break;
        }
      }
      catch (Exception e)
      {
          CommonServices.Output.AddErrorLine(Messages.FormatUnexpectedErrorAdaptingObjectForWorkflow(kbObj.Name));
          CommonServices.Output.AddErrorLine(e); // For debug we log al stack trace
        ExceptionManager.LogException(e);
        throw e;
      }
    }

    /// <summary>
    /// Appends the object's name to the Java deploy descriptor unless a line already matches it
    /// after trimming, ignoring case; e.g. a line " myproc " matches an object named MyProc, so
    /// nothing is written.
    /// </summary>
    private static void UpdateJavaDeployDescriptor(KBModel targetModel, KBObject kbObj)
    {
      string path = Path.Combine(KBModelHelper.GetFullPath(KBModelHelper.GetWorkflowEnvironment(targetModel)), JAVA_DEPLOY_DESCRIPTOR_NAME);
      bool fileNotFound = true;

      // Check for a previous reference
      if (File.Exists(path))
      {
        using (BufferedStream bs = new BufferedStream(new FileStream(path, FileMode.Open, FileAccess.Read)))
        using (StreamReader sr = new StreamReader(bs))
        {
          while (fileNotFound && !sr.EndOfStream)
          {
            fileNotFound = !String.Equals(sr.ReadLine().Trim(), kbObj.Name, StringComparison.InvariantCultureIgnoreCase);
          }
        }
      }

      // Add a new reference
      if (fileNotFound)
      {
        // Append mode creates the file when it does not exist yet.
        using (BufferedStream bs = new BufferedStream(new FileStream(path, FileMode.Append, FileAccess.Write)))
        using (StreamWriter sw = new StreamWriter(bs))
        {
          sw.WriteLine(kbObj.Name);
        }
      }
    }

    /// <summary>
    /// For a procedure that is not main, writes an XML build description named after its qualified
    /// name with a .cmp extension into the workflow environment directory, replacing any earlier
    /// file. The FullName and the reference use the qualified name with dots turned into
    /// backslashes and lowercased, e.g. Sales.Orders.Approve becomes sales\orders\approve.
    /// </summary>
    private static void GenerateNetMak(KBModel targetModel, KBObject obj)
    {
        if (obj is Procedure && !obj.GetPropertyValue<bool>("IsMain"))
        {
            String nmspc = obj.QualifiedName.ToString();
            String mak_nmspc = nmspc.Replace(".", "\\").ToLower();
            string targetpath = KBModelHelper.GetFullPath(KBModelHelper.GetWorkflowEnvironment(targetModel));

            string path = Path.Combine(targetpath, nmspc + ".cmp");

            //******************************************************
            // GENERATE MAK TO SERVER LOCATION
            //******************************************************

            StreamWriter StreamespecDoServidor = new StreamWriter(path, false);
            using (XmlTextWriter writermakservidor = new XmlTextWriter(StreamespecDoServidor))
            {
                // The root is typed as a C# object build description through the xsi namespace,
                // with a single inner reference and a library target.
                writermakservidor.WriteStartElement("ObjectBuildDescription");
                writermakservidor.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writermakservidor.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writermakservidor.WriteAttributeString("xsi", "type", null, "CSharpObjectBuildDescription");
                writermakservidor.WriteElementString("isWebGenerator", "true");
                writermakservidor.WriteElementString("FullName", mak_nmspc);
                writermakservidor.WriteElementString("IsTarget", "true");
                writermakservidor.WriteStartElement("References");
                writermakservidor.WriteStartElement("ObjectReference");
                if (obj.GetPropertyValue<bool>("IsMain")) {
                    writermakservidor.WriteElementString("Reference", "a" + mak_nmspc);
                }
                else {
                    writermakservidor.WriteElementString("Reference", mak_nmspc);
                }
                writermakservidor.WriteElementString("Type", "InnerRef");
                writermakservidor.WriteElementString("IsPostBuild", "false");
                writermakservidor.WriteEndElement();
                writermakservidor.WriteEndElement();
                writermakservidor.WriteElementString("TargetType", "library");
                writermakservidor.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Removes the workflow build descriptors for the model through MakGenerator.
    /// </summary>
    private static void ClearWorkflowMak(KBModel targetModel)
    {
        MakGenerator.Clear(targetModel);
    }

    /// <summary>
    /// Lazily yields the keys of every object the diagram refers to as a workflow app: runtime
    /// event handler lists on the diagram, custom applications, handler lists and application
    /// declarations on each element, and handler lists on each relevant data item. The properties
    /// are found by reading their names from the attributes on each object, and null or empty
    /// references are skipped. The same key may be yielded more than once.
    /// </summary>
    private static IEnumerable<EntityKey> GetRefWorkflowAppKeys(BusinessProcessDiagramObject diagram)
    {
      foreach (WorkflowRuntimeEventHandlerAttribute attr in ReflectionHelper.GetAttributes<WorkflowRuntimeEventHandlerAttribute>(diagram))
      {
          Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList refList = diagram.GetPropertyValue<Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList>(attr.PropertyName);
          if (refList != null)
          {
              foreach (KBObjectReference objRef in refList)
              {
                  if (objRef != null)
                  {
                      yield return objRef.EntityKey;
                  }
              }
          }
      }

      BusinessProcessDiagramPart diagramPart = diagram.Parts.Get<BusinessProcessDiagramPart>();
      Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.BusinessProcessDiagramDocument document = 
          (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.BusinessProcessDiagramDocument)diagramPart.Document;
      foreach (Jalnora.Aldanix.Diagram.DiagramElement element in document)
      {
        foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomBusinessProcessApplicationAttribute attr in ReflectionHelper.GetAttributes<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomBusinessProcessApplicationAttribute>(element))
        {
          KBObjectReference objRef = element.GetPropertyValue<KBObjectReference>(attr.PropertyName);
          if (objRef != null)
          {
            yield return objRef.EntityKey;
          }
        }

        foreach (WorkflowRuntimeEventHandlerAttribute attr in ReflectionHelper.GetAttributes<WorkflowRuntimeEventHandlerAttribute>(element))
        {
            Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList refList = element.GetPropertyValue<Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList>(attr.PropertyName);
            if (refList != null)
            {
                foreach (KBObjectReference objRef in refList)
                {
                    if (objRef != null)
                    {
                        yield return objRef.EntityKey;
                    }
                }
            }
        }

        foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ApplicationDeclarationAttribute attr in ReflectionHelper.GetAttributes<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ApplicationDeclarationAttribute>(element))
        {
            ApplicationDeclaration appDecl = element.GetPropertyValue<ApplicationDeclaration>(attr.PropertyName);
          // An empty declaration or one with no application key yields nothing.
          if (!IsEmptyReference(appDecl))
          {
            yield return appDecl.ApplicationReference.EntityKey;
          }
        }
      }

      Jalnora.Aldanix.Common.Parts.RelevantDataCollectionPart relDataPart = diagram.RelevantDataPart;
      foreach (Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData in relDataPart.RelevantDataCollection)
      {
        foreach (WorkflowRuntimeEventHandlerAttribute attr in ReflectionHelper.GetAttributes<WorkflowRuntimeEventHandlerAttribute>(relData))
        {
            // The property is read from relData, using the attribute's
            // property name.
            Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList refList = relData.GetPropertyValue<Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList>(attr.PropertyName);
            if (refList != null)
            {
                foreach (KBObjectReference objRef in refList)
                {
                    if (objRef != null)
                    {
                        yield return objRef.EntityKey;
                    }
                }
            }
        }
      }
    }

    /// <summary>
    /// Chooses the app type from the object's workflow signature. A single parameter that is an
    /// external object whose name starts with "workflow" and ends with "event" gives
    /// RuntimeEventHanlder. Three or more parameters whose first three are external objects named
    /// WorkflowProcessDefinition, WorkflowProcessInstance and WorkflowWorkitem, ignoring case, give
    /// Custom. Anything else, including non-callable objects and a null signature, gives Task.
    /// </summary>
    private static WorkflowAppType GetWorkflowAppType(KBObject kbObj)
    {
      ICallableObject callableObj = kbObj as ICallableObject;
      if (callableObj != null)
      {
        Signature signature = CodeGenHelper.GetWorkflowSignature(callableObj);

        if (signature != null)
        {
          if (signature.ParametersCount == 1)
          {
            // With exactly one parameter the loop runs once, so a failed check breaks out and the
            // method returns Task.
            foreach (Parameter p in signature.Parameters)
            {
              if (!(p.Object is Variable) || ((Variable)p.Object).Type != eDBType.EXTERNAL_OBJECT)
                break;

              ExternalObject eo = VariablesHelper.GetExternalObject((Variable)p.Object);
              if (eo == null || !eo.Name.StartsWith("workflow", StringComparison.InvariantCultureIgnoreCase) || !eo.Name.EndsWith("event", StringComparison.InvariantCultureIgnoreCase))
                break;

              return WorkflowAppType.RuntimeEventHanlder;
            }
          }
          else if (signature.ParametersCount >= 3)
          {
            Parameter[] parameters = signature.Parameters.ToArray();
            Variable firstParamVariable = parameters[0].Object as Variable;
            Variable secondParamVariable = parameters[1].Object as Variable;
            Variable thirdParamVariable = parameters[2].Object as Variable;

            if (firstParamVariable != null && secondParamVariable != null && thirdParamVariable != null
                && firstParamVariable.Type == eDBType.EXTERNAL_OBJECT
                && secondParamVariable.Type == eDBType.EXTERNAL_OBJECT
                && thirdParamVariable.Type == eDBType.EXTERNAL_OBJECT)
            {
              ExternalObject firstEO = VariablesHelper.GetExternalObject(firstParamVariable);
              ExternalObject secondEO = VariablesHelper.GetExternalObject(secondParamVariable);
              ExternalObject thirdEO = VariablesHelper.GetExternalObject(thirdParamVariable);

              if (firstEO != null && secondEO != null && thirdEO != null
                  && String.Equals(firstEO.Name, "WorkflowProcessDefinition", StringComparison.InvariantCultureIgnoreCase)
                  && String.Equals(secondEO.Name, "WorkflowProcessInstance", StringComparison.InvariantCultureIgnoreCase)
                  && String.Equals(thirdEO.Name, "WorkflowWorkitem", StringComparison.InvariantCultureIgnoreCase))
                return WorkflowAppType.Custom;
            }
          }
        }
      }

      return WorkflowAppType.Task;
    }

    /// <summary>
    /// Reads the PWFCallable property that marks an object as callable from workflow.
    /// </summary>
    private static bool CallableFromWorkflow(KBObject kbObj)
    {
      return kbObj.GetPropertyValue<bool>("PWFCallable");
    }

    /// <summary>
    /// Sets and saves the PWFCallable mark only when it is not already set, so repeated calls on
    /// the same object do not save it again.
    /// </summary>
    private static void CheckCallableFromWorkflow(KBObject kbObj)
    {
      if (!CallableFromWorkflow(kbObj))
      {
        kbObj.SetPropertyValue("PWFCallable", true);
        kbObj.Save();
      }
    }

    /// <summary>
    /// Yields the procedures and work panels that reach the object through references and are
    /// themselves callable from workflow. The object itself is yielded by the search first but
    /// passes only if it is callable.
    /// </summary>
    private static IEnumerable<KBObject> GetCallerWinWorkflowApps(KBObject kbObj)
    {
      KBModel model = kbObj.Model;
      // IsWinEntity is both the filter on the reference's target and the filter on the returned
      // keys; linkType 1 is passed through to the model's reference query.
      IEnumerable<EntityKey> refFromKeys = GetReferencesTo(IsWinEntity, IsWinEntity, model, new EntityKey[] { kbObj.Key }, 1);
      foreach (EntityKey key in refFromKeys)
      {
        KBObject callerObj = KBObject.Get(model, key);
        if (CallableFromWorkflow(callerObj))
        {
          yield return callerObj;
        }
      }
    }

    /// <summary>
    /// Runs the reference search from the root keys and keeps only keys that pass returnFilter; a
    /// null filter keeps all of them.
    /// </summary>
    private static IEnumerable<EntityKey> GetReferencesTo(Predicate<EntityKey> returnFilter, Predicate<EntityKey> referenceFilter, KBModel model, IEnumerable<EntityKey> rootObjKeys, int linkType)
    {
        return FlattenReferencesTo(referenceFilter, model, rootObjKeys, linkType)
      .Where(refFrom => returnFilter == null || returnFilter(refFrom));
    }

    /// <summary>
    /// Breadth-first search that yields the root keys, without duplicates, and then the objects
    /// referencing them level by level. Each referencing object is marked visited before
    /// referenceFilter is checked, so a key rejected once is not queued later through another
    /// reference. References whose source type has no object descriptor are ignored. The search is
    /// lazy and runs only as far as the caller enumerates.
    /// </summary>
    private static IEnumerable<EntityKey> FlattenReferencesTo(Predicate<EntityKey> referenceFilter, KBModel model, IEnumerable<EntityKey> leaveObjKeys, int linkType)
    {
      // Aplanar bÃºsqueda
      HashSet<EntityKey> visited = new HashSet<EntityKey>();
      Queue<EntityKey> nextLevelKeys = new Queue<EntityKey>(
        leaveObjKeys.Where(leaveKey => visited.Add(leaveKey))
        );

      while (nextLevelKeys.Any())
      {
        EntityKey leaveKey = nextLevelKeys.Dequeue();
        yield return leaveKey;

        // Queried only after the current key has been yielded, so a caller that stops early avoids
        // further model queries.
        var referencesTo = model.GetReferencesTo(leaveKey, linkType).Where(entityRef => Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get(entityRef.From.Type) != null);
        foreach (EntityKey refFrom in referencesTo
          .Where(entityRef => visited.Add(entityRef.From))
          .Where(entityRef => referenceFilter == null || referenceFilter(entityRef.To))
          .Select(entityRef => entityRef.From)
          )
        {
          nextLevelKeys.Enqueue(refFrom);
        }

      }
    }

    /// <summary>
    /// A reference is empty when it is null, has no key, or has EntityKey.Empty.
    /// </summary>
    private static bool IsEmptyReference(KBObjectReference objRef)
    {
      return objRef == null || objRef.EntityKey == null || objRef.EntityKey == EntityKey.Empty;
    }

    /// <summary>
    /// A declaration is empty when it is null or its application reference is empty.
    /// </summary>
    private static bool IsEmptyReference(ApplicationDeclaration appDecl)
    {
      if (appDecl == null)
        return true;

      return IsEmptyReference(appDecl.ApplicationReference);
    }

    /// <summary>
    /// Runs the batch only on a design model that is not read-only; otherwise it returns without
    /// running it. Indexing is paused and the "Saving" state is held under a new operation id for
    /// the batch, and both are restored in the finally block even when the batch throws.
    /// </summary>
    private static void ExecuteBatchRefresh(KBModel model, BatchRefreshDelegate batch)
    {
      if (model.Type != ModelType.DesignKnowledgeBase || model.IsReadOnly)
      {
        return;
      }

      if (BLServices.IsIndexAvailable)
      {
        BLServices.Index.PauseIndexing(model);
      }

      Guid operationId = Guid.NewGuid();
      BatchOperationEventArgs ea = new BatchOperationEventArgs(model, operationId);
      KBStateManager.AcquireState("Saving", model, operationId);
      
      try
      {
        batch();
      }
      finally
      {
        KBStateManager.ReleaseState("Saving", model, operationId);
        if (BLServices.IsIndexAvailable)
        {
          BLServices.Index.ResumeIndexing(model);
        }
      }
    }

    /// <summary>
    /// For a design model with BPM objects, runs the evolution 2 migration when the stored
    /// evolution is below 2, and stamps the current version only if every migration step succeeded.
    /// </summary>
    private void PerformMigrations(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
    {
        KBModel designModel = kb.DesignModel;
        if (KBModelHelper.HasBpmObjects(designModel))
        {
            AldanixInfo gi = AldanixInfo.GetInstance(designModel);
            int curAldanixEvolution = gi.AldanixEvolution;
            bool bRet = true;
            if (curAldanixEvolution < 2)
            {
                bRet = MigateToEvolution2(kb) && bRet;
            }

            if (bRet)
            {
                // Fetched again because the migration's imports get and save their own AldanixInfo
                // instance with updated timestamps.
                gi = AldanixInfo.GetInstance(designModel);
                gi.AldanixVersion = AldanixInfoHelper.CurrentVersion;
                gi.Save();
            }
        }

    }

    /// <summary>
    /// Updates the workflow objects of every diagram against the environment's target model, then,
    /// in each environment or open model whose workflow environment uses the Java generator,
    /// rewrites a non-default classpath so that it ends with the drivers copy of wapi.jar. Returns
    /// false if any diagram update failed.
    /// </summary>
    private bool MigateToEvolution2(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
    {
        bool bRet = true;
        CommonServices.Output.StartSection("ConvertWFApplications", Messages.ConvertWFApplications);

        foreach (BusinessProcessDiagramObject diagram in BusinessProcessDiagramObject.GetAll(kb.DesignModel))
        {
            bRet = UpdateWorkflowObjects(kb.DesignModel.Environment.TargetModel, diagram, CommonServices.Output) && bRet;
        }
        //To update java modules with new library wapi.jar
        foreach (KBModel model in kb.Models)
        {
            if (model.Type == ModelType.EnvironmentKnowledgeBase || model.Type == ModelType.OpenKnowledgeBase)
            {
                GxEnvironment wfEnv = KBModelHelper.GetWorkflowEnvironment(model);
                if (wfEnv != null && wfEnv.Generator == (int)GeneratorType.JAVA_HTTP_5000)
                {
                    switch (wfEnv.Generator)
                    {
                        case (int)GeneratorType.JAVA_HTTP_5000:
                        case (int)GeneratorType.JAVA_NULL_5000:
                            // Classpath
                            PropertiesObject envProps = wfEnv.Properties;
                            if (!envProps.IsPropertyDefault("Classpath"))
                            {
                                ClassPathType classPath = envProps.GetPropertyValue<ClassPathType>("Classpath");
                                if (classPath != null)
                                {
                                    List<string> newClasspath = new List<string>();
                                    // Example: a classpath of a.jar and lib\wapi.jar becomes a.jar
                                    // and .\drivers\wapi.jar, since every entry containing
                                    // wapi.jar is dropped before the new one is added.
                                    foreach (string path in classPath.PathList)
                                    {
                                        if (!path.Contains("wapi.jar"))
                                        {
                                            newClasspath.Add(path);
                                        }
                                    }

                                    newClasspath.Add(@".\drivers\wapi.jar");

                                    envProps.SetPropertyValue("Classpath", new ClassPathType(newClasspath.ToArray()));

                                    //Attempt to remove file, no need to be successful.
                                    string oldWapiPath = Path.Combine(KBModelHelper.GetFullBinPath(wfEnv), "wapi.jar");
                                    if (File.Exists(oldWapiPath))
                                    {
                                        try
                                        {
                                            File.Delete(oldWapiPath);
                                        }
                                        catch
                                        {
                                            // Not that bad, if it's another envirnoment and uses the same wapi.jar it will be used even if
                                            // the environment was not updated here.
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // No migration needed.
                            break;
                    }

                }
            }
        }


        CommonServices.Output.EndSection("ConvertWFApplications", Messages.ConvertWFApplications, bRet);

        return bRet;
    }


    #endregion

    #region Members
    /// <summary>
    /// True from the first object specified in a run until OnAfterSpecifyDaemon resets it.
    /// </summary>
    private bool m_InitializedForSpec;

    /// <summary>
    /// Package paths are fixed when the class is first used; their last write times are compared
    /// with the timestamps stored in AldanixInfo.
    /// </summary>
    private static string s_XpzWFApiPath = Path.Combine(AldanixInfoHelper.PackagePath, @"WFApi\WFApi.xpz");
    private static string s_XpzWFLangsPath = Path.Combine(AldanixInfoHelper.PackagePath, @"Languages\WFLanguages.xpz");
    /// <summary>
    /// Workflow generator type of the model found at the start of a specification run, used to
    /// choose the Java or C# output.
    /// </summary>
    private CaldaTro.Common.Entities.GeneratorType m_WFEnvType;
    /// <summary>
    /// Null when the model has no BPM objects or no compatible platform, which turns off all
    /// per-object work during specification.
    /// </summary>
    private PlatformDescriptor m_PlatformDescriptor;
    /// <summary>
    /// True while this class imports workflow packages, so OnBeforeImport does not start a nested
    /// language import.
    /// </summary>
    private bool m_ImportingWFObjects;
    #endregion
    #region Nested Types

    /// <summary>
    /// Work run by ExecuteBatchRefresh while indexing is paused and the saving state is held.
    /// </summary>
    private delegate void BatchRefreshDelegate();

    /// <summary>
    /// Kinds of workflow application told apart by GetWorkflowAppType, which pick how
    /// InjectWorkflowCode rewrites an object.
    /// </summary>
    private enum WorkflowAppType
    {
      Task,
      RuntimeEventHanlder,
      Custom
    }
    #endregion
  }
}
