/*
 * Converts the eDBType held by the ATTCUSTOMTYPE property into a "DT_" type name string. Any type
 * with no matching case, or a missing custom type, gives "DT_OBJECT". The method always returns
 * true, so callers always receive some string.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class OBJ_DATATYPEDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// Lists the single property this resolver reads.
        /// </summary>
        string[] m_dependencies = new string[] { "ATTCUSTOMTYPE" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {

            AttCustomType customtype = properties.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;
            // GX_USRDEFTYP has no case of its own, so a bag with no AttCustomType resolves to
            // "DT_OBJECT".
            eDBType dataType = eDBType.GX_USRDEFTYP;
            if (customtype != null)
            {
                // The integer DataType is cast to the enum without a check. A number that matches
                // none of the cases lands in the default branch.
                dataType = (eDBType)customtype.DataType;
            }

            string strVarType = "";

            switch (dataType)
            {
                case eDBType.NUMERIC:
                    strVarType = "DT_NUMERIC";
                    break;
                case eDBType.CHARACTER:
                    strVarType = "DT_CHARACTER";
                    break;
                case eDBType.VARCHAR:
                    strVarType = "DT_VARCHAR";
                    break;
                case eDBType.LONGVARCHAR:
                    strVarType = "DT_LONGVARCHAR";
                    break;
                case eDBType.DATE:
                    strVarType = "DT_DATE";
                    break;
                case eDBType.DATETIME:
                    strVarType = "DT_DATETIME";
                    break;
                case eDBType.BINARY:
                    // BINARY is mapped to the name "DT_BLOB", not to a name built from "BINARY".
                    strVarType = "DT_BLOB";
                    break;
                case eDBType.BITMAP:
                    strVarType = "DT_BITMAP";
                    break;
                case eDBType.GUID:
                    strVarType = "DT_GUID";
                    break;
                case eDBType.VIDEO:
                    strVarType = "DT_VIDEO";
                    break;
                case eDBType.AUDIO:
                    strVarType = "DT_AUDIO";
                    break;
                default:
                    strVarType = "DT_OBJECT";
                    break;
            }
            
            value = strVarType;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
