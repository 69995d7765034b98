/*
 * Hides this property when LDAP_LOGIN compares equal to "No" and shows it otherwise. LDAP_LOGIN is
 * also the declared dependency, which ties visibility to that property.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVALDAP_AUTHResolver : JAVAResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Must name the property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[]
			{
				"LDAP_LOGIN"
			};

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "LDAP_LOGIN", "No") == 0) // if LDAP Login is off then hide this env
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
