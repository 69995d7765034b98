/*
 * Offers nine alignment values but accepts only the horizontal ones, center, left and right.
 * IsValid rejects the other six, and GetValues runs every entry through IsValid, so the choice
 * list shows three items. The name and value lookups still search the full nine-entry array. The
 * default is "left", and the property is hidden in UserMode 1 when IsAbstractLayoutControl is
 * true.
 */
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
        internal sealed class HTMLSFLalignResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
        {
                public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
                {
                        // "left" is one of the three values IsValid accepts, so the default always
                        // passes validation.
                        value = "left";
                        return true;
                }

                public bool IsVisible(IPropertyBag propertyBag)
                {
                        // Hidden only when both hold, IsAbstractLayoutControl true and UserMode 1.
                        // This is the reverse of the false test the applicability checks in this
                        // folder use.
                        if ((TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
                                return false;
                        return true;
                }

                public bool IsValid(IPropertyBag propertyBag, object value)
                {
                        // This overload compares the passed value, not a bag property, with each
                        // rejected string in turn; the first match returns false. Any value
                        // matching none of the six is accepted, including values outside m_values.
                        if (TypedCompare(propertyBag, value, "textTop") == 0)
                                return false;
                        if (TypedCompare(propertyBag, value, "top") == 0)
                                return false;
                        if (TypedCompare(propertyBag, value, "middle") == 0)
                                return false;
                        if (TypedCompare(propertyBag, value, "absMiddle") == 0)
                                return false;
                        if (TypedCompare(propertyBag, value, "bottom") == 0)
                                return false;
                        if (TypedCompare(propertyBag, value, "absBottom") == 0)
                                return false;
                        return true;
                }

                /// <summary>
                /// Stored values are lower camel-case strings paired with capitalised display
                /// names. The order here sets the order of the filtered list: center, left, right.
                /// </summary>
                private static ValuesItem[] m_values = new ValuesItem[] { (new ValuesItem("center", "Center")), (new ValuesItem("left", "Left")), 
                        (new ValuesItem("right", "Right")), (new ValuesItem("textTop", "TextTop")), (new ValuesItem("top", "Top")), 
                        (new ValuesItem("middle", "Middle")), (new ValuesItem("absMiddle", "AbsMiddle")), (new ValuesItem("bottom", "Bottom")), 
                        (new ValuesItem("absBottom", "AbsBottom")) };
                public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
                {
                        // Filters per call using the given bag. For example, "top" fails IsValid
                        // and is dropped, while "center" passes and is kept.
                        return Where(m_values, v => IsValid(propertyBag, v.Value));
                }

                public object GetValueFromName(string name)
                {
                        // Searches the unfiltered m_values, so names of rejected entries such as
                        // "Top" still map to a value.
                        return GetValue(m_values, name);
                }

                public string GetNameFromValue(object value)
                {
                        // Also uses the full nine-entry array, so any stored alignment string gets
                        // a display name.
                        return GetName(m_values, value);
                }

                /// <summary>
                /// Returns false, so alignments are not offered as combinable values.
                /// </summary>
                public bool GetNonExclusiveValuesSupported()
                {
                        return false;
                }

                /// <summary>
                /// Lists IsAbstractLayoutControl, the only bag property IsVisible reads; UserMode
                /// comes from the context.
                /// </summary>
                private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
                public string[] GetDependencies()
                {
                        return m_dependencies;
                }
        }
}
