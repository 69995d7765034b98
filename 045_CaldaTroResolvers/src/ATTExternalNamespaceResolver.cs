/*
 * Applies the same visibility test as ATTExternalNameResolver: the property is hidden for SDT
 * items, for any Type outside the ten listed codes, and when AttCollection is false. A change to
 * the code list here does not reach the other resolver.
 */
using System;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTExternalNamespaceResolver : ATTResourceResolverBase, IVisibleResolver
	{
        static string[] m_dependencies = new string[] { "ATTCUSTOMTYPE", "OBJ_TYPE", "Type", "AttCollection" };

		public ATTExternalNamespaceResolver()
		{
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The negated group turns ten equality tests into one membership check. For example,
			// an attribute with Type "254" and AttCollection true shows the property.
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
				|| Compare(propertyBag, "Type", "254") == 0 )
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
