/*
 * Supplies the title text color, defaulting to the system color WindowText. It applies only in
 * UserMode 1 and has no dependencies.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLTitleColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Unlike the title back color, this check is UserMode 1 only and ignores
            // IsAbstractLayoutControl.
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
