/*
 * Looks up, lists, creates and chooses form classes in a knowledge base model. Every public lookup
 * first switches to the model's design model. Each stored entity is copied into a new
 * FormClassEntity and wrapped in a FormClass. The default class for a form document is chosen in
 * this order: the object's environment, the classes the environment allows, the ids the document
 * already holds, and finally a newly created class. GetListForEnvironment never returns an empty
 * list, because it creates a class named after the form type when none exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Search;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework.References;


using System.Collections;
using Jalnora.Common;
using CaldaTro.Common.ModelParts;


namespace CaldaTro.Common.Parts.Form.DOM
{
    public class FormClassManager
    {
        /// <summary>
        /// Looks the entity up by the FormClassEntity type GUID and the numeric id. It returns null
        /// when no entity matches, and callers wrap or test that result.
        /// </summary>
        public static CaldaTro.Common.Parts.Form.FormClassEntity GetEntity(Jalnora.Architecture.Common.Objects.KBModel model, int formClassId)
        {
            Entity e = model.Objects.GetEntity(typeof(FormClassEntity).GUID, formClassId);
            if (e != null)
            {
                FormClassEntity entity = new FormClassEntity(model);
                Entity.LoadFrom(entity, e);
                return entity;
            }
            return null;
        }

        static CaldaTro.Common.Parts.Form.FormClassEntity GetEntityByName(Jalnora.Architecture.Common.Objects.KBModel model, string formClassName)
        {
            // Only the first entity returned for the name is loaded, so if several classes share a
            // name, the enumeration order decides which one wins.
            foreach (Entity e in model.Objects.GetEntities(typeof(FormClassEntity).GUID, formClassName))
            {
                FormClassEntity entity = new FormClassEntity(model);
                Entity.LoadFrom(entity, e);
                return entity;
            }
            return null;
        }

        static CaldaTro.Common.Parts.Form.FormClassEntity GetEntityByGuid(Jalnora.Architecture.Common.Objects.KBModel model, Guid formClassGuid)
        {
            Entity e = model.Objects.GetEntity(formClassGuid);
            if (e != null)
            {
                FormClassEntity entity = new FormClassEntity(model);
                Entity.LoadFrom(entity, e);
                return entity;
            }
            return null;
        }

        static CaldaTro.Common.Parts.Form.FormClassEntity CreateEntity(Jalnora.Architecture.Common.Objects.KBModel model, FormType formType, string formClassName, Guid formClassGuid)
        {
            FormClassEntity formClass = new FormClassEntity(model);
            formClass.FormType = formType;
            formClass.Name = formClassName;
            // Guid.Empty means "no guid requested", and the new entity keeps the guid it already
            // has.
            if (!formClassGuid.Equals(Guid.Empty))
            {
                formClass.Guid = formClassGuid;
            }
            // Saved immediately, so the class exists in the model before it is wrapped and
            // returned.
            formClass.Save();
            return formClass;
        }

        static List<FormClass> GetListForEnvironment(GxEnvironment env)
        {
            // A missing FormClassSelector property gives a null id list, and the overload then
            // lists every class of the environment's form type.
            var selector = env.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.FormClassSelector>("FormClassSelector");
            return GetListForEnvironment(env, (selector == null) ? null : selector.List);
        }

        /// <summary>
        /// Resolves the class to use for a document in an environment. It returns the first class
        /// in the environment's list that the document already has a definition for. Failing that,
        /// it returns any document definition whose class still exists. Otherwise it returns the
        /// first class in the environment list.
        /// </summary>
        static FormClass Get(FormDocument doc, GxEnvironment env)
        {
            List<FormClass> envFormList = GetListForEnvironment(env);
            foreach (var formClass in envFormList)
            {
                if (doc.Definitions.ContainsKey(formClass.Id))
                    return formClass;
            }

            if (doc.Definitions.Count > 0)
            {
                foreach (int id in doc.Definitions.Keys)
                {
                    // Skips ids that are no longer in the model.
                    FormClass found = Get(env.Model, id);
                    if (found != null)
                        return found;
                }
            }

            // Safe to index because GetListForEnvironment adds a newly created class when it would
            // otherwise be empty.
            return envFormList[0];
        }
        #region public management
        public static EntityReference GetReference(KBModel model, Jalnora.Udm.Framework.EntityKey key, int formClassId)
        {
            // References are built against the design model, the same model the entity is read
            // from.
            model = model.GetDesignModel();

            FormClassEntity entity = GetEntity(model, formClassId);
            EntityReferenceTo referenceTo = new EntityReferenceTo(entity.Key, Jalnora.Udm.Framework.References.LinkType.UsedObject, ReferenceType.Normal);

            return new EntityReference(model, key, referenceTo);
        }

        public static FormClass Get(Jalnora.Architecture.Common.Objects.KBModel model, int formClassId)
        {
            FormClassEntity entity = GetEntity(model.GetDesignModel(), formClassId);

            return entity == null ? null : new FormClass(entity);
        }

        public static FormClass GetByName(Jalnora.Architecture.Common.Objects.KBModel model, string formClassName)
        {
            FormClassEntity entity = GetEntityByName(model.GetDesignModel(), formClassName);
            return entity == null ? null : new FormClass(entity);
        }

        public static FormClass GetByGuid(Jalnora.Architecture.Common.Objects.KBModel model, Guid formClassGuid)
        {
            FormClassEntity entity = GetEntityByGuid(model.GetDesignModel(), formClassGuid);
            return entity == null ? null : new FormClass(entity);
        }

        /// <summary>
        /// Builds the list in two passes. First come the selector ids, in their given order,
        /// keeping only ids that exist and match the environment's form type; each element of
        /// formClassIdList must be an int for Cast&lt;int&gt;. Then every other class of that type
        /// in the model is appended. Repeated ids in formClassIdList are added more than once,
        /// because only the second pass checks for ids already in the list.
        /// </summary>
        public static List<FormClass> GetListForEnvironment(GxEnvironment env, IEnumerable formClassIdList)
        {
            List<FormClass> list = new List<FormClass>();

            KBModel model = env.Model.GetDesignModel();

            FormType formType = ModelDefinitionsHelper.GetFormType(env.Generator);

            if (formClassIdList != null)
            {
            	list.AddRange(
            		from formClassId in formClassIdList.Cast<int>()
                	let entity = FormClassManager.GetEntity(model, formClassId)
                	where entity != null && entity.FormType == formType
                	select new FormClass(entity));
            }

            foreach (Entity e in model.Objects.GetAllEntities(typeof(FormClassEntity).GUID))
            {
            	// Skips classes already added from the selector list, so the selector order is
            	// kept and no class from the model is added twice.
            	if (!list.Any(formClass => formClass.Id == e.Id))
                {
            		FormClassEntity entity = new FormClassEntity(model);
                Entity.LoadFrom(entity, e);

                    if (entity.FormType == formType)
                    {
                        list.Add(new FormClass(entity));
                    }
                }
            }
            // Creates a class named after the form type, such as "Mobile". CanEdit treats a class
            // named this way as read-only.
            if (list.Count == 0)
            {
                list.Add(FormClassManager.Create(model, formType, formType.ToString()));
            }

            return list;
        }

        /// <summary>
        /// Returns every form class of every form type, unfiltered and in the order the model
        /// enumerates them.
        /// </summary>
        public static IList<FormClass> GetAll(Jalnora.Architecture.Common.Objects.KBModel model)
        {
            List<FormClass> list = new List<FormClass>();
            model = model.GetDesignModel();
            foreach (Entity e in model.Objects.GetAllEntities(typeof(FormClassEntity).GUID))
            {
                FormClassEntity entity = new FormClassEntity(model);
                Entity.LoadFrom(entity, e);
                list.Add(new FormClass(entity));
            }
            return list;
        }

        /// <summary>
        /// Chooses the environment in one of two ways. A main object uses the environment from its
        /// AppGenerator property. Any other object, or a main object without that property, uses
        /// the environment of its model, mapping an environment-content model to its target model.
        /// Without any environment, it falls back to the document's own class ids, or to a newly
        /// created Windows class.
        /// </summary>
        public static FormClass GetDefault(FormDocument doc, Jalnora.Architecture.Common.Objects.KBObject kbObj)
        {
            GxEnvironment env = null;
            if (kbObj.GetPropertyValue<bool>("IsMain"))
            {
                Common.CustomTypes.EnvironmentCategoryReference envRef = kbObj.GetPropertyValue<CaldaTro.Common.CustomTypes.EnvironmentCategoryReference>("AppGenerator");
                if (envRef != null)
                {
                    env = envRef.Definition;
                }
            }

            if (env == null)
            {
                KBModel model = kbObj.Model;
                // Environment-content models carry no environment of their own here, so the target
                // model is used to find the GxModel environment.
                if (model.Type == ModelType.EnvironmentContent)
                    model = model.Environment.TargetModel;

                if (model != null)
                {
                    GxModel gxModel = model.GetAs<GxModel>();
                    env = gxModel.Environment;
                }
            }

            if (env == null)
            {
                if (doc.Definitions.Count > 0)
                {
                    foreach (int id in doc.Definitions.Keys)
                    {
                        FormClass found = Get(kbObj.Model, id);
                        if (found != null)
                            return found;
                    }
                }

                // Each call that reaches this point saves a new class named "Windows".
                return Create(kbObj.Model, FormType.Windows, FormType.Windows.ToString());
            }

            return Get(doc, env);
        }

        public static FormClass GetDefault(WinFormPart part)
        {
            return GetDefault(part.MyDocument, part.KBObject);
        }

        /// <summary>
        /// Finds the environment whose generator equals genId. Reorg environments are only
        /// considered after every other environment has been checked, so a regular environment with
        /// the same generator takes precedence.
        /// </summary>
        public static FormClass GetFormClass(int genId, WinFormPart part)
        {
            KBModel model = part.KBObject.Model;
            if (model.Type == ModelType.EnvironmentContent)
                model = model.Environment.TargetModel;

            GxEnvironment reorgEnv = null;
            GxModel gxModel = model.GetAs<GxModel>();
            foreach (GxEnvironment env in gxModel.Environments)
            {
                // Only the last reorg environment seen is kept for the fallback check below.
                if (env.IsReorgGen)
                {
                    reorgEnv = env;
                    continue;
                }

                if (env.Generator == genId)
                    return Get(part.MyDocument, env);
            }

            if (reorgEnv != null && reorgEnv.Generator == genId)
            {
                return Get(part.MyDocument, reorgEnv);
            }

            // If no environment uses genId, the same default applies as for the part in general.
            return GetDefault(part);
        }

        public static FormClass Create(KBModel model, FormType formType, string formClassName, Guid formClassGuid)
        {
            return new FormClass(CreateEntity(model.GetDesignModel(), formType, formClassName, formClassGuid));
        }

        public static FormClass Create(KBModel model, FormType formType, string formClassName)
        {
            return Create(model, formType, formClassName, Guid.Empty);
        }

        /// <summary>
        /// The form type comes from the environment's generator, so the class will match the lists
        /// GetListForEnvironment builds for that environment.
        /// </summary>
        public static FormClass Create(GxEnvironment env, string formClassName)
        {
            FormType formType = ModelDefinitionsHelper.GetFormType(env.Generator);

            return Create(env.Model, formType, formClassName, Guid.Empty);
        }

        #endregion

        /// <summary>
        /// Searches by name across all form types in the design model.
        /// </summary>
        public static bool NameExists(KBModel model, string formClassName)
        {
            return model.GetDesignModel().Objects.GetEntities(typeof(FormClassEntity).GUID, formClassName).Any();
        }
    }
}
