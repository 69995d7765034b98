/*
 * Makes a property applicable only when WEB_COMP equals "No", the value whose text is Web Page in
 * the WEB_COMP choices. The property depends on WEB_COMP alone.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPMasterPageResolver : WBPResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = new string[] { "WEB_COMP" };
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "WEB_COMP", "No") == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
