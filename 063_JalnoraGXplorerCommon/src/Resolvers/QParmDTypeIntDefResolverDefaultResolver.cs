/*
 * Turns the data type in the parameter's "QUERYPARAMETERCUSTOMTYPE" into a type-name string such
 * as "DT_NUMERIC". Any type without a case here falls to "DT_OBJECT". The resolver reports
 * "QParmBasedOnHasReference" as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmDTypeIntDefResolverDefaultResolver : IDefaultResolver
    {
        string[] m_dependencies = { "QParmBasedOnHasReference" };
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            AttCustomType attct = properties.GetPropertyValue("QUERYPARAMETERCUSTOMTYPE") as AttCustomType;
            // The switch starts from the value 255 when the bag holds no AttCustomType.
            eDBType eDBType = (eDBType)255;
            if (attct != null)
            {
                eDBType = (eDBType)attct.DataType;
            }
            string DataType = "";
            // For example, eDBType.IMAGE yields "DT_BITMAP", the one name that does not mirror its
            // enum member, and INTEGER, having no case, yields "DT_OBJECT".
            switch (eDBType)
            {
                case eDBType.NUMERIC:
                    DataType = "DT_NUMERIC";
                    break;
                case eDBType.CHARACTER:
                    DataType = "DT_CHARACTER";
                    break;
                case eDBType.VARCHAR:
                    DataType = "DT_VARCHAR";
                    break;
                case eDBType.LONGVARCHAR:
                    DataType = "DT_LONGVARCHAR";
                    break;
                case eDBType.DATE:
                    DataType = "DT_DATE";
                    break;
                case eDBType.DATETIME:
                    DataType = "DT_DATETIME";
                    break;
                case eDBType.BLOB:
                    DataType = "DT_BLOB";
                    break;
                case eDBType.IMAGE:
                    DataType = "DT_BITMAP";
                    break;
                default:
                    DataType = "DT_OBJECT";
                    break;
            }
            value = DataType;
            return true;
        }



        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
