/*
 * Supplies the default for a data provider item's values field. A non-null value inherited from
 * the parent wins. Otherwise the default is the first root member of the data provider's output
 * SDT whose type is compatible with the attribute or control bound to the field. The SDT lookup
 * and the type rule come from DataProviderItemResolverHelper.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class DataProviderItemValuesDefaultResolver : IDefaultResolver
    {
        private static readonly string[] m_dependencies = 
            {
                "DataProvider",
                "AttID",
                "ColAttId"
            };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            if (ResolverHelper.GetAttControlParentValue(properties, "DPItemValuesFieldSpecifier", out value) && value != null)
            {
                return true;
            }

            // The bound attribute's type decides which member qualifies. For example, a VARCHAR
            // attribute takes the first CHARACTER, VARCHAR or LONGVARCHAR member.
            ITypedObject valueType = ResolverHelper.GetAttControlTypedObject(properties, "DPItemValuesFieldSpecifier");

            SDT sdt;
            if (DataProviderItemResolverHelper.TryGetSDT(properties, out sdt))
            {
                foreach (SDTItem item in sdt.SDTStructure.Root.Items)
                {
                    if (DataProviderItemResolverHelper.IsCompatibleType(valueType.Type, item.Type))
                    {
                        value = item.Name;
                        return true;
                    }
                }
            }

            // With no SDT or no compatible member, false is returned and value keeps what the
            // parent lookup wrote.
            return false;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
