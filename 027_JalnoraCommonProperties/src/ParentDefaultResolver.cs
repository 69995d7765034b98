/*
 * Supplies a default for a property by reading the property of the same name from a parent object
 * found through an IParentResolver. A PropertiesObject parent is asked through its own
 * GetPropertyValue, and any other parent is read through PropertyAccessor.
 */
using System;

namespace Jalnora.Common.Properties
{
    class ParentDefaultResolver : IDefaultResolver
    {
        private IParentResolver m_parentResolver;
        private string m_propertyName;
        /// <summary>
        /// Empty and never filled, so GetDependencies returns this same zero-length array on every
        /// call.
        /// </summary>
        private string[] m_Depends = new string[0];

        public ParentDefaultResolver(IParentResolver parentResolver, string propName)
        {
            this.m_parentResolver = parentResolver;
            this.m_propertyName = propName;
        }

        #region IDefaultResolver Members

        /// <summary>
        /// Returns true only when a non-null value was found. A missing parent, or a parent whose
        /// value is null, gives false with value set to null.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = m_parentResolver.GetParent(properties, m_propertyName);
            
            //
            //  Do not convert from fine grain Prop Object to Coarse Grain PropManager
            //
            if (parent != null)
            {
                if (parent is PropertiesObject)
                {
                    value = ((PropertiesObject) parent).GetPropertyValue (m_propertyName);
                }
                else
                {
                    value = PropertyAccessor.GetValue (parent, m_propertyName);
                }
            }
            else
            {
                value = null;
            }
            return value != null;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_Depends;
        }

        #endregion        
    }
}
