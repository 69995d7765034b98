/*
 * Defaults a property to false and keeps it read-only in every case. It is shown only when
 * IsPrompt does not compare equal to false, which is why IsPrompt is its declared dependency.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIsUserPromptResolver : WBPResourceResolverBase, IDefaultResolver, IVisibleResolver, IReadOnlyResolver
	{
		static string[] m_dependencies = new string[] { "IsPrompt" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsPrompt", false) == 0)
				return false;

			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
