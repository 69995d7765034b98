/*
 * Supplies a default of 20 for a setting that IsVisible always hides. The resolver reads no other
 * property.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFHelpKeywordResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 20;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
