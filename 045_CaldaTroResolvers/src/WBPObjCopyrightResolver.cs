/*
 * Keeps a property read-only at all times and hides it when PrivateObject matches the string
 * "false" under the untyped Compare; otherwise it is shown. PrivateObject is its one dependency.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPObjCopyrightResolver : WBPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "PrivateObject" };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "PrivateObject", "false") == 0)
				return false;

			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
