/*
 * Supplies the default for a data provider item's description field. A non-null value inherited
 * from the parent attribute or control wins. Otherwise the default is the first character-like
 * root member of the data provider's output SDT whose name differs from the chosen values field.
 * If the values field is the only such member, the default falls back to that field. The helper
 * class below does two jobs shared with the values resolver: it follows the DataProvider reference
 * to its output SDT, and it compares types with all character kinds treated as one.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Services;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class DataProviderItemDescriptionsDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// These names are returned by GetDependencies. Of them, only DataProvider is read
        /// directly, through TryGetSDT.
        /// </summary>
        private static readonly string[] m_dependencies = 
            {
                "DataProvider",
                "AttID",
                "ColAttId"
            };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // A null parent value does not count here and falls through to the SDT scan.
            if (ResolverHelper.GetAttControlParentValue(properties, "DPItemDescriptionFieldSpecifier", out value) && value != null)
            {
                return true;
            }

            // The values field is read so the description avoids defaulting to the same member.
            // foundValueEnum records whether that member was met among the character-like ones.
            string valueEnum = properties.GetPropertyValue<string>("DPItemValuesFieldSpecifier");
            bool foundValueEnum = false;

            SDT sdt;
            if (DataProviderItemResolverHelper.TryGetSDT(properties, out sdt))
            {
                // Only root items are scanned, in order, and the first qualifying one returns.
                // Example: with root items Id (DATETIME), Code (CHARACTER, the values field) and
                // Name (VARCHAR), Id is skipped, Code only sets the flag, and Name is returned.
                foreach (SDTItem item in sdt.SDTStructure.Root.Items)
                {
                    if (DataProviderItemResolverHelper.IsCompatibleType(item.Type, eDBType.CHARACTER))
                    {
                        if (item.Name == valueEnum)
                        {
                            foundValueEnum = true;
                        }
                        else
                        {
                            value = item.Name;
                            return true;
                        }
                    }
                }
            }

            // When no character-like member matched at all, this branch is skipped and false is
            // returned. In that case value still holds whatever the parent lookup wrote.
            if (foundValueEnum)
            {
                value = valueEnum;
                return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    internal class DataProviderItemResolverHelper
    {
        /// <summary>
        /// Each link is checked in turn: the DataProvider reference, the object it resolves to in
        /// the model, that object's OutputSDT reference, and the SDT it resolves to. Any missing
        /// link or wrong type leaves sdt null and returns false.
        /// </summary>
        internal static bool TryGetSDT(IPropertyBag properties, out SDT sdt)
        {
            sdt = null;

            KBModel model = ResolverHelper.GetModel(properties);
            KBObjectReference dpReference = properties.GetPropertyValue<KBObjectReference>("DataProvider");

            if (dpReference != null)
            {
                DataProvider dp = dpReference.GetKBObject(model) as DataProvider;
                if (dp != null)
                {
                    DataProviderOutputReference dpOutputSdtReference = dp.GetPropertyValue<DataProviderOutputReference>("OutputSDT");
                    if (dpOutputSdtReference != null)
                    {
                        sdt = dpOutputSdtReference.GetKBObject(model) as SDT;
                    }
                }
            }

            return sdt != null;
        }

        /// <summary>
        /// CHARACTER, LONGVARCHAR and VARCHAR match each other in either order, and any other type
        /// matches only itself. Examples: (VARCHAR, CHARACTER) is true, (DATETIME, DATETIME) is
        /// true, and (DATETIME, VARCHAR) is false.
        /// </summary>
        internal static bool IsCompatibleType(eDBType type1, eDBType type2)
        {
            switch (type1)
            {
                case eDBType.CHARACTER:
                case eDBType.LONGVARCHAR:
                case eDBType.VARCHAR:
                    switch (type2)
                    {
                        case eDBType.CHARACTER:
                        case eDBType.LONGVARCHAR:
                        case eDBType.VARCHAR:
                            return true;
                        default:
                            return false;
                    }

                default:
                    return type1 == type2;
            }
        }
    }
}
