/*
 * Hides HelpKeyword, because IsVisible is false for every bag. GetDefaultValue always gives the
 * int 39 and returns true.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_ORACLEHelpKeywordResolver : DVI_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed int, in line with the int type that the loader declares for HelpKeyword.
			value = 39;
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
