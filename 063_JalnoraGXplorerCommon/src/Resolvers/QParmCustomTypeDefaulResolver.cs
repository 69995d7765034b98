/*
 * Builds the default custom type of a query parameter from its "QueryParameterBasedOn" value. The
 * result is a new AttCustomType whose DataType is NUMERIC when nothing is referenced. Otherwise
 * the type is copied from the referenced attribute or domain. The second class in this file
 * accepts any value as valid.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.CustomTypes;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmCustomTypeDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {

            QueryParameterBasedOn qpb = properties.GetPropertyValue("QueryParameterBasedOn") as QueryParameterBasedOn;
            // A fresh AttCustomType is created on each call, and only its DataType is set below.
            AttCustomType attct = new AttCustomType();
            if (qpb == null)
            {
                attct.DataType = (int)CaldaTro.Common.eDBType.NUMERIC;
            }
            else
            {
                // A BasedOn value outside these three cases sets nothing, so DataType keeps
                // whatever the constructor gave it.
                switch (qpb.BasedOn)
                {
                    case BasedOnType.Nothing:
                        attct.DataType = (int)eDBType.NUMERIC;
                        break;
                    case BasedOnType.Attribute:
                        // Attribute is read without a null check, so BasedOn being Attribute
                        // requires the Attribute reference to be set. Its Type enum is stored as
                        // an int.
                        attct.DataType = (int)qpb.Attribute.Type;
                        break;

                    case BasedOnType.Domain:
                        attct.DataType = (int)qpb.Domain.Type;
                        break;
                }
            }
            value = attct;
            return true;
        }

        /// <summary>
        /// QueryParameterBasedOn is reported as a dependency, so this default is recomputed when
        /// QueryParameterBasedOn changes.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        string[] m_dependencies = { "QueryParameterBasedOn" };

        #endregion
    }
    /// <summary>
    /// Accepts every custom type value, and its GetDependencies returns an empty array.
    /// </summary>
    class QParmCustomTypeValidResolver : IValidResolver
    {
        #region IValidResolver Members
        public string[] GetDependencies()
        {
            return new string[0];
        }
        string[] m_dependencies = { "QueryParameterBasedOn" };
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return true;
        }

        #endregion
    }
}
