/*
 * Controls a count property that is read-only for standard variables. Unlike the other resolvers
 * here, it tests UserMode against 0 rather than 1. It applies whenever UserMode is 0, while
 * IsVisible further hides it for some control types and for user controls.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCcountResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "ControlType", "IsUserControl", "IsStandardVariable" };

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		#endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden for a non-0 UserMode or FormType "Text", then for ControlType 2, 3, 1 or 20,
            // then for user controls. Any one of these tests returns false.
            if ((TypedCompareFromContext(propertyBag, "UserMode", 0) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) || (TypedCompare(propertyBag, "ControlType", 3) == 0) || (TypedCompare(propertyBag, "ControlType", 1) == 0) || (TypedCompare(propertyBag, "ControlType", 20) == 0))
					return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// There is no control type check here, so every bag with UserMode 0 counts as
			// applicable, including those IsVisible hides.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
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
