/*
 * Defines BackColorStyle as one of four integer values with display names, from 0 (None) to 3
 * (Report), and defaults it to 0. Other resolvers compare against these numbers. All-back color
 * shows only for 1. Title and lines back color need at least 2, and the second lines back color
 * needs 3, so the order of the values matters. The property applies in UserMode 0 or when
 * IsAbstractLayoutControl is false.
 */
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
        internal sealed class HTMLSFLBackColorStyleResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
        {
                public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
                {
                        // An integer 0, matching the None entry in m_values.
                        value = 0;
                        return true;
                }

                public bool IsApplicable(IPropertyBag propertyBag)
                {
                        // Applies unless UserMode is not 0 and IsAbstractLayoutControl is true.
                        if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
                                return true;
                        return false;
                }

                /// <summary>
                /// One static array shared by every call. GetValues returns it unfiltered whatever
                /// the bag holds, and both name lookups search it.
                /// </summary>
                private static ValuesItem[] m_values = new ValuesItem[] { (new ValuesItem(0, "None")), (new ValuesItem(1, "Uniform")), (new ValuesItem(2, "Header")), (new ValuesItem(3, "Report")) };
                public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
                {
                        return m_values;
                }

                /// <summary>
                /// Resolves a name against the four pairs in m_values through the base GetValue
                /// helper.
                /// </summary>
                public object GetValueFromName(string name)
                {
                        return GetValue(m_values, name);
                }

                /// <summary>
                /// Reverse lookup over the same four pairs through the base GetName helper.
                /// </summary>
                public string GetNameFromValue(object value)
                {
                        return GetName(m_values, value);
                }

                /// <summary>
                /// Returns false, so the styles are not offered as combinable values.
                /// </summary>
                public bool GetNonExclusiveValuesSupported()
                {
                        return false;
                }

                /// <summary>
                /// Lists AttID and IsAbstractLayoutControl; UserMode comes from the context and is
                /// not included.
                /// </summary>
                private static string[] m_dependencies = new string[] { "AttID", "IsAbstractLayoutControl" };
                public string[] GetDependencies()
                {
                        return m_dependencies;
                }
        }
}
