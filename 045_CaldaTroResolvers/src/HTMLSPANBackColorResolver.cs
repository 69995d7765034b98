/*
 * Describes the BackColor property of a span control: it defaults to the system Window color, is
 * shown or hidden by attribute type, user mode and two sibling properties, and applies to every
 * form type except Text.
 */
using System.Drawing;

namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANBackColorResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Returned as is from GetDependencies; Fill and IsAbstractLayoutControl are the sibling
		/// values that IsVisible reads from the bag.
		/// </summary>
		static string[] m_dependencies = { "AttID", "Fill", "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ColorConverter parses the invariant name Window into the matching known system
			// Color.
			value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Numeric, Text, FormulaText and FormulaVarchar attribute types, read from the
			// context, always hide the color; in Expert mode a false Fill or an abstract layout
			// control hides it too.
			if ((this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Numeric) == 0) || (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Text) == 0))
				return false;

			if ((this.TypedCompare(propertyBag, "Fill", false) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0))
				return false;

			if ((this.TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0))
				return false;

			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaText) == 0)
				return false;
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaVarchar) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// FormType is compared as a plain string, so any value other than Text makes the
			// property apply.
			if (this.CompareFromContext(propertyBag, "FormType", "Text") != 0)
				return true;

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
