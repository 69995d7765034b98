/*
 * Defines the knowledge-base object type for data store categories and the lookups other code uses
 * to find them. Its three extra settings, IsDefault, IsUser and DefaultType, are registered as
 * typed properties and read and written by name through the property accessors. Category lists
 * come from the model's own objects when it has any. Otherwise a list is built once from the
 * knowledge base's stored entities, adjusted where an entity carries an "IsDefault" property, and
 * cached on the knowledge base so later calls reuse it. The Get overloads, by contrast, query the
 * model's object collection directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Udm.Framework.Technology;
using Jalnora.Architecture.Common.Errors;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Parts;
using Jalnora.Common.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Language.Semantic;
using Jalnora.Architecture.Common.Descriptors.Semantic;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "DataStoreCategory", "DataStoreCategory", "CaldaTro.Common.Resources.Images, DataStoreCategory", Namespace = "DataStoreCategories", Flags = ObjectTypeFlags.DefaultToDesignModel | ObjectTypeFlags.CanBeCreated | ObjectTypeFlags.CanBeOpened, ModuleAssociation = ModuleAssociation.Mandatory)]
	[KBObjectComposition(true)]
	[System.Runtime.InteropServices.Guid("DCDCDCDC-DFE0-4a57-AE8F-C6E31B0DCBC0")]
	public class DataStoreCategory : KBObject
	{
		/// <summary>
		/// Key under which the built category list is stored on the knowledge base with SetMember
		/// and read back with GetMember; once stored, every later call for that knowledge base gets
		/// that one list.
		/// </summary>
		private const string DATA_STORE_CATEGORIES_CACHE = "DataStoreCategories";
		/// <summary>
		/// Property names for the three extra settings; GeneratorCategory registers and reads its
		/// own settings under these same names.
		/// </summary>
		public static readonly string DEFAULT_DATA_STORE = "IsDefaultCategory";
		public static readonly string IS_USER = "IsUser";
		public static readonly string DEFAULT_TYPE = "DefaultType";
		/// <summary>
		/// Chains to the model-only constructor, so the object is typed by this class's GUID before
		/// the name is assigned.
		/// </summary>
		public DataStoreCategory(KBModel model, string name)
			: this(model)
		{
			this.Name = name;
		}
		private void Initialize()
		{
		}
		/// <summary>
		/// Registers the three extra settings as bool, bool and int properties, then lets the base
		/// class add its own definitions.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			propDefinition.Add(new PropDefinition(DEFAULT_DATA_STORE, typeof(bool)));
			propDefinition.Add(new PropDefinition(IS_USER, typeof(bool)));
            propDefinition.Add(new PropDefinition(DEFAULT_TYPE, typeof(int)));
			base.ExtendObjectPropertyDefinition(propDefinition);
		}
		/// <summary>
		/// Gets the full name, e.g. Data Store 'Default'
		/// </summary>
		/// <see cref="QualifiedName"/>
		/// <returns>Full name</returns>
		public override string GetFullName()
		{
			return string.Format("Data Store '{0}'", this.Name);
		}
		public bool IsUser
		{
			get { return GetPropertyValue<bool>(IS_USER); }
			set { SetPropertyValue(IS_USER, value); }
		}

		public static void Reset(KnowledgeBase kb)
		{ }

		/// <summary>
		/// Prefers the categories stored as objects in this model; only when the model has none
		/// does it fall back to the list cached on the knowledge base.
		/// </summary>
		public static List<DataStoreCategory> GetCategories(KBModel model)
		{
			List<DataStoreCategory> lstFromDB = model.GetObjects<DataStoreCategory>().ToList();
			if (lstFromDB.Any())
			{
				return lstFromDB;
			}
			return GetCategories(model.KB);
		}

		/// <summary>
		/// Searches the list from GetCategories, so it can find a category held only in the
		/// knowledge-base cache, unlike Get(model, id); returns null when no Id matches.
		/// </summary>
		public static DataStoreCategory GetCategory(KBModel model, int categoryId)
		{
			return GetCategories(model).FirstOrDefault((cat) => cat.Id == categoryId);
		}

		/// <summary>
		/// Uses the knowledge base's design model, not the caller's model, to construct the loaded
		/// categories.
		/// </summary>
		private static List<DataStoreCategory> GetCategories(KnowledgeBase kb)
		{
			return GetCategories(kb, kb.DesignModel);
		}

		internal static List<DataStoreCategory> GetCategories(KnowledgeBase kb, KBModel model)
		{
			// Returns the cached list if one was stored earlier; the model argument only matters
			// on the call that builds it.
			List<DataStoreCategory> l = kb.GetMember<List<DataStoreCategory>>(DATA_STORE_CATEGORIES_CACHE);

			if (l == null)
			{
				// Builds one category per stored entity of this type, loading each entity's data
				// into a new instance bound to the given model.
				l = kb.GetEntitiesByType(typeof(DataStoreCategory).GUID).Select(entity => Entity.LoadFrom<DataStoreCategory>(new DataStoreCategory(model), entity)).ToList();
				foreach (var category in l)
				{
					var isDefaultProp = category.SerializedProperties().FirstOrDefault((prop) => prop.Name == "IsDefault");
					var defaultCategoryProp = category.SerializedProperties().FirstOrDefault((prop) => prop.Name == DEFAULT_DATA_STORE);
					// When an entity has a serialized "IsDefault" property but no
					// "IsDefaultCategory" one, the parsed value is ORed into IsDefault: "True"
					// sets it, "False" leaves it as it was, and bool.Parse throws FormatException
					// for any other text.
					if (isDefaultProp != null && defaultCategoryProp == null)
					{
						category.IsDefault |= bool.Parse(isDefaultProp.Value);
					}
				}
				// The same List instance is handed to every later caller, so changes one caller
				// makes to it are seen by all.
				kb.SetMember(DATA_STORE_CATEGORIES_CACHE, l);
			}
			return l;
		}
		public static DataStoreCategory GetCategory(KBModel model, string categoryName)
		{
			// Matches names with case-sensitive invariant comparison, so "default" does not find a
			// category named "Default"; returns null when nothing matches.
			return GetCategories(model).Where((cat) => string.Equals(cat.Name, categoryName, StringComparison.InvariantCulture)).FirstOrDefault();
		}
		/// <summary>
		/// Accepts any non-empty name, so a name of only spaces passes here.
		/// </summary>
		protected override bool ValidateNameString(string name)
		{
			return !string.IsNullOrEmpty(name);
		}

		public bool IsDefault
		{
			get { return GetPropertyValue<bool>(DEFAULT_DATA_STORE); }
			set { SetPropertyValue(DEFAULT_DATA_STORE, value); }
		}
		public int DefaultType
		{
			get { return GetPropertyValue<int>(DEFAULT_TYPE); }
			set { SetPropertyValue(DEFAULT_TYPE, value); }
		}
		/// <summary>
		/// The base class receives this type's GUID, taken from the Guid attribute, which is also
		/// the type key used to find stored entities when the cache is built.
		/// </summary>
		public DataStoreCategory(KBModel model)
			: base(model, typeof(DataStoreCategory).GUID)
		{
			Initialize();
		}

		public static DataStoreCategory Create(KBModel model)
		{
			return KBObject.Create<DataStoreCategory>(model);
		}

		public static DataStoreCategory Get(KBModel model, int id)
		{
			return model.GetObjects<DataStoreCategory>().Get(id);
		}

		public static DataStoreCategory Get(KBModel model, string name)
		{
			// Looks up by a qualified name built from the data store category class and the plain
			// name; GetKey below builds the same name but returns only the entity key.
			QualifiedName qualifiedName = new QualifiedName(ObjClass.DataStoreCategory, name);
			return model.GetObjects<DataStoreCategory>().Get(qualifiedName);
		}

		public static EntityKey GetKey(KBModel model, string name)
		{
			QualifiedName qualifiedName = new QualifiedName(ObjClass.DataStoreCategory, name);
			return model.GetObjects<DataStoreCategory>().GetKey(qualifiedName);
		}

		public static DataStoreCategory Get(KBModel model, Guid guid)
		{
			return model.GetObjects<DataStoreCategory>().Get(guid);
		}

		public static IEnumerable<DataStoreCategory> GetAll(KBModel model)
		{
			return model.GetObjects<DataStoreCategory>();
		}
	}
}
