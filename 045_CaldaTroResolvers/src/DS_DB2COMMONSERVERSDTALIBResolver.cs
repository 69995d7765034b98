/*
 * Shows the DTALIB field only when ACCESS_TECHNO is "AS/400 Native" and requires a value for it.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDTALIBResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver {

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Rejects null and empty without consulting ACCESS_TECHNO, so an empty value fails even
		/// while the field is hidden.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
