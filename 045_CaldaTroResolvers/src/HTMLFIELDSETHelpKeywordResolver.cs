/*
 * Gives HelpKeyword a fixed default of 89 and keeps it hidden, with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using Jalnora.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETHelpKeywordResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Returned unchanged for every bag, since nothing in the bag is read.
            value = 89; 
			return true;
		}

		#endregion
		
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Hidden regardless of context.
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
