/*
 * Keeps the property hidden and takes its default from
 * CaldaTro.Common.Helpers.HelpKeyword.Generator. That member is read on every call, and
 * GetDefaultValue always reports success. No value list or dependencies exist.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLHelpKeywordResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = CaldaTro.Common.Helpers.HelpKeyword.Generator;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
