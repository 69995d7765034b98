/*
 * Keeps HelpKeyword hidden, since IsVisible returns false for any bag. GetDefaultValue always
 * supplies the int 86 and returns true.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_MYSQLHelpKeywordResolver : DVI_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed as an int, which is the type the loader gives HelpKeyword.
			value = 86;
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
