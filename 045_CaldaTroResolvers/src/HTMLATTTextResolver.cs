/*
 * Defaults its property to Text and applies it only to Combo and DynamicCombo controls in Beginner
 * mode.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTTextResolver : HTMLATTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The return flag is true on every call; no bag property is consulted.
			value = "Text";

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both the control type and the Beginner context mode must match; otherwise the method
			// falls through to false.
			if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Combo) == 0 || this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) == 0)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Beginner) == 0)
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
