/*
 * Supplies a default assembly version of 1.0.0.0. The setting is shown only when
 * STRONG_NAMED_ASSEMBLY is not NO, and that property is listed as its only dependency.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFASSEMBLY_VERSIONResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1.0.0.0";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// STRONG_NAMED_ASSEMBLY defaults to NO, so this setting stays hidden until YES is
			// chosen there.
			if (TypedCompare(propertyBag, "STRONG_NAMED_ASSEMBLY", "NO") == 0)
				return false;

			return true;
		}

		#endregion

		#region IDependentResolver Members
		static string[] m_dependencies = new string[]
		{
			"STRONG_NAMED_ASSEMBLY",
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
