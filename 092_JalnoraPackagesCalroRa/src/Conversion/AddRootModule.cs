/*
 * For each design model, puts objects under the model's root module, clears the parent of objects
 * that do not use modules, and then tries to delete the root folder. Execute wraps each model in a
 * read-only save override and records a failure for that model without stopping the others.
 * SaveObject reports and swallows errors for each object, so one failing object does not abort its
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Conversion
{
    /// <summary>
    /// Moves all objects that use modules under the root module, taking them out of the root folder, and then deletes the root folder.
    /// </summary>
    internal class AddRootModule : IConversion
    {
        /// <summary>
        /// This folder id is tried first when locating the root folder. If no folder has this id,
        /// the first folder without a parent is used instead.
        /// </summary>
        private const int RootFolderId = 1;

        /// <summary>
        /// Shared save options: no new version, no validation or checksum, and saving allowed
        /// outside design, so objects are rewritten in place.
        /// </summary>
        private static readonly KBObjectSavePreferences s_SavePreferences = new KBObjectSavePreferences()
        {
            CreateNewVersion = false,
            SkipValidation = true,
            SkipChecksum = true,
            AllowSaveInNoDesign = true,
        };

        public string Id
        {
            get { return "ADD_ROOT_MODULE"; }
        }

        public string Message
        {
            get { return Messages.ConvertingToModules; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            bool error = false;
            foreach (KBModel model in kb.Models.Where(mdl => mdl == mdl.GetDesignModel()))
            {
                // Set before the work and reset in finally, so saves are allowed only while this
                // model is being converted, even if ExecuteOnModel throws.
                model.AllowSaveInReadOnly = true;
                try
                {
                    ExecuteOnModel(model);
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException(ex);
                    CommonServices.Output.AddErrorLine(ex);
                    error = true;
                }
                finally
                {
                    model.AllowSaveInReadOnly = false;
                }
            }

            // If any model threw, the whole conversion returns false and stays unrecorded, so it
            // runs again on the next open.
            return !error;
        }

        public bool IsNeededFrom90
        {
            get
            {
                return false;
            }
        }

        private static void ExecuteOnModel(KBModel model)
        {
            Module rootModule = model.RootModule;

            //now consider the roodfolders. get the first one
            Folder rootFolder = Folder.Get(model, RootFolderId);
            if (rootFolder == null)
                rootFolder = Folder.GetAll(model).FirstOrDefault(f => f.Parent == null);

            // With no folder by id and no parentless folder, the model is left untouched.
            if (rootFolder == null) return;

            //Save any way
            SaveObject(rootFolder, rootModule);

            //move all objects that need to be moved under the root module
            foreach (KBObject item in model.Objects)
            {
                // An object is moved in three cases: it uses modules but has no parent (modules
                // themselves excluded); it does not use modules but has a parent; or it uses
                // modules and its name contains a dot, which SaveObject then renames.
                if (((item.UsesModule() && item.Type != Jalnora.Architecture.Common.KBObjectClasses.Module && item.Parent == null)
                    || (!item.UsesModule() && item.Parent != null)
                    || (item.UsesModule() && item.Name.Contains("."))))
                {
                    SaveObject(item, rootModule);
                }
            }

            //now move the objects still inside the folder
            var children = new List<KBObject>(rootFolder.Objects);
            // The loop runs over a copy of the folder's contents taken beforehand, because
            // SaveObject reparents each child and that may change the folder's collection while it
            // is being read.
            foreach (var child in children)
            {
                SaveObject(child, rootModule);
            }

            //finally try to delete the folder
            try
            {
                // A failed delete is only logged and does not mark the model as failed.
                rootFolder.Delete();
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }
        }

        /// <summary>
        /// Writes a progress line, reparents the object and saves it with the shared preferences.
        /// Exceptions are sent to the output and the log but are not rethrown.
        /// </summary>
        private static void SaveObject(KBObject kbObject, Module rootModule)
        {
            CommonServices.Output.AddLine(Messages.FormatProcessingEntity(kbObject.GetFullName()));
            try
            {
                if (kbObject.UsesModule())
                {
                    //set null the parent in order to make sure the references will be updated
                    kbObject.Parent = null;
                    kbObject.Parent = rootModule;

                    if (kbObject.Name.Contains("."))
                    {
                        // Dots become underscores, so for example "A.B" is saved as "A_B", and a
                        // warning shows the new name.
                        string newName = kbObject.Name.Replace(".", "_");
                        kbObject.Name = newName;
                        CommonServices.Output.AddWarningLine(Messages.FormatObjectRenamed(newName));
                    }
                }
                else
                {
                    // Objects that do not use modules end up with no parent.
                    kbObject.Parent = null;
                }

                kbObject.Save(s_SavePreferences);
            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex);
                ExceptionManager.LogException(ex);
            }
        }
    }
}
