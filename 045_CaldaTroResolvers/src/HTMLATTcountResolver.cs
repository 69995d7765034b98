/*
 * Unlike the other resolvers here, this one works under context UserMode 0 rather than 1, and it
 * adds a read-only rule. IsReadOnly and IsVisible read bag values, while IsApplicable reads only
 * the context.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTcountResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver 
    {
        private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "IsStandardVariable" };
		#region IReadOnlyResolver Members

		/// <summary>
		/// The property is read-only exactly when IsStandardVariable matches true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// ControlTypes 2, 3, 1 and 20 hide the property. In UserMode 0 it therefore shows only
			// for other types, and then only when IsUserControl does not match true.
			if((TypedCompare(propertyBag, "ControlType", 2) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 3) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 1) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 20) == 0))
			{
				return false;
			}
            if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
            {
                return false;
            }
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies when the context UserMode is 0, the mode visibility needs too.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
			return false;
		}

        #endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
