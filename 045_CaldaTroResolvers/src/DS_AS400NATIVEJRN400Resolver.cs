/*
 * Gives the JRN400 property a default of QSQJRN and shows it only for the AS/400 Native
 * technology; the class provides no validation or value list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEJRN400Resolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Returned unconditionally, whatever the current ACCESS_TECHNO.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "QSQJRN";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
