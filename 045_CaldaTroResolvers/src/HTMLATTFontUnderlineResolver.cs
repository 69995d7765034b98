/*
 * Shows the underline property for the seven listed control types on attributes other than IMAGE
 * and BLOB, and only while FontStrikethru is not true. It applies only in Beginner mode from the
 * context. All three bag properties that IsVisible reads appear in its dependency list.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTFontUnderlineResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when ControlType matches none of these seven, for example an Image control;
			// all seven comparisons must fail before the property is hidden.
			if (
				(this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Edit) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Combo) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Radio) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.CheckBox) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Listbox) != 0)
				&& (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) != 0)
				)
			{
				return false;
			}

			// Even a listed control hides the property when its attribute is IMAGE or BLOB.
			if ((this.TypedCompare(propertyBag, "AttType", (short)AttType.IMAGE) == 0) || (this.TypedCompare(propertyBag, "AttType", (short)AttType.BLOB) == 0))
			{
				return false;
			}

			// A true FontStrikethru also hides underline, which is why FontStrikethru is among the
			// dependencies.
			if (this.TypedCompare(propertyBag, "FontStrikethru", true) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Beginner) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ControlType", "AttType", "FontStrikethru" };

	}
}
