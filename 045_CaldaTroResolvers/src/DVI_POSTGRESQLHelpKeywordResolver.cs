/*
 * Keeps HelpKeyword out of view, since IsVisible returns false for any bag. GetDefaultValue always
 * supplies the int 48 and returns true.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_POSTGRESQLHelpKeywordResolver : DVI_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed as an int, the value type used for HelpKeyword definitions.
			value = 48;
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
