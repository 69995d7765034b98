/*
 * Applies its property only in Experimental mode and only to Edit or Image controls; ControlType
 * is its single dependency.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTeventGXResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0)
			{
				// Checked only after the mode test passes, so in Beginner mode even an Edit
				// control yields false.
				if ((this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Edit) == 0) || (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Image) == 0))
				{
					return true;
				}

			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ControlType" };

	}
}
