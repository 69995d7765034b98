/*
 * Supplies a title font default as plain text and applies it only when the context's UserMode is
 * 1.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLTitleFontResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Kept as a string giving face, size and a bold style, not converted to a Font object.
			value = "Microsoft Sans Serif,8,style=Bold";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                return true;
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
