/*
 * Wraps an attribute custom type for callers that hold only a plain object, and exposes its
 * category description and a model-specific description.
 */
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxTypedObject
    {
        AttCustomType m_type;


        public static GxTypedObject CreateFromObject(object o)
        {
            return new GxTypedObject(o);
        }

        public GxTypedObject()
        { }

        private GxTypedObject(object o)
        {
            // Any other object, including null, leaves m_type null. Category and GetDescription
            // both need it set.
            if (o is AttCustomType)
                m_type = o as AttCustomType;
        }

        public string Category
        {
            get
            {
                return m_type.TypeCategory.Description;
            }
        }

        public string GetDescription(GxKBModel model)
        {
            return m_type.GetDescription(model.InnerModel);
        }
    }

}
