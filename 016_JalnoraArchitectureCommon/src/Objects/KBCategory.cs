/*
 * Defines the category object kind: a KBObject with no module or folder that groups other objects.
 * Membership has two sources. Standard members are the objects whose references point at the
 * category. Dynamic members come from providers in a static list shared by every category. Three
 * extra properties (ShowInModelTree, Query, Properties) join the property definition and are read
 * through typed accessors. Names must start with a letter, and the names in BuiltInCategories are
 * reserved, compared without case.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.References;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Objects
{
    [KBObjectDescriptor("38E2D36B-1E01-4dd2-B06C-C38C13516096", "Category", "Category", "Jalnora.Architecture.Common.Resources.Icons,Category", ObjectTypeFlags.NoCreatable | ObjectTypeFlags.NoFolder,
       Namespace = "Categories", ModuleAssociation = ModuleAssociation.NoModule)]
    [Guid("00000000-0000-0000-0000-000000000006")]
    public class KBCategory : KBObject, IDescriptive, ICategoryVisitable
    {
        #region Constructors

        public KBCategory(KBModel model)
            :base(model, EntityType.BuiltInType.Category)
        {}
        #endregion

        /// <summary>
        /// Adds to a process-wide static list with no duplicate check and no removal. Each
        /// registered provider then feeds DynamicMembers, ContainsMember and Accept of every
        /// category in every model.
        /// </summary>
        public static void AddDynamicMemberProvider(IDynamicMemberProvider provider)
        {
            s_DynamicMemberProviders.Add(provider);
        }

        #region Create and Get
        public static KBCategory Create(KBModel model)
        {
            return KBObject.Create<KBCategory>(model);
        }
        public static KBCategory Get(KBModel model, int id)
        {
            return model.GetObjects<KBCategory>().Get(id);
        }
        /// <summary>
        /// Only the plain name is passed. The qualified name is built with the built-in category
        /// type as its namespace.
        /// </summary>
        public static KBCategory Get(KBModel model, string name)
        {
            return model.GetObjects<KBCategory>().Get(new QualifiedName(EntityType.BuiltInType.Category, name));
        }
        public static IEnumerable<KBCategory> GetAll(KBModel model)
        {
            return model.GetObjects<KBCategory>();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Base definitions come first. ShowInModelTree is then added as a UI-visible bool
        /// defaulting to false, and Query and Properties as plain strings. The accessors below read
        /// and write these names.
        /// </summary>
        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);
            propDefinition.Add(new PropDefinition(ShowInModelTreeProperty, typeof(bool), "UI", Jalnora.Architecture.Common.Resources.Messages.ShowThisCategoryintheModelTree, false));
            propDefinition.Add(new PropDefinition(QueryProperty, typeof(string)));
            propDefinition.Add(new PropDefinition(PropertiesProperty, typeof(string)));
        }

        private const string ShowInModelTreeProperty = "ShowInModelTree";
        private const string QueryProperty = "Query";
        private const string PropertiesProperty = "Properties";

        public string PropertiesFilter
        {
            get { return GetPropertyValue<string>(PropertiesProperty); }
            set { SetPropertyValue(PropertiesProperty, value); }
        }
        public string Query
        {
            get { return GetPropertyValue<string>(QueryProperty); }
            set { SetPropertyValue(QueryProperty, value); }
        }


        public bool ShowInModelTree
        {
            get { return GetPropertyValue<bool>(ShowInModelTreeProperty); }
            set { SetPropertyValue(ShowInModelTreeProperty, value); }
        }


        /// <summary>
        /// True when either string has content. A category with Query "x" and no Properties filter
        /// is dynamic; one with both null or empty is not.
        /// </summary>
        public bool IsDynamic
        {
            get { return !String.IsNullOrEmpty(PropertiesFilter) || !String.IsNullOrEmpty(Query); }
        }

        /// <summary>
        /// Built-in status rests only on the name. A category named "main programs" counts as built
        /// in whatever its Guid.
        /// </summary>
        public bool IsBuiltIn
        {
            get { return IsReservedName(Name); }
        }
        #endregion


        /// <summary>
        /// Accepts any name whose first character is an ASCII letter, followed by anything.
        /// "Sales1" passes and "1Sales" fails.
        /// </summary>
        static readonly Regex s_RegexValidateName = new Regex(@"^[a-zA-Z].*$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        protected override Regex RegexValidateName
        {
            get { return s_RegexValidateName; }
        }

        #region Reserved Names.

        /// <summary>
        /// Compares case-insensitively with the invariant culture against BuiltInNames, so
        /// "TOBEDEFINED" matches. A null name matches nothing.
        /// </summary>
        public static bool IsReservedName(string name)
        {
            return Array.Exists(BuiltInCategories.BuiltInNames, delegate(string reservedName)
            {
                return reservedName.Equals(name, StringComparison.InvariantCultureIgnoreCase);
            });
        }
        #endregion



        /// <summary>
        /// Of the references pointing at this category, only those coming from a category are kept,
        /// each reloaded by id. A member category is thus a subcategory.
        /// </summary>
        public IEnumerable<KBCategory> SubCategories
        {
            get
            {
                foreach (EntityReference reference in GetReferencesTo())
                {
                    if (reference.From.Type == EntityType.BuiltInType.Category)
                        yield return KBCategory.Get(Model, reference.From.Id);
                }
            }
        }

        /// <summary>
        /// Dynamic members come first, then standard ones. An object reported by both sources is
        /// yielded twice.
        /// </summary>
        public IEnumerable<KBObject> AllMembers
        {
            get
            {
                foreach( var m in DynamicMembers ) { yield return m; }
                foreach( var m in Members ) { yield return m; }
            }
        }

        static readonly List<IDynamicMemberProvider> s_DynamicMemberProviders = new List<IDynamicMemberProvider>();

        public IEnumerable<KBObject> DynamicMembers
        {
            get
            {
                foreach( IDynamicMemberProvider provider in s_DynamicMemberProviders )
                {
                    foreach( KBObject member in provider.GetDynamicMembers(this) )
                    {
                        yield return member;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves every referencing entity through the model and skips keys that resolve to null.
        /// Unlike SubCategories, categories that reference this one are included here too.
        /// </summary>
        public IEnumerable<KBObject> Members
        {
            get
            {
                foreach (EntityReference reference in GetReferencesTo())
                {
                    KBObject obj = Model.Objects.Get (reference.From);
                    if (obj != null)
                        yield return obj;
                }
            }
        }
        /// <summary>
        /// Check if a given object is part of this category (i.e. any of its standard or dynamic members).
        /// </summary>
        public bool ContainsMember(KBObject kbObject)
        {
            MemberType actual;
            return ContainsMember(kbObject, out actual);
        }
        /// <summary>
        /// Standard members are checked first by reference equality, so an object in both sets
        /// reports Standard. Providers are asked only when no standard member matched, and the
        /// first one that claims the object wins.
        /// </summary>
        public bool ContainsMember(KBObject kbObject, out MemberType memberType)
        {
            foreach( KBObject member in Members )
            {
                if (member == kbObject)
                {
                    memberType = MemberType.Standard;
                    return true;
                }
            }
            foreach( IDynamicMemberProvider provider in s_DynamicMemberProviders )
            {
                if( provider.ContainsMember(this, kbObject) )
                {
                    memberType = MemberType.Dynamic;
                    return true;
                }
            }
            memberType = MemberType.None;
            return false;
        }

	    #region IDescriptive Members

        string IDescriptive.Type
        {
            get { return "Category"; }
        }

        /// <summary>
        /// The description is simply the Name property value.
        /// </summary>
        string IDescriptive.Description
        {
            get { return ((object) this["Name"]).ToString(); }
        }

        bool IDescriptive.IsReadOnly
        {
            get { return IsReadOnly; }
        }
	    #endregion

        #region ICategoryVisitable Members

        /// <summary>
        /// Standard members that are categories go to VisitCategory and other standard members to
        /// VisitObject as Standard. Every dynamic member then goes to VisitObject as Dynamic. No
        /// recursion happens here, so going deeper is up to the visitor.
        /// </summary>
        public void Accept(ICategoriesVisitor visitor)
        {
            foreach (KBObject member in Members)
            {
                if (member is KBCategory)
                    visitor.VisitCategory(member as KBCategory);
                else
                    visitor.VisitObject(member, MemberType.Standard);

            }
            foreach (KBObject member in DynamicMembers)
            {
                visitor.VisitObject(member, MemberType.Dynamic);
            }
        }

        /// <summary>
        /// Kind reported by ContainsMember. None only comes with a false return.
        /// </summary>
        public enum MemberType
        {
            None,
            Standard,
            Dynamic
        }
        #endregion
    }
}
