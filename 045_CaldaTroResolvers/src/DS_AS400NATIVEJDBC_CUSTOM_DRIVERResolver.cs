/*
 * Governs the custom JDBC driver class name, which matters only when ACCESS_TECHNO is JDBC and
 * JDBC_DRIVER holds the CUSTOM entry from the driver list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEJDBC_CUSTOM_DRIVERResolver : DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Both conditions must hold for the field to show; picking any other driver hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null or empty fails only in that same JDBC plus CUSTOM case, so switching away from
		/// CUSTOM never leaves a validation error from this resolver.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, "") == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			if (base.Compare(propertyBag, value, null) == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
	}
}
