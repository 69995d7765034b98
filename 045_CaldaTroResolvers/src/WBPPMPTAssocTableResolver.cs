/*
 * Keeps a property read-only in every case and makes it applicable only when IsPrompt equals true.
 * IsPrompt is listed as the dependency that drives applicability.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPPMPTAssocTableResolver : WBPResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[] { "IsPrompt" };
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsPrompt", true) == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
