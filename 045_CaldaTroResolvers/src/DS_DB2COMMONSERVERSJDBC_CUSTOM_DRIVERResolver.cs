/*
 * Governs the JDBC_CUSTOM_DRIVER text field, which is used only when ACCESS_TECHNO is JDBC and
 * JDBC_DRIVER is "CUSTOM".
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSJDBC_CUSTOM_DRIVERResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver {

		/// <summary>
		/// Shown only when both conditions hold.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// An empty or null value fails only in the JDBC plus "CUSTOM" state, so the field is
		/// required exactly when it is visible.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				return false;
			if (base.Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
