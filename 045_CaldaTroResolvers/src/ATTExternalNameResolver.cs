/*
 * Shows the external name only when three conditions all hold: the item is not an SDT item, its
 * Type is one of ten listed codes, and its AttCollection is not false. Failing any one of them
 * hides the property. The same test is written out separately in ATTExternalNamespaceResolver.
 */
using System;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTExternalNameResolver : ATTResourceResolverBase, IVisibleResolver
	{
        static string[] m_dependencies = new string[] { "ATTCUSTOMTYPE", "OBJ_TYPE", "Type", "AttCollection" };

		public ATTExternalNameResolver()
		{
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Type is checked with plain Compare against string codes, while the other keys use
			// TypedCompare. For example, Type "4" on an id_OTYPE_ATT item with AttCollection true
			// is visible, while Type "3" is hidden.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0 
				|| !(Compare(propertyBag, "Type", "4") == 0 
				|| Compare(propertyBag, "Type", "5") == 0 
				|| Compare(propertyBag, "Type", "13") == 0 
				|| Compare(propertyBag, "Type", "8") == 0 
				|| Compare(propertyBag, "Type", "6") == 0 
				|| Compare(propertyBag, "Type", "12") == 0 
				|| Compare(propertyBag, "Type", "14") == 0 
				|| Compare(propertyBag, "Type", "7") == 0 
				|| Compare(propertyBag, "Type", "15") == 0 
				|| Compare(propertyBag, "Type", "254") == 0) 
				|| TypedCompare(propertyBag, "AttCollection", false) == 0) 
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
