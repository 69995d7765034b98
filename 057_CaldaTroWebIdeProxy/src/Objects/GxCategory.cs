/*
 * Wraps a KBCategory so that its query, model-tree flag, subcategories and members can be read and
 * changed through the GxKBObject layer. Scalar properties read and write the wrapped category
 * directly. SubCategories is built once on first read and then reused, while GetMembers builds a
 * fresh list on every call. Create and Get return new wrappers for a category made in, or fetched
 * from, a given model.
 */
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Internals;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.GxProperties;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxCategory : GxKBObject
    {
        private List<GxCategory> m_subCategories;

        internal GxCategory(KBCategory obj) : base(obj) { }

        public GxCategory()
            : base(null)
        {

        }
        /// <summary>
        /// Null when the wrapped object is not a KBCategory, in which case the pass-through
        /// properties below throw NullReferenceException.
        /// </summary>
        private KBCategory m_category
        {
            get { return m_kbo as KBCategory; }
        }
        public override bool Save()
        {
            return base.Save();
        }
        /// <summary>
        /// Once the list is built, later changes to the category's subcategories do not show here.
        /// </summary>
        public List<GxCategory> SubCategories
        {
            get
            {
                if (m_subCategories != null)
                {
                    return m_subCategories;
                }
                return LoadSubCategories();
            }
        }

        public string Query
        {
            get
            {
                return m_category.Query;
            }
            set
            {
                m_category.Query = value;
            }
        }
        public bool ShowInModelTree
        {
            get
            {
                return m_category.ShowInModelTree;
            }
            set
            {
                m_category.ShowInModelTree = value;
            }
        }
        public bool IsDynamic
        {
            get
            {
                return (m_category.IsDynamic);
            }
        }
        public bool IsBuiltIn
        {
            get
            {
                return (m_category.IsBuiltIn);
            }
        }
        public override GxPropertiesObject Properties
        {
            get { return base.Properties;}
        }
        
        public override GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(KBCategory)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
        /// <summary>
        /// Subcategories are wrapped with the constructor directly rather than through
        /// GxKBObjectFactory.
        /// </summary>
        private List<GxCategory> LoadSubCategories()
        {
            m_subCategories = new List<GxCategory>();
            foreach (KBCategory cat in m_category.SubCategories)
            {
                m_subCategories.Add(new GxCategory(cat));
            }
            return m_subCategories;
        }

        /// <summary>
        /// Each member is wrapped by GxKBObjectFactory, and the list is rebuilt on every call.
        /// </summary>
        public List<GxKBObject> GetMembers()
        {
            List<GxKBObject> res = new List<GxKBObject>();
            foreach (KBObject obj in m_category.AllMembers)
            {
                res.Add(GxKBObjectFactory.Create(obj));
            }
            return res;
        }


        public static GxCategory CastFromKBObject(GxKBObject obj)
        {
            return obj as GxCategory;
        }

        /// <summary>
        /// Creates the category in the given model's inner model, not in this wrapper's model. The
        /// as cast yields null if the factory returns another wrapper type.
        /// </summary>
        public GxCategory Create(GxKBModel model)
        {
            KBCategory cat = Jalnora.Architecture.Common.Objects.KBCategory.Create(model.InnerModel);
            return GxKBObjectFactory.Create(cat) as GxCategory;
        }


        /// <summary>
        /// Looks the object up again by the key of kbo; the hard cast throws InvalidCastException
        /// if that key belongs to something other than a category.
        /// </summary>
        public GxCategory Get(GxKBObject kbo, GxKBModel model)
        {
            GxCategory cat = new GxCategory((KBCategory)model.InnerModel.Objects.Get(kbo.InnerKBObject.Key));
            return cat;
        }
    }
}
