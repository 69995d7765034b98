using System;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementDataTypeDefaultResolver : IDefaultResolver
    {
        string[] m_dependencies = {  };
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The bag must be a PropertyManager owned by a QueryElement, because a failed cast
            // leaves a null that is dereferenced on the next line.
            QueryElement qe = (properties as PropertyManager).Owner as QueryElement;
            switch (qe.DataType())
            {
                case GeneXusType.Integer:
                    value = "I";
                    break;
                case GeneXusType.Real:
                    value = "R";
                    break;
                case GeneXusType.Boolean:
                    value = "B";
                    break;
                case GeneXusType.Date:
                    value = "D";
                    break;
                case GeneXusType.DateTime:
                    value = "T";
                    break;
                // Every GeneXusType not listed above falls back to "C".
                default:
                    value = "C";
                    break;
            }
            return true;
        }



        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
