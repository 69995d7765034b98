/*
 * Describes the ForeColor property of a span: it defaults to the system WindowText color, follows
 * the BackColor visibility rules without the Fill check, and applies to every form type except
 * Text.
 */
using System.Drawing;

namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANForeColorResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// IsAbstractLayoutControl is the only sibling property that IsVisible reads from the bag.
		/// </summary>
		static string[] m_dependencies = { "AttID", "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ColorConverter parses the invariant name WindowText into the matching known system
			// Color.
			value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Numeric) == 0) || (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Text) == 0))
				return false;

			// In Expert mode an abstract layout control hides the text color; in other modes this
			// check has no effect.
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
