/*
 * Defaults the Fill property to true, hides it for numeric, text and formula text attribute types,
 * and makes it apply only in Expert user mode.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANFillResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AttType is read from the context resolver, not the bag, and any one of the four
			// listed types hides the property.
			if ((this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Numeric) == 0) || (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.Text) == 0))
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
			// Fill matters only in Expert mode, which is also the mode in which the BackColor
			// resolver hides its color when Fill is false.
			if (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0)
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
