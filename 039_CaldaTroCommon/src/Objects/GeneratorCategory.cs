/*
 * Defines the generator category object type, which stores IsDefault, IsUser and DefaultType under
 * the same property names as DataStoreCategory, plus its own IsReorg flag. Category lookups first
 * use the design model's category objects. If it has none, they fall back to a dictionary keyed by
 * category Id, built under a lock from the knowledge base's stored entities, adjusted for an
 * "IsDefault" property and cached on the knowledge base. DefaultType also falls back: while its
 * stored value is still the default, it takes the generator of the target model's default
 * environment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework.Technology;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Collections.Graph;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Constraints;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Types;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using Jalnora.Common.Resources;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Objects
{
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "GeneratorCategory", "GeneratorCategory", "CaldaTro.Common.Resources.Images, GeneratorCategory", Namespace = "GeneratorCategories", Flags = ObjectTypeFlags.DefaultToDesignModel | ObjectTypeFlags.CanBeCreated | ObjectTypeFlags.CanBeOpened, ModuleAssociation = ModuleAssociation.Mandatory)]
    [KBObjectComposition(true)]
	[System.Runtime.InteropServices.Guid("ECECECEC-DFE0-4a57-AE8F-C6E31B0DCBC0")]
	public class GeneratorCategory : KBObject
    {
        /// <summary>
        /// Key for the Id-to-category dictionary cached on the knowledge base, kept apart from the
        /// data store category cache.
        /// </summary>
        const string ENVIRONMENT_CATEGORY_CACHE = "EnvironmentCategories";

        public GeneratorCategory(KBModel model, string name)
            : this(model)
        {
            this.Name = name;
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Adds IsReorg plus the three settings named by DataStoreCategory's constants, so both
        /// types hold those settings under identical names, then lets the base add its definitions.
        /// </summary>
        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            propDefinition.Add(new PropDefinition(IS_REORG, typeof(bool)));
            propDefinition.Add(new PropDefinition(DataStoreCategory.IS_USER, typeof(bool)));
            propDefinition.Add(new PropDefinition(DataStoreCategory.DEFAULT_DATA_STORE, typeof(bool)));
            propDefinition.Add(new PropDefinition(DataStoreCategory.DEFAULT_TYPE, typeof(int)));
            base.ExtendObjectPropertyDefinition(propDefinition);
        }

        /// <summary>
        /// Gets the full name, e.g. Generator 'Default'
        /// </summary>
        /// <see cref="QualifiedName"/>
        /// <returns>Full name</returns>
        public override string GetFullName()
        {
            return string.Format("Generator '{0}'", this.Name);
        }

        public static readonly string IS_REORG = "IsReorg";

        public static void Reset(KnowledgeBase kb)
        { }

        /// <summary>
        /// Builds or returns the Id-keyed dictionary for model's knowledge base; the model passed
        /// on the first call is the one the loaded categories are bound to, and later calls get
        /// that cached dictionary whatever model they pass.
        /// </summary>
        private static IDictionary<int, GeneratorCategory> InternalCategories(KBModel model)
        {
            KnowledgeBase kb = model.KB;

            // Locking the knowledge base makes concurrent first callers wait, so only one builds
            // and stores the dictionary; it also contends with any other code that locks the same
            // object.
            lock (kb)
            {
                IDictionary<int, GeneratorCategory> c = kb.GetMember<IDictionary<int, GeneratorCategory>>(ENVIRONMENT_CATEGORY_CACHE);

                if (c == null)
                {
                    // ToDictionary throws ArgumentException if two loaded categories share an Id.
                    c = kb.GetEntitiesByType(typeof(GeneratorCategory).GUID).Select(entity => Entity.LoadFrom<GeneratorCategory>(new GeneratorCategory(model), entity)).ToDictionary(cat => cat.Id, cat => cat);
                    foreach (var category in c)
                    {
                        var isDefaultProp = category.Value.SerializedProperties().FirstOrDefault((prop) => prop.Name == "IsDefault");
                        var defaultCategoryProp = category.Value.SerializedProperties().FirstOrDefault((prop) => prop.Name == DataStoreCategory.DEFAULT_DATA_STORE);
                        // As in DataStoreCategory, a serialized "IsDefault" value is ORed into
                        // IsDefault only when no "IsDefaultCategory" property was stored;
                        // bool.Parse rejects text other than true or false.
                        if (isDefaultProp != null && defaultCategoryProp == null)
                        {
                            category.Value.IsDefault |= bool.Parse(isDefaultProp.Value);
                        }
                    }
					kb.SetMember(ENVIRONMENT_CATEGORY_CACHE, c);
                }
                
                return c;
            }
        }


        public static List<GeneratorCategory> GetCategories(KBModel model)
        {
            // Reads from the design model of model rather than model itself, so models sharing
            // that design model see the same categories here.
            List<GeneratorCategory> lstFromDB = model.GetDesignModel().GetObjects<GeneratorCategory>().ToList();
            if (lstFromDB.Any())
            {
                return lstFromDB;
            }

            
            // Only reached when the design model holds no generator categories; the result is a
            // new list of the cached dictionary's values, so adding to or removing from it leaves
            // the cache unchanged.
            return GetCategories(model.KB, model);
        }

        public static GeneratorCategory GetCategory(KBModel model, string name)
        {
            // Compares names ignoring case with invariant rules, so "default" finds "Default",
            // unlike DataStoreCategory.GetCategory; returns null if none matches.
            return GetCategories(model).FirstOrDefault((cat) => cat.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Goes straight to the cached dictionary without first checking the design model's
        /// objects, unlike the public overload.
        /// </summary>
        internal static List<GeneratorCategory> GetCategories(KnowledgeBase kb, KBModel model)
        {
            return InternalCategories(model).Values.ToList();
        }
        protected override bool ValidateNameString(string name)
        {
            return !string.IsNullOrEmpty(name);
        }

        public bool IsDefault
        {
            get { return GetPropertyValue<bool>(DataStoreCategory.DEFAULT_DATA_STORE); }
            set { SetPropertyValue(DataStoreCategory.DEFAULT_DATA_STORE, value); }
        }
        public bool IsReorg
        {
            get { return GetPropertyValue<bool>(IS_REORG); }
            set { SetPropertyValue(IS_REORG, value); }
        }
        public bool IsUser
        {
            get { return GetPropertyValue<bool>(DataStoreCategory.IS_USER); }
            set { SetPropertyValue(DataStoreCategory.IS_USER, value); }
        }
        [System.ComponentModel.Browsable(false)]
        public int DefaultType
        {
            get
            {
                // While the property descriptor reports the default value, DefaultType is derived:
                // the target model's "DefaultEnvironment" reference is read, and if that
                // environment exists its Generator is returned.
                if (GetPropertyDescriptor(DataStoreCategory.DEFAULT_TYPE).IsDefaultValue)
                {
                    // A missing reference or an environment Id that finds nothing drops through to
                    // the stored value below.
                    GxEnvironmentReference environmentReference = this.Model.Environment.TargetModel.GetPropertyValue<GxEnvironmentReference>("DefaultEnvironment");
                    if (environmentReference != null)
                    {
                        GxEnvironment environment = this.Model.Environment.TargetModel.GetAs<GxModel>().GetEnvironment(environmentReference.Id);
                        if (environment != null)
                            return environment.Generator;
                    }
                }
                // Reached when a value has been set, or when the environment lookup finds nothing.
                return GetPropertyValue<int>(DataStoreCategory.DEFAULT_TYPE);
            }
            set { SetPropertyValue(DataStoreCategory.DEFAULT_TYPE, value); }
        }
        public GeneratorCategory(KBModel model)
            : base(model, typeof(GeneratorCategory).GUID)
        {
            Initialize();
        }

        public static GeneratorCategory Create(KBModel model)
        {
            return KBObject.Create<GeneratorCategory>(model);
        }

        public static GeneratorCategory Get(KBModel model, int id)
        {
            return model.GetObjects<GeneratorCategory>().Get(id);
        }

        /// <summary>
        /// Builds a qualified name from the generator category class and the plain name and looks
        /// it up in the given model's objects, not in the knowledge-base cache that GetCategory may
        /// use.
        /// </summary>
        public static GeneratorCategory Get(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.GeneratorCategory, name);
            return model.GetObjects<GeneratorCategory>().Get(qualifiedName);
        }

        public static EntityKey GetKey(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.GeneratorCategory, name);
            return model.GetObjects<GeneratorCategory>().GetKey(qualifiedName);
        }

        public static GeneratorCategory Get(KBModel model, Guid guid)
        {
            return model.GetObjects<GeneratorCategory>().Get(guid);
        }

        public static IEnumerable<GeneratorCategory> GetAll(KBModel model)
        {
            return model.GetObjects<GeneratorCategory>();
        }
    }
}
