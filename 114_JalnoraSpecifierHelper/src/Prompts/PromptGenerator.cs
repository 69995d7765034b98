/*
 * Turns prompt definition files (*.pml) found in the design model's KB user directory into saved
 * prompt objects. Generate deserializes each file into a Prompt and passes it to GeneratePrompt.
 * GeneratePrompt creates or reuses a named object, chooses a web, win or SD builder, and saves the
 * object. Each builder renders one or more templates through ApplyTemplate and imports the
 * resulting XML into an object part. Files are processed under a named mutex. After the loop, the
 * stored date of each prompt's specification output is moved back to the copy model date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Templates;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Specifier.Helper.Resources;
using Jalnora.Udm.Framework;

using GeneratorParameters = Jalnora.Common.Helpers.Templates.Generator.GeneratorParameters;

namespace Jalnora.Specifier.Helper.Prompts
{
    /// <summary>
    /// Bound to one target model. Prompts are created and saved in that model's design model, while
    /// transaction dates and copy-model dates are read and written on the target model itself.
    /// </summary>
    public class PromptGenerator
    {
        /// <summary>
        /// Used both as the file search pattern and as the key of the critical-section mutex taken
        /// in Generate.
        /// </summary>
        const string k_PromptDefinitionMask = "*.pml";
        /// <summary>
        /// Output id passed to LoadVersionIndependentOutput and SaveVersionIndependentOutput in the
        /// date pass at the end of Generate.
        /// </summary>
        const int k_GeneratedSpecificationOutput = 400;
      
        private readonly IProgressListener m_ProgressListener;
        private readonly KBModel m_DesignModel;
        private readonly KBModel m_TargetModel;

        /// <summary>
        /// The design model is resolved once here, so every later lookup, creation and template
        /// parameter uses the same instance.
        /// </summary>
        public PromptGenerator(KBModel targetModel, IProgressListener progressListener)
        {
            m_TargetModel = targetModel;
            m_DesignModel = targetModel.GetDesignModel();
            m_ProgressListener = progressListener;
        }

        /// <summary>
        /// Appends each successfully generated prompt to the caller's list. The final date pass
        /// walks the whole list, so objects already in it before the call are adjusted too. The
        /// generator value is only used to get the output type id under which transaction dates are
        /// saved.
        /// </summary>
        public void Generate(List<KBObject> generatedPrompts, int generator)
        {       
            int outputType = KBObjectHelper.GetSpecifierOutputTypeId(generator);

            //We lock to avoid reading the file while another process is writing it
            using (IdentitylessMutex mutex = WinteDaemon.GetWinteCriticalSectionReferenceProcessorMutex(k_PromptDefinitionMask))
            using (ScopedModelObjectCache modelCache = new ScopedModelObjectCache())
            {
                // The directory is listed once when the loop starts, in no guaranteed order.
                foreach (string promptDefinitionPath in Directory.GetFiles(m_DesignModel.KB.UserDirectory, k_PromptDefinitionMask))
                {
                    // The catch is per file, so one bad definition does not stop the others. The
                    // file is deleted only on success, so a failing definition stays on disk and
                    // is picked up by the next run.
                    try
                    {
                        Prompt promptDefinition = XmlSerializer<Prompt>.Deserialize(promptDefinitionPath);
                        KBObject promptObject = this.GeneratePrompt(promptDefinition);

                        //Actualizo la fecha del KBModel del DefiningTransaction con la del Prompt para cuando cierre la regeneracion, no se propaguen cambios (al agregar los objetos no actualize la fecha)
                        if (promptDefinition.DefiningTransaction != 0)
                        {
                            // Only done when the definition names a transaction; a value of 0
                            // skips the date update.
                            EntityKey transactionKey = new EntityKey(ObjClass.Transaction, promptDefinition.DefiningTransaction);
                            m_TargetModel.SaveEntityDate(transactionKey, outputType, 0, DateTime.UtcNow);
                        }

                        // Deletion follows the save and the date update. If the delete throws, the
                        // prompt is already saved but is not added to the result list.
                        File.Delete(promptDefinitionPath);
                        generatedPrompts.Add(promptObject);
                    }
                    catch (Exception ex)
                    {
                        ExceptionManager.LogException(ex);
                        m_ProgressListener.NotifyMessage(Messages.FormatErrorProcessing(promptDefinitionPath, ex.Message));

                        // Only a ValidationException wrapped as the inner exception contributes
                        // extra lines, one per entry in its error-only output list.
                        if (ex.InnerException != null && ex.InnerException is ValidationException)
                        {
                            foreach (OutputError error in ((ValidationException)ex.InnerException).Output.OnlyErrors)
                                m_ProgressListener.NotifyMessageEx(MessageIcon.MessageList_MsgError, error.Text);
                        }
                    }
                }
            }

            //Actualizo la fecha del ModelCopy con la del Prompt para cuando cierre la regeneracion, no se actualize el modelo dependiente
            DateTime copyDate;
            int hashCode;
            // The copy date is read once, outside the mutex, and then compared against every
            // generated prompt.
            m_TargetModel.ReadCopyModelDate(out copyDate, out hashCode);
            foreach (KBObject generatedPrompt in generatedPrompts)
            {
                DateTime promptDate;
                byte[] specResult;
                // Only rewritten when the output exists and is newer than the copy date. For
                // example, a promptDate of 10:05 and a copyDate of 10:00 cause the same bytes to
                // be saved again stamped 10:00; a promptDate of 09:55 is left alone.
                if (generatedPrompt.LoadVersionIndependentOutput(k_GeneratedSpecificationOutput, 0, out promptDate, out specResult) 
                    && promptDate > copyDate)
                {
                    generatedPrompt.SaveVersionIndependentOutput(k_GeneratedSpecificationOutput, 0, copyDate, specResult);
                }
            }
        }

        /// <summary>
        /// Writes the converted UDM table id back into the definition, so the templates see the
        /// converted id and not the one from the file.
        /// </summary>
        private KBObject GeneratePrompt(Prompt promptDefinition)
        {
            int tableId = CaldaTro.Common.Services.CalroRaServices.Tables.GetUdmTableId(m_DesignModel, promptDefinition.Info.Table.TableId);
            promptDefinition.Info.Table.TableId = tableId;

            Guid promptClass = ObjClass.FromShortObjClass(promptDefinition.Info.Class);
            string promptName = promptDefinition.Info.Name;

            // An object with the same class and name is reused and overwritten. If several match,
            // the first one is taken.
            KBObject promptObject = m_DesignModel.Objects.GetByName(null, promptClass, promptName).FirstOrDefault();
            if (promptObject == null)
                promptObject = KBObject.Create(m_DesignModel, promptClass);

            Table promptTable = Table.Get(m_DesignModel, tableId);
            promptObject.Name = promptName;
            promptObject.Description = promptDefinition.Info.Desc;
            promptObject.SetPropertyValue("IsPrompt", true);
            promptObject.SetPropertyValue("PMPTAssocTable", new KBObjectReference(promptTable));
            promptObject.Parent = GetPromptParent(promptTable);

            m_ProgressListener.NotifyMessage(Messages.FormatCreatingPrompt(promptName, promptDefinition.Info.Table.TableName));

            // Any other class throws before saving, so a newly created object is never saved.
            // Generate catches that exception for the file.
            if (promptClass == ObjClass.WebPanel)
                this.GenerateWebPrompt((WebPanel)promptObject, promptDefinition);
            else if (promptClass == ObjClass.WorkPanel)
                this.GenerateWinPrompt((WorkPanel)promptObject, promptDefinition);
            else if (promptClass == ObjClass.SDPanel)
                this.GenerateSDPrompt(promptObject, promptDefinition, promptTable);
            else
                throw new ArgumentException(Messages.FormatUnexpectedPromptClass(promptDefinition.Info.Class));

            // Saving is allowed on a read-only model only for the duration of this save, and the
            // finally block resets the flag even when saving fails. A failure is rethrown with the
            // object's full name.
            try
            {
                KBObjectSavePreferences preferences = new KBObjectSavePreferences();
                preferences.UpdateParentModels = true;
                promptObject.Model.AllowSaveInReadOnly = true;
                promptObject.Save(preferences);
                return promptObject;
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                throw new GxException(Messages.FormatErrorSaving(promptObject.GetFullName(), ex.Message), ex);
            }
            finally
            {
                promptObject.Model.AllowSaveInReadOnly = false;
            }
        }

        /// <summary>
        /// Walks up from the first associated transaction's parent to the nearest Module or Folder.
        /// If the table has no transaction, or the chain ends without a Module or Folder, the
        /// table's module is returned. Example: a transaction in a folder that sits inside a module
        /// yields the folder.
        /// </summary>
        internal static KBObject GetPromptParent(Table promptTable)
        {
            KBObject parent = null;
            if (promptTable.AssociatedTransactions.Count > 0)
            {
                parent = promptTable.AssociatedTransactions[0].Parent;

                while (parent != null &&
                       parent.Type != KBObjectClasses.Module &&
                       parent.Type != KBObjectClasses.Folder)
                {
                    parent = parent.Parent;
                }

                if (parent != null)
                    return parent;
            }

            return promptTable.Module;
        }

        /// <summary>
        /// Imports five parts in order: variables, web form, events, rules and conditions, each
        /// from its own template with default parameters.
        /// </summary>
        private void GenerateWebPrompt(WebPanel webPanel, Prompt promptDefinition)
        {
            webPanel.SetPropertyValue("IsPrompt", true);
            this.GeneratePromptPart(webPanel, promptDefinition, webPanel.Variables, "PromptVariables.dkt");
            this.GeneratePromptPart(webPanel, promptDefinition, webPanel.WebForm, "PromptWebForm.dkt");
            this.GeneratePromptPart(webPanel, promptDefinition, webPanel.Events, "PromptEvents.dkt");
            this.GeneratePromptPart(webPanel, promptDefinition, webPanel.Rules, "PromptRules.dkt");
            this.GeneratePromptPart(webPanel, promptDefinition, webPanel.Conditions, "PromptConditions.dkt");

            WebPanel master;
            // A WebFormDefaults value of 0 selects the RwdPromptMasterPage master and turns auto
            // focus off; any other value selects PromptMasterPage.
            if (webPanel.Model.GetDesignModel().GetPropertyValue<int>("WebFormDefaults") == 0)
            {
                master = WebPanel.ResolveName(webPanel.Module, "RwdPromptMasterPage"); 
                webPanel["WEB_AUTO_FOCUS"] = "No";
            }
            else
                master = WebPanel.ResolveName(webPanel.Module, "PromptMasterPage");

            // The master page is assigned only if the named panel exists and is marked as a
            // master. Otherwise any existing MasterPage value is left unchanged.
            if (master != null && master.GetPropertyValue<string>("WEB_COMP") == "Master")
                webPanel["MasterPage"] = new WebPanelReference(master);
        }

        /// <summary>
        /// Same sequence as the web prompt, but with the WinForm part and no master page handling.
        /// </summary>
        private void GenerateWinPrompt(WorkPanel workPanel, Prompt promptDefinition)
        {
            workPanel.SetPropertyValue("IsPrompt", true);
            this.GeneratePromptPart(workPanel, promptDefinition, workPanel.Variables, "PromptVariables.dkt");
            this.GeneratePromptPart(workPanel, promptDefinition, workPanel.WinForm, "PromptWinForm.dkt");
            this.GeneratePromptPart(workPanel, promptDefinition, workPanel.Events, "PromptEvents.dkt");
            this.GeneratePromptPart(workPanel, promptDefinition, workPanel.Rules, "PromptRules.dkt");
            this.GeneratePromptPart(workPanel, promptDefinition, workPanel.Conditions, "PromptConditions.dkt");
        }

        /// <summary>
        /// Four templates are rendered to strings, and those strings are handed to the SD panel
        /// template as properties. Only the SD panel part is imported.
        /// </summary>
        private void GenerateSDPrompt(KBObject sdPanel, Prompt promptDefinition, Table associatedTable)
        {
            if (associatedTable != null)
                sdPanel.SetPropertyValue("caption", associatedTable.Description);

            GeneratorParameters parameters = CreateTemplateParameters(sdPanel, promptDefinition);

            //Pre-procesar variables e eventos en formato StructuredData (no se importa en otras partes)
            string variables = this.ApplyTemplate("PromptVariables.dkt", parameters);
            string events = this.ApplyTemplate("PromptEvents.dkt", parameters);
            string rules = this.ApplyTemplate("PromptRules.dkt", parameters);
            string conditions = this.ApplyTemplate("PromptConditions.dkt", parameters);

            // A fresh parameter set, so the four earlier renders ran without these extra
            // properties.
            GeneratorParameters sdPanelParameters = CreateTemplateParameters(sdPanel, promptDefinition);
            sdPanelParameters.Properties["Variables"] = variables;
            sdPanelParameters.Properties["Events"] = events;
            sdPanelParameters.Properties["Rules"] = rules;
            sdPanelParameters.Properties["Conditions"] = conditions;

            this.GeneratePromptPart(sdPanel, promptDefinition, sdPanel.Parts[CaldaTro.Common.PartType.SDPanel], "PromptSDPanel.dkt", sdPanelParameters);
        }

        private void GeneratePromptPart(KBObject promptObject, Prompt promptDefinition, KBObjectPart part, string templateFilename)
        {
            this.GeneratePromptPart(promptObject, promptDefinition, part, templateFilename, null);
        }

        /// <summary>
        /// When no parameters are given, the default Model, Object and Definition set is built for
        /// this call.
        /// </summary>
        private void GeneratePromptPart(KBObject promptObject, Prompt promptDefinition, KBObjectPart part, string templateFilename, GeneratorParameters templateParameters)
        {
            if (templateParameters == null)
                templateParameters = this.CreateTemplateParameters(promptObject, promptDefinition);

            string html = this.ApplyTemplate(templateFilename, templateParameters);

            using (StringReader reader = new StringReader(html))
            {
                using (XmlTextReader xmlReader = new XmlTextReader(reader))
                {
                    // With no resolver, the reader does not fetch external entities or DTDs while
                    // the part is imported.
                    xmlReader.XmlResolver = null;
                    BLServices.KnowledgeManager.ImportInPart(xmlReader, part);
                }
            }
        }

        /// <summary>
        /// Templates are loaded from a Templates folder next to the executing assembly. The
        /// template is written into a memory stream and read back as a string. Any failure or
        /// reported error throws a GxException whose message joins all the errors, one per line.
        /// </summary>
        private string ApplyTemplate(string templateFilename, GeneratorParameters parameters)
        {
            using (MemoryStream templateMemory = new MemoryStream())
            {
                using (StreamWriter templateWriter = new StreamWriter(templateMemory))
                {
                    string templatePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Templates\" + templateFilename);
                    List<string> errors;
                    if (Generator.Generate(templateWriter, templatePath, parameters, out errors) && errors.Count == 0)
                    {
                        // StreamWriter buffers its output. Without this flush the memory stream
                        // could be empty or incomplete when it is read back.
                        templateWriter.Flush();

                        templateMemory.Position = 0;
                        using (StreamReader templateReader = new StreamReader(templateMemory))
                        {
                            return templateReader.ReadToEnd();
                        }
                    }
                    else
                        throw new GxException(string.Join(Environment.NewLine, errors.ToArray()));
                }
            }
        }

        /// <summary>
        /// Templates reach the model, the prompt object and the definition through these three
        /// keys. GenerateSDPrompt adds its four extra keys with the indexer after this call.
        /// </summary>
        private GeneratorParameters CreateTemplateParameters(KBObject promptObject, Prompt promptDefinition)
        {
            GeneratorParameters templateParameters = new GeneratorParameters();
            templateParameters.Properties.Add("Model", promptObject.Model);
            templateParameters.Properties.Add("Object", promptObject);

            templateParameters.Properties.Add("Definition", promptDefinition);
            return templateParameters;
        }
    }
}
