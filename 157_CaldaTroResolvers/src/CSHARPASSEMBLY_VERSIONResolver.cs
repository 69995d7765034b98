using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPASSEMBLY_VERSIONResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1.0.0.0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "STRONG_NAMED_ASSEMBLY", "NO") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members

		/// <summary>
		/// Lists the one property that IsVisible reads; "NO" is also the default from
		/// CSHARPSTRONG_NAMED_ASSEMBLYResolver.
		/// </summary>
		private static string[] m_dependencies = new string[] { "STRONG_NAMED_ASSEMBLY" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
