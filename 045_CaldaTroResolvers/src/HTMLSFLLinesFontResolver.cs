/*
 * Supplies a line font default as plain text. It applies only in UserMode 1 with a FormType other
 * than Text, and reads nothing from the bag.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
        internal sealed class HTMLSFLLinesFontResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
        {
                public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
                {
                        // Kept as a string of face name and size, not converted to a Font object,
                        // unlike the color defaults, which go through ColorConverter.
                        value = "Courier New,9";
                        return true;
                }

                public bool IsApplicable(IPropertyBag propertyBag)
                {
                        // Both must hold: UserMode 1 and a FormType that does not compare equal to
                        // "Text".
                        if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) &&
                                (CompareFromContext(propertyBag, "FormType", "Text") != 0))
                                return true;
                        return false;
                }
                public string[] GetDependencies()
                {
                        return null;
                }
        }
}
